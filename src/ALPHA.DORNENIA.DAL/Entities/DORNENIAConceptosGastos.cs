/*
 * Plain settable record that pairs an Item code with a Nombre, plus an int ImpuestoCheque that
 * starts at 0. The accessors store and return values with no checks.
 */
namespace ALPHA.DORNENIA.DAL.Entities {
  public class DORNENIAConceptosGastos {

    private string _Item = null;
    private string _Nombre = null;
    /// <summary>
    /// Kept as an int rather than a bool, so any integer is accepted.
    /// </summary>
    private int _ImpuestoCheque = 0;

    public string Item
    {
        get
        {
          return _Item;
        }

        set
        {
          _Item = value;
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

    public int ImpuestoCheque
    {
        get
        {
          return _ImpuestoCheque;
        }

        set
        {
          _ImpuestoCheque = value;
        }
    }
 
    public DORNENIAConceptosGastos () {
    }
 
  }

}
