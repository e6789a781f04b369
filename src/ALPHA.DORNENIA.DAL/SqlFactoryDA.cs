/*
 * Lazily creates one instance of each data-access class and caches it in a static field. All of
 * them share one DaoSqlConnection, built over one data source whose NombreEntidad is "INTERNOS".
 * Each getter first makes sure the data source exists. On its first call it then builds the
 * accessor and hands it the shared connection from getConnection; later calls return the same
 * object. Nothing in this class resets a cached field, so the instances and the connection last
 * for the life of the process.
 */
using Alpha.Persistence.Connection;
using ALPHA.DORNENIA.DAL.DA;

namespace ALPHA.DORNENIA.DAL
{
    public static class SqlFactoryDA
    {

        /// <summary>
        /// Stays null until getConnection runs, which is why getConnectionString can return null.
        /// </summary>
        private static DaoSqlConnection _conn = null;

        private static IDataSource _dataSource = null;

        private static DORNENIACaratulaDA _dorneniaCaratulaDA = null;

        private static DORNENIAConceptosGastosDA _dorneniaConceptosGastosDA = null;

        private static DORNENIADetalleGastosDA _dorneniaDetalleGastosDA = null;

        private static DORNENIAMonedaDA _dorneniaMonedaDA = null;

        private static clientesDA _clientesDA = null;

        private static TipoOperacionDA _tipoOperacionDA = null;

        private static PaisDA _paisDA = null;
        
        public static void loadDataSource()
        {
            // The guard keeps repeated calls cheap and limits the NombreEntidad assignment to the
            // first call.
            if (_dataSource == null)
            { 
                  _dataSource = new DataSourceDam();
                  _dataSource.NombreEntidad = "INTERNOS";
            }
        }

        public static string getConnectionString()
        {
            // Returns null rather than creating a connection, so getConnection or one of the
            // accessor getters must run before this value can be used.
            if (_conn != null)
            {
                return _conn.getConnection().ConnectionString;
            }
            return null;           
        }

        public static IDaoSqlConnection getConnection()
        {
            loadDataSource();
            
            // The data source is bound right after construction, so every cached accessor receives
            // a connection already configured for "INTERNOS".
            if (_conn == null)
            { 
                  _conn = new DaoSqlConnection();
                  _conn.setDataSource(_dataSource); 
            }
            return _conn;
        }

		    public static DORNENIACaratulaDA getDORNENIACaratulaDA () {
          loadDataSource();
          
          if (_dorneniaCaratulaDA == null) 
          {
					   _dorneniaCaratulaDA = new DORNENIACaratulaDA();
					   _dorneniaCaratulaDA.setConnection(getConnection());
          }
          
          return _dorneniaCaratulaDA;
      }

		    public static DORNENIAConceptosGastosDA getDORNENIAConceptosGastosDA () {
          loadDataSource();
          
          if (_dorneniaConceptosGastosDA == null) 
          {
					   _dorneniaConceptosGastosDA = new DORNENIAConceptosGastosDA();
					   _dorneniaConceptosGastosDA.setConnection(getConnection());
          }
          
          return _dorneniaConceptosGastosDA;
      }

		    public static DORNENIADetalleGastosDA getDORNENIADetalleGastosDA () {
          loadDataSource();
          
          if (_dorneniaDetalleGastosDA == null) 
          {
					   _dorneniaDetalleGastosDA = new DORNENIADetalleGastosDA();
					   _dorneniaDetalleGastosDA.setConnection(getConnection());
          }
          
          return _dorneniaDetalleGastosDA;
      }

		    public static DORNENIAMonedaDA getDORNENIAMonedaDA () {
          loadDataSource();
          
          if (_dorneniaMonedaDA == null) 
          {
					   _dorneniaMonedaDA = new DORNENIAMonedaDA();
					   _dorneniaMonedaDA.setConnection(getConnection());
          }
          
          return _dorneniaMonedaDA;
      }

        public static clientesDA getClientesDA()
        {
            loadDataSource();

            if (_clientesDA == null)
            {
                _clientesDA = new clientesDA();
                _clientesDA.setConnection(getConnection());
            }

            return _clientesDA;
        }

        public static TipoOperacionDA getTipoOperacionDA()
        {
            loadDataSource();

            // No setConnection here, because TipoOperacionDA answers from values it builds in
            // memory and never touches the database.
            if (_tipoOperacionDA == null)
            {
                _tipoOperacionDA = new TipoOperacionDA();
            }

            return _tipoOperacionDA;
        }

        public static PaisDA getPaisDA()
        {
            loadDataSource();

            if (_paisDA == null)
            {
                _paisDA = new PaisDA();
                _paisDA.setConnection(getConnection());
            }

            return _paisDA;
        }
    }
}
