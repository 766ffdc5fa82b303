/*
 * Holds the data for one auto insurance quote card: modality code and name, included guarantees,
 * amounts, payment form, effective date and coverage URL. Amount properties are paired with
 * read-only strings built from localized templates. Each setter raises change notification for the
 * strings that depend on it, so bound views refresh. The select and view-coverage commands are
 * assigned from outside and take the card itself as parameter.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class TarjetaSeguroAutoSimulacionListItemViewModel : ParcialBaseViewModel
{
    private string _codigo = string.Empty;
    private string _nombre = string.Empty;
    private IList<string> _garantiasIncluidas;
    private ModalidadAuto _datosCompletos;
    private AmountViewModel _importeFranquicia;
    private AmountViewModel _importePrimaTotal;
    private AmountViewModel _importePrimerRecibo;
    private AmountViewModel _importeRestoRecibos;
    private string _textoRecibosSucesivos = string.Empty;
    private string _formaPago = string.Empty;
    /// <summary>
    /// Defaults to the moment the card is created until a value is set.
    /// </summary>
    private DateTime _fechaEfecto = DateTime.Now;
    private string _urlCoberturas = string.Empty;
    private IMvxAsyncCommand<TarjetaSeguroAutoSimulacionListItemViewModel> _seleccionarCommand;
    private IMvxAsyncCommand<TarjetaSeguroAutoSimulacionListItemViewModel> _verCoberturasCommand;

    public string Codigo
    {
        get => _codigo;
        set => SetProperty(ref _codigo, value);
    }

    public string Nombre
    {
        get => _nombre; 
        set => SetProperty(ref _nombre, value);
    }

    public IList<string> GarantiasIncluidas
    {
        get => _garantiasIncluidas; 
        set => SetProperty(ref _garantiasIncluidas, value);
    }

    public ModalidadAuto DatosCompletos
    {
        get => _datosCompletos; 
        set => SetProperty(ref _datosCompletos, value);
    }

    public AmountViewModel ImporteFranquicia
    {
        get => _importeFranquicia;
        set
        {
            SetProperty(ref _importeFranquicia, value);
            // Raised on every set, even when SetProperty finds the value unchanged, since its
            // result is ignored.
            RaisePropertyChanged(nameof(ImporteFranquiciaString));
        }
    }

    /// <summary>
    /// Fills the localized ConFranquiciaDe template with the amount as its only format argument;
    /// returns an empty string while no amount is set.
    /// </summary>
    public string ImporteFranquiciaString
    {
        get
        {
            if (ImporteFranquicia != null)
            {
                return string.Format(GetLocalizedText("ConFranquiciaDe"), ImporteFranquicia);
            }

            return string.Empty;
        }
    }

    public AmountViewModel ImportePrimaTotal
    {
        get => _importePrimaTotal; 
        set => SetProperty(ref _importePrimaTotal, value);
    }

    public AmountViewModel ImportePrimerRecibo
    {
        get => _importePrimerRecibo; 
        set
        {
            SetProperty(ref _importePrimerRecibo, value);
            RaisePropertyChanged(nameof(ImportePrimerReciboString));
        }
    }

    public string ImportePrimerReciboString
    {
        get
        {
            if (ImportePrimerRecibo != null)
            {
                return string.Format(GetLocalizedText("ImportePrimerRecibo"), ImportePrimerRecibo);
            }

            return string.Empty;
        }
    }

    public AmountViewModel ImporteRestoRecibos
    {
        get => _importeRestoRecibos; 
        set
        {
            SetProperty(ref _importeRestoRecibos, value);
            RaisePropertyChanged(nameof(ImporteRestoRecibosString));
        }
    }

    public string ImporteRestoRecibosString
    {
        get
        {
            if (ImporteRestoRecibos != null)
            {
                // Uses two format arguments, the amount and then FormaPago, so this text depends
                // on both properties.
                return string.Format(GetLocalizedText("ImporteRestoRecibos"), ImporteRestoRecibos, FormaPago);
            }

            return string.Empty;
        }
    }

    public string TextoRecibosSucesivos
    {
        get => _textoRecibosSucesivos; 
        set => SetProperty(ref _textoRecibosSucesivos, value);
    }

    public string FormaPago
    {
        get => _formaPago; 
        set
        {
            SetProperty(ref _formaPago, value);
            // Needed because ImporteRestoRecibosString also reads FormaPago; without it the
            // instalment text would keep showing the old payment form.
            RaisePropertyChanged(nameof(ImporteRestoRecibosString));
        }
    }

    public DateTime FechaEfecto
    {
        get => _fechaEfecto; 
        set
        {
            SetProperty(ref _fechaEfecto, value);
            RaisePropertyChanged(nameof(FechaEfectoString));
        }
    }

    /// <summary>
    /// Two-digit day and month and four-digit year; each / is replaced by the current culture's
    /// date separator. The FechaEfecto setter notifies this name.
    /// </summary>
    public string FechaEfectoString => FechaEfecto.ToString("dd/MM/yyyy");

    public string UrlCoberturas
    {
        get => _urlCoberturas; 
        set => SetProperty(ref _urlCoberturas, value);
    }

    /// <summary>
    /// Settable rather than built here, so the code creating the card supplies the behavior; the
    /// type parameter lets it receive the card.
    /// </summary>
    public IMvxAsyncCommand<TarjetaSeguroAutoSimulacionListItemViewModel> SeleccionarCommand
    {
        get => _seleccionarCommand; 
        set => SetProperty(ref _seleccionarCommand, value);
    }

    public IMvxAsyncCommand<TarjetaSeguroAutoSimulacionListItemViewModel> VerCoberturasCommand
    {
        get => _verCoberturasCommand; 
        set => SetProperty(ref _verCoberturasCommand, value);
    }
}
