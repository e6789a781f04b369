/*
 * Plain settable record that pairs a Cuit string with a Nombre; both start null and neither gets a
 * format check.
 */
namespace ALPHA.DORNENIA.DAL.Entities {
  public class clientes {

    private string _Cuit = null;
    private string _Nombre = null;


    public string Cuit
    {
        get
        {
          return _Cuit;
        }

        set
        {
          _Cuit = value;
        }
    }

    public string Nombre
    {
        get
        {
          return _Nombre;
        }

        set
        {
          _Nombre = value;
        }
    }
 
    public clientes () {
    }
 
  }

}
