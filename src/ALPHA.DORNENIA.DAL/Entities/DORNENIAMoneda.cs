/*
 * Plain settable record that pairs a Moneda code with a Nombre; both start null and the accessors
 * apply no checks.
 */
namespace ALPHA.DORNENIA.DAL.Entities {
  public class DORNENIAMoneda {

    private string _Moneda = null;
    private string _Nombre = null;

    public string Moneda
    {
        get
        {
          return _Moneda;
        }

        set
        {
          _Moneda = value;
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
 
    public DORNENIAMoneda () {
    }
 
  }

}
