using System.Data.SqlClient;

namespace Alpha.Persistence.Connection
{
    public interface IDaoSqlConnection
    {
        SqlConnection getConnection();
    }

    /// <summary>
    /// Una conexion SQL Server, creada con la cadena de conexion del origen de datos asignado.
    /// </summary>
    public class DaoSqlConnection : IDaoSqlConnection
    {
        private IDataSource _dataSource = null;

        private SqlConnection _connection = null;

        public void setDataSource(IDataSource dataSource)
        {
            _dataSource = dataSource;
            _connection = null;
        }

        public SqlConnection getConnection()
        {
            if (_connection == null)
            {
                _connection = new SqlConnection(_dataSource.ConnectionString);
            }
            return _connection;
        }
    }
}
