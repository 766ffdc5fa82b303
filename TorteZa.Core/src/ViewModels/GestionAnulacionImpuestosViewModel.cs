/*
 * Lists Poliza-type tax operations and lets the user pick one for cancellation. Initialize sets up
 * the analytics properties in flat, then LoadImpuestos fetches the first page of 20 operations
 * from IImpuestosManager. An empty result shows an alert and closes the screen, and a single
 * result is selected automatically. VerMasImpuestosCommand appends further pages while the service
 * reports more. Selecting an item updates the IsSelected flags, collapses the list and shows the
 * cancel action when the item allows it. AnularCommand records an analytics state and navigates to
 * GestionAnulacionImpuestosDetalleViewModel, passing the selection and the same flat object.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;
public class GestionAnulacionImpuestosViewModelArgs : BaseViewModelArgs
{
    public string CuentaSeleccionada { get; set; }
    public GestionAnulacionImpuestosViewModelArgs() { }
}

public class GestionAnulacionImpuestosViewModel : BaseWizardViewModel<GestionAnulacionImpuestosViewModelArgs>
{
    #region PropiedadesPrivadas
    private PropiedadesFlat flat;
    private IList<CuentaManagerModel> _allAccounts;

    /// <summary>
    /// Index of the last page loaded. LoadImpuestos always asks for page 0, so the first "see more"
    /// request asks for page 1.
    /// </summary>
    private int pagina = 0;
    private IList<ImpuestoOperacionItemViewModel> _impuestos;
    private ImpuestoOperacionItemViewModel _impuestoSeleccionado;
    private bool _impuestosExpanded;
    private IMvxAsyncCommand<ImpuestoOperacionItemViewModel> _seleccionarImpuestoCommand;
    private bool verMas;
    private IMvxAsyncCommand _verMasImpuestosCommand;
    private IMvxAsyncCommand _anularCommand;
    /// <summary>
    /// Starts as true but is set to false in Initialize before any data loads, so the cancel action
    /// stays hidden until a selection allows it.
    /// </summary>
    private bool _anularVisible = true;
    #endregion
    public GestionAnulacionImpuestosViewModel() { }

    #region Metodos
    public override void Prepare(GestionAnulacionImpuestosViewModelArgs parameter)
    {
        base.Prepare(parameter);
    }
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            // Falls back to a new object with a default ProcessOrigin, so flat is not null after
            // Initialize and the Flat methods can write to it directly.
            flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };
            ImpuestosExpanded = true;
            AnularVisible = false;
            // Loaded last, after AnularVisible is set to false, because loading may auto-select an
            // item and set AnularVisible again.
            await LoadImpuestos();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task LoadImpuestos()
    {
        var impuestoManager = Mvx.IoCProvider.Resolve<IImpuestosManager>();

        // The first page is requested explicitly as page 0, filtered to the Poliza type, with 20
        // records per page. VerMasImpuestosCommand reuses the same size and filter.
        GetOperacionesImpuestosRequest request = new GetOperacionesImpuestosRequest
        {
            Pagina = 0,
            RegistrosPorPagina = 20,
            TipoImpuestoOperacion = new List<TipoImpuestoEnum> { TipoImpuestoEnum.Poliza },
        };

        var result = await impuestoManager.GetOperacionesImpuestos(request);

        VerMas = result.VerMas;
        Impuestos = MappingImpuestos(result.Operaciones);

        // With no operations, the user is told there is nothing to cancel, and the screen closes
        // itself before any selection is attempted.
        if (Impuestos == null || (Impuestos != null && Impuestos.Count() == 0))
        {
            await _navigationService.ShowAlertDialogAsync("No dispone de tasas, tributos o recibos para realizar esta operación", "", "Ok");
            await _navigationService.Close(this);
            return;
        }
        else if (Impuestos.Count() == 1)
        {
            // With exactly one operation, selecting it automatically collapses the list and sets
            // AnularVisible from its PermiteAnulacion flag without user input.
            await SeleccionarImpuestoCommand.ExecuteAsync(Impuestos.ElementAt(0));
        }




    }
    /// <summary>
    /// Builds a new list in the same order as the input. A null input yields an empty list rather
    /// than null, so callers can always count and append to the result.
    /// </summary>
    public List<ImpuestoOperacionItemViewModel> MappingImpuestos(IEnumerable<OperacionImpuesto> operacionImpuestos)
    {
        List<ImpuestoOperacionItemViewModel> impuestos = new List<ImpuestoOperacionItemViewModel>();

        foreach (var operacionImpuesto in operacionImpuestos ?? Enumerable.Empty<OperacionImpuesto>())
        {
            var impuesto = new ImpuestoOperacionItemViewModel
            {
                IdOperacion = operacionImpuesto.IdOperacion,
                IdOperacionPadre = operacionImpuesto.IdOperacionPadre,
                Nombre = operacionImpuesto.DenominacionImpuesto,
                Fecha = operacionImpuesto.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", ""),
                Importe = new AmountViewModel(Convert.ToDouble(operacionImpuesto.Importe), "€"),
                EstadoConsulta = operacionImpuesto.EstadoConsulta,
                PermiteAnulacion = operacionImpuesto.PermiteAnulacion
            };

            impuestos.Add(impuesto);
        }


        return impuestos;
    }
    #endregion

    #region Propiedades Binding
    public IList<ImpuestoOperacionItemViewModel> Impuestos
    {
        get
        {
            return _impuestos;
        }
        private set
        {
            SetProperty(ref _impuestos, value);
            // Recomputed on every assignment: an empty list sets the localized no-data text, and a
            // non-empty list clears it to null. Pages appended by VerMasImpuestosCommand bypass
            // this setter.
            NoDataStr = !Impuestos.Any() ? GetLocalizedText("NoDataStr") : null;
        }
    }

    public ImpuestoOperacionItemViewModel ImpuestoSeleccionado
    {
        get
        {
            return _impuestoSeleccionado;
        }
        private set
        {
            SetProperty(ref _impuestoSeleccionado, value);

            // The availability of AnularCommand depends on the selection, so it is re-evaluated
            // whenever the selection changes.
            AnularCommand.RaiseCanExecuteChanged();

        }
    }
    public bool ImpuestosExpanded
    {
        get
        {
            return _impuestosExpanded;
        }
        set
        {
            SetProperty(ref _impuestosExpanded, value);
        }
    }
    #endregion

    #region Commandos

    public IMvxAsyncCommand<ImpuestoOperacionItemViewModel> SeleccionarImpuestoCommand
    {
        get
        {
            _seleccionarImpuestoCommand = _seleccionarImpuestoCommand ?? new MvxAsyncCommand<ImpuestoOperacionItemViewModel>(
                async (impuesto) =>
                {
                    await ExecuteSeleccionarImpuestoCommand(impuesto);
                },
                (impuesto) =>
                {
                    return CanExecuteSeleccionarImpuestoCommand(impuesto);
                },
                false);
            return _seleccionarImpuestoCommand;
        }
    }

    private async Task ExecuteSeleccionarImpuestoCommand(ImpuestoOperacionItemViewModel impuesto)
    {
        try
        {
            // The comparison is by reference, so tapping the already selected item skips the
            // update but still records the analytics state below.
            if (impuesto != ImpuestoSeleccionado)
            {
                // Flags are set by IdOperacion, so every item that shares the tapped item's id is
                // marked as selected and all others are cleared.
                foreach (var item in Impuestos)
                {
                    if (item.IdOperacion == impuesto.IdOperacion)
                        item.IsSelected = true;
                    else
                        item.IsSelected = false;
                }

                impuesto.IsSelected = true;
                ImpuestoSeleccionado = impuesto;

                ImpuestosExpanded = false;

                // Shows or hides the cancel action according to the item. The AnularVisible setter
                // also refreshes the availability of AnularCommand.
                AnularVisible = impuesto.PermiteAnulacion;

            }

            GestionImpuestosSeleccionFlat();

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteSeleccionarImpuestoCommand(ImpuestoOperacionItemViewModel impuesto)
    {
        // A null parameter disables the command, so ExecuteSeleccionarImpuestoCommand can
        // dereference impuesto freely.
        return impuesto != null;
    }
    public bool VerMas
    {
        get
        {
            return verMas;
        }
        set
        {
            SetProperty(ref verMas, value);
            // The "see more" command is enabled only while the last response reported more pages,
            // so its availability is refreshed with every value.
            VerMasImpuestosCommand.RaiseCanExecuteChanged();
        }
    }

    public IMvxAsyncCommand VerMasImpuestosCommand
    {
        get
        {
            _verMasImpuestosCommand = _verMasImpuestosCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVerMasImpuestosCommand();
                },
                () =>
                {
                    return CanExecuteVerMasImpuestosCommand();
                },
                false);
            return _verMasImpuestosCommand;
        }
    }

    private async Task ExecuteVerMasImpuestosCommand()
    {
        try
        {
            IsBusy = true;

            var impuestoManager = Mvx.IoCProvider.Resolve<IImpuestosManager>();

            GetOperacionesImpuestosRequest request = new GetOperacionesImpuestosRequest
            {
                Pagina = pagina + 1,
                RegistrosPorPagina = 20,
                TipoImpuestoOperacion = new List<TipoImpuestoEnum> { TipoImpuestoEnum.Poliza },
            };

            var result = await impuestoManager.GetOperacionesImpuestos(request);

            // The page index advances only after the request succeeds; if it throws, the next
            // attempt asks for the same page again.
            pagina += 1;
            VerMas = result.VerMas;

            // An empty or null page changes nothing in the list, though VerMas still takes the new
            // value.
            if (result.Operaciones != null && result.Operaciones.Any())
            {
                foreach (var item in MappingImpuestos(result.Operaciones))
                {
                    Impuestos.Add(item);
                }

                // Items are added to the existing list in place, which raises no notification by
                // itself, so a change for Impuestos is raised explicitly to refresh the bound
                // view.
                await RaisePropertyChanged(() => Impuestos);
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }

    }

    private bool CanExecuteVerMasImpuestosCommand()
    {
        return VerMas;
    }

    public bool AnularVisible
    {
        get
        {
            return _anularVisible;
        }
        private set
        {
            SetProperty(ref _anularVisible, value);

            // CanExecuteAnularCommand reads AnularVisible, so the command's availability must
            // follow every change to it.
            AnularCommand.RaiseCanExecuteChanged();
        }
    }

    public IMvxAsyncCommand AnularCommand
    {
        get
        {
            _anularCommand = _anularCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteAnularCommand();
                },
                () =>
                {
                    return CanExecuteAnularCommand();
                },
                false);
            return _anularCommand;
        }

    }

    private async Task ExecuteAnularCommand()
    {
        try
        {
            // The analytics state is recorded before navigation, using the selected item's amount.
            GestionImpuestosAnularFlat();

            // The same flat instance is passed on, so the next screen continues with the analytics
            // values set here.
            GestionAnulacionImpuestosDetalleViewModelArgs gestionAnulacionImpuestosDetalleViewModelArgs = new GestionAnulacionImpuestosDetalleViewModelArgs()
            {
                ImpuestoSeleccionado = ImpuestoSeleccionado,
                Flat = flat
            };

            await _navigationService.Navigate<GestionAnulacionImpuestosDetalleViewModel, GestionAnulacionImpuestosDetalleViewModelArgs>(gestionAnulacionImpuestosDetalleViewModelArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteAnularCommand()
    {
        // Both conditions are required: an item that allows cancellation and a current selection.
        // Either the AnularVisible or the ImpuestoSeleccionado setter re-triggers this check.
        return AnularVisible && ImpuestoSeleccionado != null;
    }
    #endregion

    #region Overrides
    /// <summary>
    /// Returns no data layer from this override; this screen records its analytics through
    /// TrackState in the Flat methods.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }
    #endregion

    #region Métodos Flat
    private void GestionImpuestosSeleccionFlat()
    {
        // Stores the selected item's name in the shared flat object, so the later cancel step
        // reports the same product name.
        flat.ProductName = ImpuestoSeleccionado?.Nombre;

        TrackState(new DataLayerBuilder()
             .WithSubsections(
                 "cuentas",
                 "gestion impuestos",
                 "seleccion impuesto",
                 "",
                 "",
                 ""
             )
             .WithProductName(flat?.ProductName)
             .WithProductType("cuentas")
             .WithProductArea("particulares")
             .WithProductCode("")
             .WithTransactionID(flat?.TransactionId)
             .WithProcessOrigin(flat?.ProcessOrigin)
          .Build()
         );
    }
    private void GestionImpuestosAnularFlat()
    {
        // Formats the selected amount with two decimals in the current culture; for example, 12.5
        // becomes "12.50" with a dot separator. With no selection the interpolated value is an
        // empty string.
        flat.ProcessQuantity = $"{ImpuestoSeleccionado?.Importe.AmountValue:N2}";

        TrackState(new DataLayerBuilder()
             .WithSubsections(
                 "cuentas",
                 "gestion impuestos",
                 "anular impuesto",
                 "1 anular impuesto",
                 "",
                 ""
             )
             .WithProductName(flat?.ProductName)
             .WithProductType("cuentas")
             .WithProductArea("particulares")
             .WithProductCode("")
             .WithTransactionID(flat?.TransactionId)
             .WithProcessStep("1")
             .WithProcessType("operativa cliente")
             .WithProcessName("anular impuesto")
             .WithProcessStatus("iniciado")
             .WithProcessQuantity(flat?.ProcessQuantity)
             .WithProcessOrigin(flat?.ProcessOrigin)
             .WithEvent(1, flat?.TransactionId)
             .Build()
         );
    }


    #endregion

}
