/*
 * Builds provider-specific commands from the same connection-type switch as the adapter factory,
 * so commands, connections and adapters all belong to one provider.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OracleClient;

namespace DataAccessTier
{
    public class CommandBuilder
    {
        internal static IDbCommand buildCommand()
        {
            switch (ExternalInfo.ExtInfo.DbConnectionType)
            {
                case DbConnType.SqlDB:
                    return new SqlCommand();
                case DbConnType.OrclDB:
                    return new OracleCommand();
                // Any connection type other than SqlDB or OrclDB gets an OleDbCommand.
                default:
                    return new OleDbCommand();
            }
        }
        /// <summary>
        /// The connection is cast to the configured provider's connection class, so a connection
        /// from another provider throws InvalidCastException, while a null connection passes the
        /// cast.
        /// </summary>
        internal static IDbCommand buildCommand(string cmdText, IDbConnection connection)
        {
            switch (ExternalInfo.ExtInfo.DbConnectionType)
            {
                case DbConnType.SqlDB:
                    return new SqlCommand(cmdText, (SqlConnection)connection);
                case DbConnType.OrclDB:
                    return new OracleCommand(cmdText, (OracleConnection)connection);
                default:
                    return new OleDbCommand(cmdText, (OleDbConnection)connection);
            }
        }
    }
}
