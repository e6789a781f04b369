/*
 * Plain record of two strings, Id and Descripcion, left null until assigned. It has no ToString
 * override, so the default object display applies.
 */
namespace ALPHA.DORNENIA.DAL.Entities
{
    public class Pais
    {

        private string _id;
        private string _descripcion;

        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
              _id = value;
            }
        }
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
              _descripcion = value;
            }
        }

    }
}
