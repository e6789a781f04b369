/*
 * Pairs a code in Tipo with a Nombre, both set by the constructor and writable later. ToString
 * returns Nombre, so a list control shows "Importacion" rather than the type name, and gets null
 * if Nombre is null.
 */
namespace ALPHA.DORNENIA.DAL.Entities
{
    public class TipoOperacion
    {

        public TipoOperacion(string tipo, string nombre)
        {
            _tipo = tipo;
            _nombre = nombre;
        }

        private string _tipo;
        private string _nombre;
        public string Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
              _tipo = value;
            }
        }
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
              _nombre = value;
            }
        }

        public override string ToString()
        {
            return _nombre;
        }

    }
}
