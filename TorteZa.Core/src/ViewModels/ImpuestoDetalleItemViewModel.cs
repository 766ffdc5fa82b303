/*
 * Holds the full detail of one tax operation as bindable properties for the summary screen, which
 * reads EsDomiciliado to choose its label. Every setter goes through SetProperty, so bound views
 * are notified when a value changes. Dates other than FechaCreacion are kept as display strings,
 * and the amount is kept as an AmountViewModel.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;

namespace TorteZa.Core.ViewModels;
public class ImpuestoDetalleItemViewModel : ParcialBaseViewModel
{
    /// <summary>
    /// Operation identifiers are Guids, and a default Guid stands for a value that was never set.
    /// </summary>
    private Guid idOperacion;
    private Guid idOperacionPadre;
    private string _fecha;
    private string _hora;
    private string _cuentaCargo;
    private string _datoEspecifico;
    private string _descripcion;
    private string _emisora;
    private bool _esDomiciliado;
    /// <summary>
    /// Uses the same state enum as the list item's EstadoConsulta, taken from the service contract.
    /// </summary>
    private EstadoOperacionConsultaImpuestoEnum _estado;
    /// <summary>
    /// The only date kept as a nullable DateTime rather than preformatted text, so a missing
    /// creation date stays null.
    /// </summary>
    private DateTime? fechaCreacion;
    private string fechaDevengo;
    private string _identificacion;
    private AmountViewModel _importe;
    private string _justificante;
    private string _nif;
    private string _numeroExpediente;
    private string _ordenante;
    private string _referencia;

    public Guid IdOperacion
    {
        get
        {
            return idOperacion;
        }
        set
        {
            SetProperty(ref idOperacion, value);
        }
    }

    public Guid IdOperacionPadre
    {
        get
        {
            return idOperacionPadre;
        }
        set
        {
            SetProperty(ref idOperacionPadre, value);
        }
    }

    /// <summary>
    /// Fecha and Hora are plain strings, so any formatting must be done by whoever fills them.
    /// </summary>
    public string Fecha
    {
        get
        {
            return _fecha;
        }
        set
        {
            SetProperty(ref _fecha, value);
        }
    }

    public string Hora
    {
        get
        {
            return _hora;
        }
        set
        {
            SetProperty(ref _hora, value);
        }
    }

    public string CuentaCargo
    {
        get
        {
            return _cuentaCargo;
        }
        set
        {
            SetProperty(ref _cuentaCargo, value);
        }
    }

    public string DatoEspecifico
    {
        get
        {
            return _datoEspecifico;
        }
        set
        {
            SetProperty(ref _datoEspecifico, value);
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
            SetProperty(ref _descripcion, value);
        }
    }

    public string Emisora
    {
        get
        {
            return _emisora;
        }
        set
        {
            SetProperty(ref _emisora, value);
        }
    }

    /// <summary>
    /// The summary screen reads this flag to pick between its two localized domiciliation labels.
    /// </summary>
    public bool EsDomiciliado
    {
        get
        {
            return _esDomiciliado;
        }
        set
        {
            SetProperty(ref _esDomiciliado, value);
        }
    }

    public EstadoOperacionConsultaImpuestoEnum Estado
    {
        get
        {
            return _estado;
        }
        set
        {
            SetProperty(ref _estado, value);
        }
    }

    public DateTime? FechaCreacion
    {
        get
        {
            return fechaCreacion;
        }
        set
        {
            SetProperty(ref fechaCreacion, value);
        }
    }

    public string FechaDevengo
    {
        get
        {
            return fechaDevengo;
        }
        set
        {
            SetProperty(ref fechaDevengo, value);
        }
    }

    public string Identificacion
    {
        get
        {
            return _identificacion;
        }
        set
        {
            SetProperty(ref _identificacion, value);
        }
    }

    /// <summary>
    /// The amount object carries its own value and currency label, as built in the list view
    /// model's mapping.
    /// </summary>
    public AmountViewModel Importe
    {
        get
        {
            return _importe;
        }
        set
        {
            SetProperty(ref _importe, value);
        }
    }

    public string Justificante
    {
        get
        {
            return _justificante;
        }
        set
        {
            SetProperty(ref _justificante, value);
        }
    }

    public string Nif
    {
        get
        {
            return _nif;
        }
        set
        {
            SetProperty(ref _nif, value);
        }
    }

    public string NumeroExpediente
    {
        get
        {
            return _numeroExpediente;
        }
        set
        {
            SetProperty(ref _numeroExpediente, value);
        }
    }

    public string Ordenante
    {
        get
        {
            return _ordenante;
        }
        set
        {
            SetProperty(ref _ordenante, value);
        }
    }

    public string Referencia
    {
        get
        {
            return _referencia;
        }
        set
        {
            SetProperty(ref _referencia, value);
        }
    }
}
