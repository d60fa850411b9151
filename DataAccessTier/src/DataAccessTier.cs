#region
using System;
using System.Data;
using System.Collections;

using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;

using System.Configuration;

#endregion

namespace DataAccessTier
{
	#region 自定义异常
	/**//// <summary>
	/// This class is used for datatier exception process.
	/// </summary>
	public class DataAccessTierException:ApplicationException 
	{
		internal DataAccessTierException(string str):base(str) {}
	}
	#endregion

	#region 连接工厂
	/**//// <summary>
    /// This calss will construct a databse connection.
	/// </summary>
	internal class DbConnBuilder
	{
		internal DbConnBuilder()
		{
		}

		internal static IDbConnection build(string strConn ,DbConnType connType)
		{
			if(strConn == null || strConn.Trim() == "")
			{
				throw new Exception("数据库连接字符串为空！");
			}

			IDbConnection dbConn = null;
			switch(connType)
			{
				case DbConnType.SqlDB :				//ADO.NET for SQL Server
					dbConn = new SqlConnection(strConn) ;
					break;
				case DbConnType.OrclDB :			//ADO.NET for Oracle Server
					dbConn = new OracleConnection(strConn);
					break;
				// Any value other than SqlDB or OrclDB falls through to OLE DB.
				default:							//OLE DB
					dbConn = new OleDbConnection(strConn);
					break;
			}

			if(dbConn != null)
			{
				// The connection is returned already open; the caller owns it and should hand it
				// to release when done.
				dbConn.Open();
			}
			return dbConn;
		}
	}


	/**//// <summary>
	/// This calss is a singleton and is responsible for connection creation and releasing.
	/// </summary>
	internal class DbConnFactory
	{
		private static DbConnFactory dbConnFactory = null;
		
		private DbConnFactory()
		{
		}
		
		/**//// <summary>
		/// This is a singleton function.
		/// </summary>
		internal static DbConnFactory instance()
		{
			// Creation is not synchronized, so concurrent first calls may each build an instance;
			// the factory holds no state, so either works.
			if(dbConnFactory == null)
			{
				dbConnFactory = new DbConnFactory();
			}
			return dbConnFactory;
		}

		/**//// <summary>
		/// This fumction return a database connection to ower.
		/// </summary>
		internal IDbConnection request()
		{
			// Settings are read on every request, so changes to the shared ExternalInfo properties
			// apply to later connections.
			string strConn = ExternalInfo.ExtInfo.DbConnectionString;
			DbConnType connType = ExternalInfo.ExtInfo.DbConnectionType;
			IDbConnection conn =  DbConnBuilder.build(strConn,connType);
			return conn;
		}

		/**//// <summary>
		/// This function is used for releasing a connection.
		/// </summary>
		internal void release(IDbConnection conn)
		{
			// Closing only non-closed connections lets release be called more than once on the
			// same connection.
			if(conn != null && conn.State != ConnectionState.Closed)
			{
				conn.Close();
			}
			// This clears only the local parameter; the caller's reference is unchanged.
			conn = null;
		}
	}
	#endregion

	#region 外部信息处理
    /**//// <summary>
    /// This is an enum type that defines which type of database the user want to connect.
    /// </summary>
    public enum DbConnType
	{
		SqlDB,			//ADO.NET for SQL Server
		OrclDB,			//ADO.NET for Oracle Server
		OleDB			//OLE DB
	}

	/**//// <summary>
	/// This is a singleton class, and you can use this class to let DataAccessTier use your new configuration.
	/// </summary>
	public class ExternalInfo
	{
		private static ExternalInfo extInfo = null;
		private string strConn = null;
		private DbConnType connType = DbConnType.SqlDB;

		/**//// <summary>
		/// If you which to use the default configuration, just use this defalt constructor.
		/// </summary>
		public ExternalInfo()
		{
			strConn = ConfigurationSettings.AppSettings["connectionString"].ToString();
			// The setting must match an enum member name exactly, e.g. "OrclDB"; Enum.Parse here
			// is case-sensitive.
			connType = (DbConnType)Enum.Parse(typeof(DbConnType),ConfigurationSettings.AppSettings["connectionType"].ToString());
		}

		/**//// <summary>
		/// If you which to use a new configuration, use this optional constructor.
		/// </summary>
		/// <param name="dbConnectionString">e.g. data source = xxxx;user id=xxx;password=xxx </param>
		/// <param name="dbConnectionType">use <DbConnType> </param>
		public ExternalInfo(string dbConnectionString,DbConnType dbConnectionType)
		{
			strConn = dbConnectionString;
			connType = dbConnectionType;
		}
		
