/*
 * Holds one header record as a plain bag of settable properties. Each property is backed by a
 * private field, and neither accessor checks or converts the value. Every string starts as null,
 * ID and Transferido start at 0, and both dates start unset. A new instance therefore carries no
 * data until the caller or a data-access routine assigns it.
 */
using System;

namespace ALPHA.DORNENIA.DAL.Entities {
  public class DORNENIACaratula {

    private int _ID = 0;

    private string _Interno = null;
    private string _GuiaMadre = null;
    private string _CuitImpoExpo = null;
    private string _NombreImpoExpo = null;
    /// <summary>
    /// ETA is kept as free text, not as a date, so no format is enforced and any comparison or sort
    /// works on characters.
    /// </summary>
    private string _ETA = null;
    private string _PaisOrigen = null;
    private string _PaisDestino = null;
    private string _MedioTransporte = null;
    private string _GuiaHija = null;
    /// <summary>
    /// Holds the operation code as a plain string; nothing here checks it against the "I" and "E"
    /// codes that TipoOperacionDA returns.
    /// </summary>
    private string _TipoOperacion = null;
    /// <summary>
    /// Nullable, unlike the creation date in DORNENIADetalleGastos, so a header has no creation
    /// time until one is set.
    /// </summary>
    private Nullable<System.DateTime> _FechaCreacion = null;
    /// <summary>
    /// An int rather than a bool; nothing in this class ties it to FechaTransferencia, so setting
    /// one leaves the other unchanged.
    /// </summary>
    private int _Transferido = 0;
    private Nullable<System.DateTime> _FechaTransferencia = null;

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

    public string GuiaMadre
    {
        get
        {
          return _GuiaMadre;
        }

        set
        {
          _GuiaMadre = value;
        }
    }

    public string CuitImpoExpo
    {
        get
        {
          return _CuitImpoExpo;
        }

        set
        {
          _CuitImpoExpo = value;
        }
    }

    public string NombreImpoExpo
    {
        get
        {
          return _NombreImpoExpo;
        }

        set
        {
          _NombreImpoExpo = value;
        }
    }

    public string ETA
    {
        get
        {
          return _ETA;
        }

        set
        {
          _ETA = value;
        }
    }

    public string PaisOrigen
    {
        get
        {
          return _PaisOrigen;
        }

        set
        {
          _PaisOrigen = value;
        }
    }

    public string PaisDestino
    {
        get
        {
          return _PaisDestino;
        }

        set
        {
          _PaisDestino = value;
        }
    }

    public string MedioTransporte
    {
        get
        {
          return _MedioTransporte;
        }

        set
        {
          _MedioTransporte = value;
        }
    }

    public string GuiaHija
    {
        get
        {
          return _GuiaHija;
        }

        set
        {
          _GuiaHija = value;
        }
    }

    public string TipoOperacion
    {
        get
        {
          return _TipoOperacion;
        }

        set
        {
          _TipoOperacion = value;
        }
    }

    public Nullable<System.DateTime> FechaCreacion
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
 
    /// <summary>
    /// Sets nothing beyond the field initializers.
    /// </summary>
    public DORNENIACaratula () {
    }
 
  }

}
