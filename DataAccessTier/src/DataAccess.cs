using System;
using System.Data;

namespace DataAccessTier
{
	/**//// <summary>
	/// This class is the public entry of DataAccessTier: it runs SQL on the configured database.
	/// </summary>
	public class DataAccess
	{
		/**//// <summary>
		/// This function runs a query and returns one EntityData per row.
		/// </summary>
		public static EntityDataCollection ExecuteQuery(string strSql)
		{
			IDbConnection conn = null;
			try
			{
				conn = DbConnFactory.instance().request();
				IDbCommand cmd = CommandBuilder.buildCommand(strSql,conn);
				IDbDataAdapter adapter = AdapterBuilder.buildAdapter(cmd);
				DataSet ds = new DataSet();
				adapter.Fill(ds);

				EntityDataCollection entities = new EntityDataCollection();
				foreach(DataRow row in ds.Tables[0].Rows)
				{
					EntityData entity = new EntityData();
					foreach(DataColumn column in ds.Tables[0].Columns)
					{
						entity.AddDomain(column.ColumnName,row[column] == DBNull.Value ? null : row[column]);
					}
					entities.AddEntity(entity);
				}
				return entities;
			}
			catch(Exception e)
			{
				throw new DataAccessTierException(e.Message);
			}
			finally
			{
				DbConnFactory.instance().release(conn);
			}
		}

		/**//// <summary>
		/// This function runs INSERT, UPDATE or DELETE and returns the affected row count.
		/// </summary>
		public static int ExecuteNonQuery(string strSql)
		{
			IDbConnection conn = null;
			try
			{
				conn = DbConnFactory.instance().request();
				IDbCommand cmd = CommandBuilder.buildCommand(strSql,conn);
				return cmd.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				throw new DataAccessTierException(e.Message);
			}
			finally
			{
				DbConnFactory.instance().release(conn);
			}
		}
	}
}
