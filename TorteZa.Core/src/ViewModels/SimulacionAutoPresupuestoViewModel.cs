/*
 * Presents the auto insurance quotes carried in the wizard's input arguments as selectable item
 * view models and decides what happens next. Initialize builds one of two lists. For fresh quotes
 * it makes one item per non-null quote. When a saved modality is supplied, it makes a single
 * preselected item instead. It records which case applies in IsSimulacionGuardada, which both the
 * contract and save commands read. Each item holds references to this view model's commands, so
 * taps on an item run here. Contracting and saving both map the chosen quote into a save-project
 * request through MappingPreferencia, write results back into InputParameter.DatosSeguroAuto and
 * then navigate onward, while cancel and back share one confirmation flow.
 */
using TorteZa.Core.Helpers;
using System;
using System.Collections.Generic;
using MvvmCross;
using MvvmCross.Commands;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using Newtonsoft.Json;
using TorteZa.Core.Services;
using TorteZa.Core.Managers;
using System.Linq;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels;

public class SimulacionAutoPresupuestoViewModel : BaseReturnableWizardViewModel<SimulacionAutoPresupuestoViewModelArgs>
{
    private PropiedadesFlat _flat;
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public SimulacionAutoPresupuestoViewModel()
    {

    }

    /// <summary>
    /// Runs the base initialization first, then builds the item list. Any exception, including one
    /// from the master-data call, is passed to HandleTalvotixError with navigateBack set. IsBusy is
    /// cleared in finally whatever the outcome.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            var datos = new List<SimulacionAutoPresupuestoItemViewModel>();

