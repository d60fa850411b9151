/*
 * Creates an empty or command-bound data adapter for the provider that
 * ExternalInfo.ExtInfo.DbConnectionType selects: SQL Server, Oracle, or OLE DB for any other
 * value.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data;

namespace DataAccessTier
{
    class AdapterBuilder
    {
        internal static IDbDataAdapter buildAdapter()
        {
            switch (ExternalInfo.ExtInfo.DbConnectionType)
            {
                case DbConnType.SqlDB:
                    return new SqlDataAdapter();
                case DbConnType.OrclDB:
                    return new OracleDataAdapter();
                default:
                    return new OleDbDataAdapter();
            }            
        }
        /// <summary>
        /// The command is cast to the provider's own command class, so it must come from the same
        /// provider as the configured type, or the cast throws InvalidCastException.
        /// </summary>
        internal static IDbDataAdapter buildAdapter(IDbCommand cmd)
        {
            switch (ExternalInfo.ExtInfo.DbConnectionType)
            {
                case DbConnType.SqlDB:
                    return new SqlDataAdapter((SqlCommand)cmd);
                case DbConnType.OrclDB:
                    return new OracleDataAdapter((OracleCommand)cmd);
                default:
                    return new OleDbDataAdapter((OleDbCommand)cmd);
            }
        }       
    }
}