		/**//// <summary>
		/// This is a singleton object access way.
		/// </summary>
		public static ExternalInfo ExtInfo
		{
			get 
			{
				// Any failure building the default instance, such as a missing appSettings key or
				// a connectionType that is not a DbConnType name, surfaces as a
				// DataAccessTierException instead of the underlying error.
				try
				{
					if(extInfo == null)
					{
						extInfo = new ExternalInfo();
					}

					return extInfo;
				}
				catch(System.Exception)
				{
					throw new DataAccessTierException("默认初始化错误，请手工配置对象信息！");
				}
			}
			set 
			{
				// The setter only accepts a value while no instance exists; once the getter has
				// lazily built the default from configuration, assigning a custom ExternalInfo
				// throws, so callers must set it before any connection is requested.
				if(extInfo != null)
				{
					throw new DataAccessTierException("外部信息已经被初始化，不能再次初始化！");
				}
				extInfo = value;
			}
		}

		/**//// <summary>
		/// This property is database connection string.
		/// </summary>
		public string DbConnectionString
		{
			get{return strConn;}
			set{strConn = value;}
		}

		/**//// <summary>
		/// This property is database connection type
		/// </summary>
		public DbConnType DbConnectionType
		{
			get{return connType;}
			set{connType = value;}
		}
	}
	#endregion

	#region 数据实体
	
	public class EntityData
	{
		private Hashtable hashtable;
		private ArrayList domainList;

		/**//// <summary>
		/// This consrtuctor can only be callded by the same assembly.
		/// </summary>
		internal EntityData()
		{
			hashtable = new Hashtable();
			domainList = new ArrayList();
		}

		/**//// <summary>
		/// This function is used for insert a domian.
        /// Internal function.
		/// </summary>
		internal void AddDomain(string strDomainName,Object objDomainValue)
		{
			// Field names are trimmed and lower-cased, so " Name" and "name" are the same field;
			// adding such a duplicate makes Hashtable.Add throw.
			string strTemp = strDomainName.Trim().ToLower();
			lock(hashtable.SyncRoot )
			{
				// domainList keeps insertion order so GetDomain(int) can return fields by
				// position, which the Hashtable alone does not preserve.
				domainList.Add(strTemp);
				hashtable.Add(strTemp,objDomainValue);
			}
		}

		/**//// <summary>
		/// This function is used for retriving a domain.
		/// </summary>
		/// <param name="strDomainName">the data type</param>
		public object GetDomain(string strDomainName)
		{
			string strTemp = strDomainName.Trim().ToLower();
			Object o = null;
			lock(hashtable.SyncRoot)
			{
				try
				{
					// A name that was never added returns null rather than throwing, so a null
					// result can mean either a missing field or a stored null value.
					o = hashtable[strTemp];
				}
				catch(Exception e)
				{
					throw new DataAccessTierException(e.Message);
				}
			}
			return o;
		}

		/**//// <summary>
		/// This function is used for retriving domain element by sequence.
		/// </summary>
		public object GetDomain(int index)
		{
			// Valid indexes run from 0 to DomainCount - 1; with no fields every index throws.
			if(index < 0 || index >= hashtable.Count)
			{
				throw new DataAccessTierException("数据实体的域索引"+index+"越界(0~"+hashtable.Count+")");
			}
			
			object o;

			lock(hashtable.SyncRoot)
			{
				string key = (string)domainList[index];
				o = hashtable[key];
			}
			return o;
		}
		
		/**//// <summary>
		/// This property is domain count.
		/// </summary>
		public int DomainCount
		{
			get
			{
				int i;
				lock(hashtable.SyncRoot)
				{
					i = hashtable.Count;
				}
				return i;
			}
		}
}

	#endregion

	#region 实体集合
	public class EntityDataCollection
	{
		private ArrayList entitiesList;
		
		/**//// <summary>
		/// This constructor can only be called by the same assembly.
		/// </summary>
		internal EntityDataCollection()
		{
			entitiesList = new ArrayList();
		}

		/**//// <summary>
		/// This function is used for add a entitydata element to collection.
		/// </summary>
		internal void AddEntity(EntityData entity)
		{
			lock(entitiesList.SyncRoot)
			{
				entitiesList.Add(entity);
			}
		}
		/**//// <summary>
		/// This function is used for retriving a EntityData object by sequence.
		/// </summary>
		public EntityData this[int index]
		{
			get 
			{
				// Valid indexes run from 0 to Count - 1; with no entities every index throws.
				if(index < 0 || index >= entitiesList.Count)
				{
					throw new DataAccessTierException("数据实体索引"+index+"越界(0~"+entitiesList.Count+")");
				}
				
				EntityData entity = null;

				lock(entitiesList.SyncRoot)
				{
					entity = (EntityData)entitiesList[index];
				}
				return entity;
			}
		}

		/**//// <summary>
		/// This property is returning the number of Entities.
		/// </summary>
		public int Count
		{
			get 
			{
				int i;
				lock(entitiesList.SyncRoot)
				{
					i = entitiesList.Count;
				}
				return i;
			}
		}

}
#endregion

}