            // A non-null ModalidadGuardada means a previously saved simulation is being resumed;
            // otherwise the full list of fresh quotes is shown with none selected.
            if (InputParameter?.ModalidadGuardada == null)
            {
                IsSimulacionGuardada = false;

                if (InputParameter?.DatosSeguroAuto.Presupuestos != null)
                {
                    foreach (var presupuesto in InputParameter?.DatosSeguroAuto?.Presupuestos)
                    {
                        if (presupuesto != null)
                        {
                            datos.Add(new SimulacionAutoPresupuestoItemViewModel
                            {
                                Codigo = presupuesto.Codigo ?? 0,
                                Titulo = presupuesto.Nombre,
                                TotalTitulo = GetLocalizedText("Total"),
                                PrimerRecibo = new AmountViewModel(Convert.ToDouble(presupuesto.ImportePrimerPago), "€"),
                                TotalPoliza = new AmountViewModel(Convert.ToDouble(presupuesto.PrimaTotal), "€"),
                                FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter.DatosSeguroAuto.Simulacion.PreferenciasNuevaPoliza.FormaPago.ToString()),
                                FechaEfecto = InputParameter.DatosSeguroAuto.Simulacion?.PreferenciasNuevaPoliza?.FechaEfecto != null ? InputParameter.DatosSeguroAuto.Simulacion.PreferenciasNuevaPoliza.FechaEfecto.ToString("dd/MM/yyyy") : "",
                                PrimerReciboTitulo = GetLocalizedText("PrimerRecibo"),
                                FechaEfectoTitulo = GetLocalizedText("FechaEfecto"),
                                VerCoberturasTitulo = GetLocalizedText("VerCoberturas"),
                                ContratarTitulo = GetLocalizedText("Contratar"),
                                Coberturas = MappingCoberturas(presupuesto.Garantias),
                                VerCoberturasCommand = VerCoberturasCommand,
                                ContratarCommand = ContratarCommand,
                                SeleccionarPresupuestoCommand = SeleccionarPresupuestoCommand,
                                Seleccionado = false
                            });
                        }
                    }
                }
            }
            else
            {
                IsSimulacionGuardada = true;
                // The resumed case yields exactly one item, already marked Seleccionado, with its
                // action button labelled by the Continuar text instead of Contratar.
                datos.Add(new SimulacionAutoPresupuestoItemViewModel
                {
                    Codigo = InputParameter.ModalidadGuardada.Codigo ?? 0,
                    Titulo = InputParameter.ModalidadGuardada.Nombre,
                    TotalTitulo = GetLocalizedText("Total"),
                    PrimerRecibo = new AmountViewModel(Convert.ToDouble(InputParameter.ModalidadGuardada.ImportePrimerPago), "€"),
                    TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter.ModalidadGuardada.PrimaTotal), "€"),
                    FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter.DatosSeguroAuto.Simulacion.PreferenciasNuevaPoliza.FormaPago.ToString()),
                    FechaEfecto = InputParameter.DatosSeguroAuto.Simulacion.PreferenciasNuevaPoliza.FechaEfecto.ToString("dd/MM/yyyy"),
                    PrimerReciboTitulo = GetLocalizedText("PrimerRecibo"),
                    FechaEfectoTitulo = GetLocalizedText("FechaEfecto"),
                    VerCoberturasTitulo = GetLocalizedText("VerCoberturas"),
                    ContratarTitulo = GetLocalizedText("Continuar"),
                    Coberturas = MappingCoberturas(InputParameter.ModalidadGuardada.Garantias),
                    VerCoberturasCommand = VerCoberturasCommand,
                    ContratarCommand = ContratarCommand,
                    SeleccionarPresupuestoCommand = SeleccionarPresupuestoCommand,
                    Seleccionado = true
                });
            }

            // Assigning the whole list at once raises a single property change for the bound view.
            Presupuestos = datos;

            // The simulation-data text comes from the auto master data and is fetched after the
            // list is assigned, so the quotes are already bound if this call fails.
            var mantenimientos = await Mvx.IoCProvider.Resolve<ISegurosAutoManager>().GetDatosMaestrosAutomovil();
            DatosSimulacion = mantenimientos.TextoInfoDatosSimulacion;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, navigateBack: true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Reduces each coverage to its Descripcion for display; a null input gives null rather than an
    /// empty list.
    /// </summary>
    private IEnumerable<string> MappingCoberturas(IEnumerable<GarantiaModalidadDto> coberturas)
    {
        if (coberturas == null)
            return null;

        return coberturas.Select(s => s.Descripcion).ToList();
    }

    #region Events

    private IList<SimulacionAutoPresupuestoItemViewModel> _presupuestos;
    public IList<SimulacionAutoPresupuestoItemViewModel> Presupuestos
    {
        get => _presupuestos;
        set => SetProperty(ref _presupuestos, value);
    }

    private SimulacionAutoPresupuestoItemViewModel _presupuestoSeleccionado;
    public SimulacionAutoPresupuestoItemViewModel PresupuestoSeleccionado
    {
        get => _presupuestoSeleccionado;
        set
        {
            // Besides storing the value, this re-evaluates whether the save command may run, since
            // CanExecuteGuardarSimulacionCommand depends on there being a selection.
            SetProperty(ref _presupuestoSeleccionado, value);
            GuardarSimulacionCommand.RaiseCanExecuteChanged();
        }
    }

    private IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> _ContratarCommand;
    public IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> ContratarCommand
    {
        get
        {
            // Created lazily on first access and then cached, so every item receives the same
            // instance. Setting allowConcurrentExecutions to false keeps a second tap from
            // starting another run while one is still in progress.
            return _ContratarCommand ??= new MvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> (async (presupuesto) =>
            {
                await ExecuteContratarCommand(presupuesto);
            }, (presupuesto) =>
            {
                return CanExecuteContratarCommand();
            }, allowConcurrentExecutions: false);
        }
    }

    /// <summary>
    /// Contracts the tapped quote. For fresh quotes it first persists the simulation as a project
    /// and stores the returned operation id; for a resumed simulation that step is skipped. In both
    /// cases it then navigates to the contracting wizard with DatosSeguroAuto and Flat.
    /// </summary>
    private async Task ExecuteContratarCommand(SimulacionAutoPresupuestoItemViewModel presupuesto)
    {
        try
        {
            IsBusy = true;
            var modalidadSeleccionada = new Modalidad();

            // Analytics are sent before Modalidad is reassigned below, so the product name comes
            // from whatever Modalidad DatosSeguroAuto already holds.
            SimulacionAutoPresupuestoFlat();

            if (!IsSimulacionGuardada)
            {
                if (presupuesto != null)
                {
                    // The quote is located by code, name and premium. If nothing matches,
                    // FirstOrDefault gives null, Modalidad keeps its previous value, and
                    // MappingPreferencia returns an empty preferences object.
                    modalidadSeleccionada = InputParameter.DatosSeguroAuto.Presupuestos.Where(m => m.Codigo == presupuesto.Codigo && m.Nombre == presupuesto.Titulo && (double?)m.PrimaAnual == presupuesto.TotalPoliza.Amount).FirstOrDefault();
                }
                if (modalidadSeleccionada != null)
                {
                    InputParameter.DatosSeguroAuto.Modalidad = modalidadSeleccionada;
                }

                var producto = new GuardarProyectoAutomovilRequest();

                // DatosVehiculo, PolizaVigor, Tomador, Propietario and Conductores are copied from
                // the simulation; only the preferences are rebuilt from the chosen quote.
                producto.DatosPoliza = new DatosPoliza()
                {
                    DatosVehiculo = InputParameter.DatosSeguroAuto?.Simulacion.DatosVehiculo,
                    PolizaVigor = InputParameter.DatosSeguroAuto?.Simulacion.PolizaVigor,
                    PreferenciasNuevaPoliza = MappingPreferencia(modalidadSeleccionada),
                    Tomador = InputParameter.DatosSeguroAuto?.Simulacion.Tomador,
                    Propietario = InputParameter.DatosSeguroAuto?.Simulacion.Propietario,
                    Conductores = InputParameter.DatosSeguroAuto?.Simulacion.Conductores
                };

                // When the response is not Rejected, its IdOperacion is written into
                // DatosSeguroAuto, which is handed to the next screen below.
                var response = await Mvx.IoCProvider.Resolve<ISegurosAutoManager>().GuardarProyecto(producto);

                if (!response.Rejected)
                {
                    InputParameter.DatosSeguroAuto.IdOperacionSimulacionGuardada = response.IdOperacion;
                }
                else
                {
                    await _navigationService.Navigate<SimulacionAutoErrorViewModel>();
                }
            }

            // The args carry DatosSeguroAuto, now holding the Modalidad and operation id set
            // above, together with Flat.
            var args = new ContratacionSeguroAutoViewModelArgs()
            {
                DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                Flat = InputParameter?.Flat
            };

            await _navigationService.Navigate<ContratacionSeguroAutoViewModel, ContratacionSeguroAutoViewModelArgs>(args);

        }
        catch (Exception ex)
        {
            // Errors, including a missing amount inside MappingPreferencia, go to
            // HandleTalvotixError without navigating back, and IsBusy is cleared in finally.
            await HandleTalvotixError(ex);
        }
        finally { IsBusy = false; }
    }
    private bool CanExecuteContratarCommand()
    {
        return true;
    }

    private IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> _verCoberturasCommand;
    public IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> VerCoberturasCommand
    {
        get
        {
            // Same cached, non-reentrant pattern, shared by all items. The item argument is passed
            // along, but the document opened does not depend on it.
            return _verCoberturasCommand ??= new MvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel>(async (presupuesto) =>
                {
                    await ExecuteVerCoberturasCommand(presupuesto);
                }, (presupuesto) =>
                {
                    return CanExecuteVerCoberturasCommand();
                }, allowConcurrentExecutions: false);
        }
    }

    /// <summary>
    /// Opens the coverage PDF whose URL comes from the auto master data. The file name gets a
    /// day-month-year stamp taken from the current date. When the master data or its URL is
    /// missing, nothing is opened and no message is shown. It toggles IsBusyDocumento rather than
    /// IsBusy, keeping document loading separate from the main busy state.
    /// </summary>
    private async Task ExecuteVerCoberturasCommand(SimulacionAutoPresupuestoItemViewModel presupuesto)
    {
        try
        {
            IsBusyDocumento = true;

            var mantenimientos = await Mvx.IoCProvider.Resolve<ISegurosAutoManager>().GetDatosMaestrosAutomovil();
            if (mantenimientos != null && !string.IsNullOrEmpty(mantenimientos.UrlDocumentoCoberturas))
            {
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf
                    (mantenimientos.UrlDocumentoCoberturas, $"Coberturas Seguro Auto_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Coberturas Seguro Auto");
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally { IsBusyDocumento = false; }
    }
    private bool CanExecuteVerCoberturasCommand()
    {
        return true;
    }

    private IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> _seleccionarPresupuestoCommand;
    public IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> SeleccionarPresupuestoCommand
    {
        get
        {
            // Passes the tapped item through to the handler; CanExecute receives the item but
            // allows every one.
            return _seleccionarPresupuestoCommand ??= new MvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel>(async (presupuesto) =>
            {
                await ExecuteSeleccionarPresupuestoCommand(presupuesto);
            }, (presupuesto) =>
            {
                return CanExecuteSeleccionarPresupuestoCommand(presupuesto);
            }, allowConcurrentExecutions: false);
        }
    }
    /// <summary>
    /// Clears the flag on the previous selection before the new item is stored and flagged. Storing
    /// through the PresupuestoSeleccionado setter also re-evaluates the save command.
    /// </summary>
    private async Task ExecuteSeleccionarPresupuestoCommand(SimulacionAutoPresupuestoItemViewModel presupuesto)
    {
        try
        {
            if (PresupuestoSeleccionado != null)
            {
                PresupuestoSeleccionado.Seleccionado = false;
            }
            PresupuestoSeleccionado = presupuesto;
            presupuesto.Seleccionado = true;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    private bool CanExecuteSeleccionarPresupuestoCommand(SimulacionAutoPresupuestoItemViewModel presupuesto)
    {
        return true;
    }

    private string _DatosSimulacion;
    public string DatosSimulacion
    {
        get => _DatosSimulacion;
        set => SetProperty(ref _DatosSimulacion, value);
    }

    private IMvxAsyncCommand _GuardarSimulacionCommand;
    public IMvxAsyncCommand GuardarSimulacionCommand
    {
        get
        {
            // Same lazy, non-reentrant pattern as the other commands. Its CanExecute depends on
            // the selection, which the PresupuestoSeleccionado setter refreshes.
            return _GuardarSimulacionCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteGuardarSimulacionCommand();
                }, () =>
                {
                    return CanExecuteGuardarSimulacionCommand();
                }, allowConcurrentExecutions: false);
        }
    }

    public IEnumerable<Modalidad> _modalidades;
    public IEnumerable<Modalidad> Modalidades
    {
        get { return _modalidades; }
        set => SetProperty(ref _modalidades, value);
    }
    /// <summary>
    /// Set only in Initialize. The save command reads it to decide where the chosen modality comes
    /// from. The contract command reads it to decide whether a project is saved before moving on.
    /// </summary>
    public bool IsSimulacionGuardada { get; private set; }



    /// <summary>
    /// Saves the simulation without contracting. The chosen modality is ModalidadGuardada for a
    /// resumed simulation, or otherwise the fresh quote matching the selected item. The request is
    /// built the same way as in contracting. An accepted response stores IdOperacion and opens the
    /// confirmation screen, while a rejected one opens the error screen.
    /// </summary>
    private async Task ExecuteGuardarSimulacionCommand()
    {
        try
        {
            IsBusy = true;
            var modalidadSeleccionada = new Modalidad();

            if (IsSimulacionGuardada == true)
            {
                modalidadSeleccionada = InputParameter?.ModalidadGuardada;
            }
            else
            {
                // Relies on PresupuestoSeleccionado being non-null, which
                // CanExecuteGuardarSimulacionCommand requires before the command is enabled.
                modalidadSeleccionada = InputParameter.DatosSeguroAuto.Presupuestos.Where(m => m.Codigo == PresupuestoSeleccionado.Codigo && m.Nombre == PresupuestoSeleccionado.Titulo && (double?)m.PrimaAnual == PresupuestoSeleccionado.TotalPoliza.Amount).FirstOrDefault();
            }

            var producto = new GuardarProyectoAutomovilRequest();

            producto.DatosPoliza = new DatosPoliza()
            {
                DatosVehiculo = InputParameter.DatosSeguroAuto?.Simulacion.DatosVehiculo,
                PolizaVigor = InputParameter.DatosSeguroAuto?.Simulacion.PolizaVigor,
                PreferenciasNuevaPoliza = MappingPreferencia(modalidadSeleccionada),
                Tomador = InputParameter.DatosSeguroAuto?.Simulacion.Tomador,
                Propietario = InputParameter.DatosSeguroAuto?.Simulacion.Propietario,
                Conductores = InputParameter.DatosSeguroAuto?.Simulacion.Conductores
            };

            var response = await Mvx.IoCProvider.Resolve<ISegurosAutoManager>().GuardarProyecto(producto);

            if (!response.Rejected)
            {
                InputParameter.DatosSeguroAuto.IdOperacionSimulacionGuardada = response.IdOperacion;
                var argsConfirmacion = new SimulacionAutoConfirmacionViewModelArgs()
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<SimulacionAutoConfirmacionViewModel, SimulacionAutoConfirmacionViewModelArgs>(argsConfirmacion);
            }
            else
            {
                await _navigationService.Navigate<SimulacionAutoErrorViewModel>();
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally { IsBusy = false; }
    }
    private bool CanExecuteGuardarSimulacionCommand()
    {
        return PresupuestoSeleccionado != null;
    }

    #endregion

    /// <summary>
    /// Asks for confirmation first; declining returns false and leaves the user on this screen. On
    /// confirmation it fetches a URL through GetOpinator for auto insurance. A non-empty value
    /// opens ContratacionesSeguroOpinatorViewModel with this screen's title. Otherwise the wizard
    /// is closed through CloseWizardPresentationHint. If the lookup fails, the error is handled and
    /// the wizard is still closed.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        var dialogDouble = await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("EstasSeguroCancelar"), GetLocalizedText("EstasSeguro"), GetLocalizedText("Salir"), GetLocalizedText("Cancelar"));

        if (dialogDouble)
        {
            try
            {
                IsBusy = true;

                var mantenimientos = await Mvx.IoCProvider.Resolve<ISegurosManager>().GetOpinator(TipoSeguro.Auto);
                if (!string.IsNullOrEmpty(mantenimientos))
                {
                    var args = new ContratacionesSeguroOpinatorViewModelArgs()
                    {
                        Title = this.Title,
                        Url = mantenimientos
                    };

                    return await _navigationService.Navigate<ContratacionesSeguroOpinatorViewModel, ContratacionesSeguroOpinatorViewModelArgs>(args);
                }

                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            finally { IsBusy = false; }
        }

        return false;
    }
    /// <summary>
    /// Back navigation goes through the same confirmation flow as cancel.
    /// </summary>
    public override Task OnBackNavigation()
    {
        return OnCancelRequested();
    }

    /// <summary>
    /// Copies the chosen quote's amounts into the preferences object for the save request. A null
    /// modality yields a default-constructed object. Codigo and Franquicia default to 0, while the
    /// other amounts are read with .Value, so any missing amount throws and ends in the caller's
    /// catch block.
    /// </summary>
    private PreferenciasNuevaPolizaConModalidadDto MappingPreferencia(Modalidad modalidadSeleccionada)
    {
        var nuevaModalidad = new PreferenciasNuevaPolizaConModalidadDto();

        if (modalidadSeleccionada != null)
        {

            // Payment method and effect date come from the simulation's preferences, not from the
            // quote. When Simulacion is missing, they fall back to the enum value -1 and the
            // current time.
            nuevaModalidad = new PreferenciasNuevaPolizaConModalidadDto()
            {
                CodigoModalidad = modalidadSeleccionada.Codigo ?? 0,
                Franquicia = modalidadSeleccionada.Franquicia ?? 0,
                ImportePrimerPago = modalidadSeleccionada.ImportePrimerPago.Value,
                PrimaNetaPrimerPago = modalidadSeleccionada.PrimaNetaPrimerPago.Value,
                ImpuestoConsorcioPrimerPago = modalidadSeleccionada.ImpuestoConsorcioPrimerPago.Value,
                ImpuestoIPSPrimerPago = modalidadSeleccionada.ImpuestoIPSPrimerPago.Value,
                ImpuestoOtrosPrimerPago = modalidadSeleccionada.ImpuestoOtrosPrimerPago.Value,
                ImpuestoOtros1PrimerPago = modalidadSeleccionada.ImpuestoOtros1PrimerPago.Value,
                RecargoFraccionamientoPrimerPago = modalidadSeleccionada.RecargoFraccionamientoPrimerPago.Value,
                RestoPagos = modalidadSeleccionada.RestoPagos.Value,
                PrimaNetaRestoPagos = modalidadSeleccionada.PrimaNetaRestoPagos.Value,
                ImpuestoConsorcioRestoPagos = modalidadSeleccionada.ImpuestoConsorcioRestoPagos.Value,
                ImpuestoIpsRestoPagos = modalidadSeleccionada.ImpuestoIpsRestoPagos.Value,
                ImpuestoOtrosRestoPagos = modalidadSeleccionada.ImpuestoOtrosRestoPagos.Value,
                ImpuestoOtrosResto1Pagos = modalidadSeleccionada.ImpuestoOtrosResto1Pagos.Value,
                RecargoFraccionamientoRestoPagos = modalidadSeleccionada.RecargoFraccionamientoRestoPagos.Value,
                NombrePresupuesto = modalidadSeleccionada?.Nombre,
                FormaPago = InputParameter.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza.FormaPago ?? (FormaPagoAutomovil)(-1),
                FechaEfecto = InputParameter.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza.FechaEfecto ?? DateTime.Now,
                PrimaTotal = modalidadSeleccionada.PrimaTotal.Value,
                PrimaAnual = modalidadSeleccionada.PrimaAnual.Value,
                ImpuestoConsorcioTotal = modalidadSeleccionada.ImpuestoConsorcioTotal.Value,
                ImpuestoIPSTotal = modalidadSeleccionada.ImpuestoIPSTotal.Value,
                ImpuestoOtrosTotal = modalidadSeleccionada.ImpuestoOtrosTotal.Value
            };
        }

        return nuevaModalidad;
    }

    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    /// <summary>
    /// Sends the analytics state for this step. ProductName is first written into the shared Flat
    /// object, so the change remains on the Flat passed forward. The data layer is then built from
    /// Flat's fields and fixed subsection and process values. It uses the payment method's enum
    /// name as the process rate and attaches the transaction id to event 13.
    /// </summary>
    private void SimulacionAutoPresupuestoFlat()
    {
        InputParameter.Flat.ProductName = InputParameter?.DatosSeguroAuto?.Modalidad.Nombre ?? "";

        var builder = new DataLayerBuilder()
                .WithSubsections("seguros", "seguro de auto", "6 operacion ok", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)//Producto
                .WithProductArea("particulares")
                .WithProcessStep("6")
         .WithProductCode(InputParameter?.Flat?.ProductCode)
        .WithProductType("seguros")
        .WithProcessType("simulacion")
        .WithProcessName("simulacion seguro de auto")
        .WithProcessStatus("completado");


        TrackState(builder.WithProcessRate($"{InputParameter?.DatosSeguroAuto?.Simulacion.PreferenciasNuevaPoliza.FormaPago}")
                      .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                      .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                      .WithTransactionID(InputParameter?.Flat?.TransactionId)
                      .WithEvent(13, InputParameter?.Flat?.TransactionId)
                       .Build());
    }
}
