using System;

namespace Alpha.Persistence.Connection
{
    public interface IDataSource
    {
        string NombreEntidad { get; set; }

        string ConnectionString { get; }
    }

    /// <summary>
    /// Origen de datos cuya cadena de conexion esta en la variable de entorno NombreEntidad (p. ej. INTERNOS).
    /// </summary>
    public class DataSourceDam : IDataSource
    {
        private string _nombreEntidad = null;

        public string NombreEntidad
        {
            get
            {
                return _nombreEntidad;
            }
            set
            {
                _nombreEntidad = value;
            }
        }

        public string ConnectionString
        {
            get
            {
                return Environment.GetEnvironmentVariable(_nombreEntidad);
            }
        }
    }
}
