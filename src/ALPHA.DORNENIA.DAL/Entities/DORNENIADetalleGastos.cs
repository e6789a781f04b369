/*
 * Holds one expense line as settable properties over private fields. It carries Interno, a string
 * that DORNENIACaratula also has, and ItemGasto, with no check that either one matches an existing
 * record.
 */
using System;

namespace ALPHA.DORNENIA.DAL.Entities {
  public class DORNENIADetalleGastos {

    private int _ID = 0;
    private string _Interno = null;
    private string _ItemGasto = null;
    private string _Moneda = null;
    /// <summary>
    /// decimal holds the amount exactly. The class does no currency handling, so Valor and Moneda
    /// stay independent values.
    /// </summary>
    private decimal _Valor = 0;
    /// <summary>
    /// Set from the local clock when the object is built, so an instance saved later keeps its
    /// construction time unless overwritten; DORNENIACaratula leaves its creation date null
    /// instead.
    /// </summary>
    private DateTime _FechaCreacion = DateTime.Now;
    private int _Transferido = 0;
    private Nullable<System.DateTime> _FechaTransferencia = null;
    /// <summary>
    /// The flag and the percentage are independent: a nonzero percentage is kept even when
    /// AplicaImpuestoCheque is 0, and nothing here computes a tax from Valor.
    /// </summary>
    private int _AplicaImpuestoCheque = 0;
    private decimal _PorcImpuestoCheque = 0;  

    public int ID
    {
        get
        {
          return _ID;
        }

        set
        {
          _ID = value;
        }
    }

    public string Interno
    {
        get
        {
          return _Interno;
        }

        set
        {
          _Interno = value;
        }
    }

    public string ItemGasto
    {
        get
        {
          return _ItemGasto;
        }

        set
        {
          _ItemGasto = value;
        }
    }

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

    public decimal Valor
    {
        get
        {
          return _Valor;
        }

        set
        {
          _Valor = value;
        }
    }

    public DateTime FechaCreacion
    {
        get
        {
          return _FechaCreacion;
        }

        set
        {
          _FechaCreacion = value;
        }
    }

    public int Transferido
    {
        get
        {
          return _Transferido;
        }

        set
        {
          _Transferido = value;
        }
    }

    public Nullable<System.DateTime> FechaTransferencia
    {
        get
        {
          return _FechaTransferencia;
        }

        set
        {
          _FechaTransferencia = value;
        }
    }
    public int AplicaImpuestoCheque {
        get
        {
            return _AplicaImpuestoCheque;
        }

        set
        {
            _AplicaImpuestoCheque = value;
        }
    }
    public decimal PorcImpuestoCheque {
        get
        {
            return _PorcImpuestoCheque;
        }

        set
        {
            _PorcImpuestoCheque = value;
        }
    }

    public DORNENIADetalleGastos () {
    }
 
  }

}
