/*
 * Gives DA subclasses commands bound to the connection set through setConnection, and helpers that
 * dispose commands, close readers and the connection, and record failures. setConnection must be
 * called before any command is requested. Each command reuses that one connection and opens it
 * when it is closed, so a closeConnection at the end of one call lets the next call reopen it.
 * setError keeps the exception in _error and logs it; checkOK clears it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alpha.Util.Log;

namespace Alpha.Persistence.Connection
{
    /// <summary>
    /// Base de las clases DA: arma los comandos sobre la conexion que le asigna SqlFactoryDA
    /// y libera comando, lector y conexion al final de cada llamada.
    /// </summary>
    public class DaoBase
    {
        private IDaoSqlConnection _connection = null;

        protected string _message = null;

        protected Exception _error = null;

        public DaoBase()
        {
            // GetType() gives the runtime subclass, so the default text names the DA class that
            // failed rather than DaoBase.
            _message = "Error en " + GetType().Name;
        }

        public void setConnection(IDaoSqlConnection connection)
        {
            _connection = connection;
        }

        protected SqlCommand getSqlCommandSP(string procedure)
        {
            return getSqlCommand(procedure, CommandType.StoredProcedure);
        }

        protected SqlCommand getSqlCommandText(string sql)
        {
            return getSqlCommand(sql, CommandType.Text);
        }

        private SqlCommand getSqlCommand(string text, CommandType type)
        {
            SqlConnection conn = _connection.getConnection();
            // Only a Closed connection is opened; any other state, such as Open, is used as it is.
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            SqlCommand cmd = new SqlCommand(text, conn);
            cmd.CommandType = type;
            return cmd;
        }

        protected void closeConnection()
        {
            if (_connection != null)
            {
                _connection.getConnection().Close();
            }
        }

        protected void closeCmd(SqlCommand cmd)
        {
            if (cmd != null)
            {
                cmd.Dispose();
            }
        }

        protected void closeDataReader(SqlDataReader dr)
        {
            if (dr != null)
            {
                dr.Close();
            }
        }

        protected void setError(Exception e, string message)
        {
            _error = e;
            Logger.Error(message + ": " + e.Message);
        }

        protected void checkOK()
        {
            _error = null;
        }
    }
}
