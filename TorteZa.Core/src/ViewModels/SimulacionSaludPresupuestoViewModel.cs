/*
 * Shows health-insurance quotes in a wizard step and lets the user pick one, open its coverage
 * PDF, continue to contracting, or save the simulation. Initialize builds one item per quote in
 * InputParameter.DatosSeguroSalud.Presupuestos, or a single item from ModalidadGuardada when one
 * exists. Each item carries coverage texts filtered by product type and this screen's shared
 * commands, and the first item is then selected. PresupuestoSeleccionado is the shared state:
 * saving reads it, while contracting uses the item passed in, and both write their choice to
 * DatosSeguroSalud.PresupuestoSeleccionado before navigating. Cancel and back both ask for
 * confirmation, then open a survey page or close the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludPresupuestoViewModel : BaseReturnableWizardViewModel<SimulacionSaludPresupuestoViewModelArgs>
    {
        #region Properties checks
        /// <summary>
        /// Both overrides return true; what they change is decided by
        /// BaseReturnableWizardViewModel.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #endregion

        public SimulacionSaludPresupuestoViewModel() : base()
        {
        }

        /// <summary>
        /// Loads coverages once and reuses them for every item; any failure is routed to
        /// HandleTalvotixError with its second argument true, and IsBusy is always cleared in
        /// finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                //Obtener las coberturas del original

                ISegurosSaludManager segurosSaludManager = Mvx.IoCProvider.Resolve<ISegurosSaludManager>();
                // Coverages are fetched once, before the branch, so every item filters the same
                // response through MappingCoberturas instead of calling the manager per quote.
                var coberturasDto = await segurosSaludManager.GetCoberturas();

                //*** Se obtienen los presupuestos de todas las modalidades
                if (InputParameter?.ModalidadGuardada == null)
                {
                    // With no saved modality, one item is built per quote, in the order of
                    // Presupuestos. For example, three quotes give three items, and the first of
                    // them becomes the selection below.
                    List<SimulacionSaludPresupuestoItemViewModel> list = new List<SimulacionSaludPresupuestoItemViewModel>();

                    foreach (var modalidad in InputParameter?.DatosSeguroSalud?.Presupuestos)
                    {
                        // Amounts are converted to double and shown with a euro sign, and the
                        // effect date is formatted as two-digit day, two-digit month and
                        // four-digit year. The item gets the same cached VerCoberturas and
                        // Contratar command instances as every other item. Those commands receive
                        // the item as their parameter.
                        var presupuesto = new SimulacionSaludPresupuestoItemViewModel()
                        {
                            Titulo = string.Format(GetLocalizedText("SeguroSalud"), modalidad.TipoProducto.ToString()),
                            TipoProducto = modalidad.TipoProducto,
                            TotalTitulo = GetLocalizedText("Total"),
                            PrimerRecibo = new AmountViewModel(Convert.ToDouble(modalidad.PrimaTotalPorPago), "€"),
                            TotalPoliza = new AmountViewModel(Convert.ToDouble(modalidad.PrimaTotalSeguro), "€"),
                            FormaPago = string.Format(GetLocalizedText("FormaPago"), modalidad.FormaPago.ToString()),
                            FechaEfecto = InputParameter?.DatosSeguroSalud?.FechaEfecto?.ToString("dd/MM/yyyy"),
                            PrimerReciboTitulo = GetLocalizedText("PrimerRecibo"),
                            FechaEfectoTitulo = GetLocalizedText("FechaEfecto"),
                            VerCoberturasTitulo = GetLocalizedText("VerCoberturas"),
                            ContratarTitulo = GetLocalizedText("Continuar"),
                            Coberturas = MappingCoberturas(coberturasDto?.Coberturas, modalidad.TipoProducto),
                            VerCoberturasCommand = VerCoberturasCommand,
                            ContratarCommand = ContratarCommand,
                        };
                        list.Add(presupuesto);
                    }
                    Presupuestos = list;
                }
                else
                {
                    //*** Es la modalidad por defecto escogida como mejor opción
                    SimulacionSaludPresupuestoItemViewModel presupuesto = new SimulacionSaludPresupuestoItemViewModel()
                    {
                        Titulo = string.Format(GetLocalizedText("SeguroSalud"), InputParameter.ModalidadGuardada.TipoProducto.ToString()),
                        TipoProducto = InputParameter.ModalidadGuardada.TipoProducto,
                        TotalTitulo = GetLocalizedText("Total"),
                        PrimerRecibo = new AmountViewModel(Convert.ToDouble(InputParameter.ModalidadGuardada.PrimaTotalPorPago), "€"),
                        TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter.ModalidadGuardada.PrimaTotalSeguro), "€"),
                        FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter.ModalidadGuardada.FormaPago.ToString()),
                        FechaEfecto = InputParameter.DatosSeguroSalud.FechaEfecto.Value.ToString("dd/MM/yyyy"),
                        PrimerReciboTitulo = GetLocalizedText("PrimerRecibo"),
                        FechaEfectoTitulo = GetLocalizedText("FechaEfecto"),
                        VerCoberturasTitulo = GetLocalizedText("VerCoberturas"),
                        ContratarTitulo = GetLocalizedText("Continuar"),
                        Coberturas = MappingCoberturas(coberturasDto?.Coberturas, InputParameter.ModalidadGuardada.TipoProducto),
                        VerCoberturasCommand = VerCoberturasCommand,
                        ContratarCommand = ContratarCommand,

                    };
                    // A saved modality yields a one-element list, so only that quote is shown and
                    // it is the one selected next.
                    Presupuestos = new List<SimulacionSaludPresupuestoItemViewModel>()
                    {
                        presupuesto
                    };
                }

                // Selection runs through the command rather than setting the property directly.
                // Either way, PresupuestoSeleccionado ends up set, which GuardarSimulacionCommand
                // later needs. An empty list makes First throw, and that exception lands in the
                // catch below.
                await SeleccionarPresupuestoCommand.ExecuteAsync(Presupuestos.First());

                // Textos Informativos Datos Simulación
                GetDatosMaestrosSeguroSaludResponse datosMaestros = await segurosSaludManager.GetDatosMaestros();
                segurosSaludManager = null;
                // Master data is read only after the selection is made, and only its simulation
                // info text is kept for display.
                DatosSimulacion = datosMaestros.TextoInfoDatosSimulacion;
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

        /// <summary>
        /// Keeps the coverages whose Tipo equals the product type and flattens each one's
        /// Descripcion sequence into one list, in source order. For example, two matching coverages
        /// with 3 and 2 descriptions give 5 strings. ToList fixes the result so the item holds a
        /// materialized list. A null source makes Where throw ArgumentNullException, which reaches
        /// Initialize's catch.
        /// </summary>
        private IEnumerable<string> MappingCoberturas(IEnumerable<CoberturaSaludDto> coberturas, TipoProductoSalud tipoProducto)
        {
            return coberturas
                .Where(c => c.Tipo == tipoProducto)
                .SelectMany(c => c.Descripcion)
                .ToList();
        }

        #region Propiedades - listado Presupuestos
        private IList<SimulacionSaludPresupuestoItemViewModel> _presupuestos;
        /// <summary>
        /// The list is replaced as a whole in Initialize, so the view gets one change notification
        /// per load rather than one per item.
        /// </summary>
        public IList<SimulacionSaludPresupuestoItemViewModel> Presupuestos
        {
            get { return _presupuestos; }
            set { SetProperty(ref _presupuestos, value); }
        }

        private SimulacionSaludPresupuestoItemViewModel _presupuestoSeleccionado;
        /// <summary>
        /// In the shown code this is set only by SeleccionarPresupuestoCommand. GuardarSimulacion
        /// reads its TipoProduct from it, so it must be non-null before saving.
        /// </summary>
        public SimulacionSaludPresupuestoItemViewModel PresupuestoSeleccionado
        {
            get { return _presupuestoSeleccionado; }
            set { SetProperty(ref _presupuestoSeleccionado, value); }
        }
        #endregion


        #region Contratar
        private IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> _ContratarCommand;
        public IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> ContratarCommand
        {
            get
            {
                // The command is created on first access and cached, so every item built in
                // Initialize holds this same instance. CanExecute always returns true.
                return _ContratarCommand ??
                       (_ContratarCommand = new MvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel>(async (SimulacionSaludPresupuestoItemViewModel presupuesto) => await ExecuteContratarCommand(presupuesto), (SimulacionSaludPresupuestoItemViewModel presupuesto) => CanExecuteContratarCommand()));
            }
        }

        /// <summary>
        /// Uses the item passed by the view, not PresupuestoSeleccionado. Pressing Continuar on an
        /// item therefore contracts that item even if another one is selected.
        /// </summary>
        private async Task ExecuteContratarCommand(SimulacionSaludPresupuestoItemViewModel presupuesto)
        {
            try
            {
                IsBusy = true;
                // This is written before the arguments are built because the next screen receives
                // the same DatosSeguroSalud object and reads the chosen quote from it.
                InputParameter.DatosSeguroSalud.PresupuestoSeleccionado = presupuesto;

                ContratacionSaludInformacionRelevanteViewModelArgs parametro = new ContratacionSaludInformacionRelevanteViewModelArgs()
                {
                    DatosSeguroSalud = InputParameter?.DatosSeguroSalud,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<ContratacionSaludInformacionRelevanteViewModel, ContratacionSaludInformacionRelevanteViewModelArgs>(parametro);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }

        }


        private bool CanExecuteContratarCommand()
        {
            return true;
        }
        #endregion

        #region VerCoberturas
        private IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> _verCoberturasCommand;
        public IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> VerCoberturasCommand
        {
            get
            {
                return _verCoberturasCommand ??
                       (_verCoberturasCommand = new MvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel>(async (SimulacionSaludPresupuestoItemViewModel presupuesto) => await ExecuteVerCoberturasCommand(presupuesto), (SimulacionSaludPresupuestoItemViewModel presupuesto) => CanExecuteVerCoberturasCommand()));
            }
        }

        /// <summary>
        /// Uses IsBusyDocumento instead of IsBusy, so a document load is tracked apart from the
        /// page's main busy state. Master data is fetched again on every call.
        /// </summary>
        private async Task ExecuteVerCoberturasCommand(SimulacionSaludPresupuestoItemViewModel presupuesto)
        {
            try
            {
                IsBusyDocumento = true;
                //Recuperar los datos maestros
                ISegurosSaludManager segurosSaludManager = Mvx.IoCProvider.Resolve<ISegurosSaludManager>();
                var datosMaestrosDto = await segurosSaludManager.GetDatosMaestros();
                if (datosMaestrosDto != null)
                {
                    string urlDoc = string.Empty;
                    // Integral and IntegralPack share one URL, and Medical and MedicalPack share
                    // another. Any other product type leaves the URL empty, and then nothing is
                    // opened.
                    switch (presupuesto.TipoProducto)
                    {
                        case TipoProductoSalud.Active:
                            urlDoc = datosMaestrosDto.UrlCoberturasActive;
                            break;
                        case TipoProductoSalud.Integral:
                        case TipoProductoSalud.IntegralPack:
                            urlDoc = datosMaestrosDto.UrlCoberturasIntegral;
                            break;
                        case TipoProductoSalud.Medical:
                        case TipoProductoSalud.MedicalPack:
                            urlDoc = datosMaestrosDto.UrlCoberturasMedical;
                            break;
                        case TipoProductoSalud.Prestige:
                            urlDoc = datosMaestrosDto.UrlCoberturasPrestige;
                            break;
                        default:
                            break;
                    }
                    if (!string.IsNullOrEmpty(urlDoc))
                    {
                        IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                        // The file name includes the current local date as ddMMyyyy, so files
                        // opened on different days get different names.
                        await documentManager.OpenPdf(urlDoc, "Coberturas Seguro Salud_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Coberturas Seguro Salud");
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }

        }

        private bool CanExecuteVerCoberturasCommand()
        {
            return true;
        }
        #endregion

        #region SeleccionarPresupuesto
        private IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> _seleccionarPresupuestoCommand;
        public IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> SeleccionarPresupuestoCommand
        {
            get
            {
                return _seleccionarPresupuestoCommand ??
                       (_seleccionarPresupuestoCommand = new MvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel>(async (SimulacionSaludPresupuestoItemViewModel presupuesto) => await ExecuteSeleccionarPresupuestoCommand(presupuesto), (SimulacionSaludPresupuestoItemViewModel presupuesto) => CanExecuteSeleccionarPresupuestoCommand(presupuesto)));
            }
        }

        /// <summary>
        /// Only assigns the property, so the try/catch covers just the setter and its change
        /// notification.
        /// </summary>
        private async Task ExecuteSeleccionarPresupuestoCommand(SimulacionSaludPresupuestoItemViewModel presupuesto)
        {
            try
            {
                PresupuestoSeleccionado = presupuesto;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarPresupuestoCommand(SimulacionSaludPresupuestoItemViewModel presupuesto)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Filled once in Initialize from the master data's TextoInfoDatosSimulacion.
        /// </summary>
        public string DatosSimulacion
        {
            get { return _DatosSimulacion; }
            set { SetProperty(ref _DatosSimulacion, value); }
        }
        private string _DatosSimulacion;

        #region Guardar simulación
        private IMvxAsyncCommand _GuardarSimulacionCommand;
        public IMvxAsyncCommand GuardarSimulacionCommand
        {
            get
            {
                return _GuardarSimulacionCommand ??
                       (_GuardarSimulacionCommand = new MvxAsyncCommand(async () => await ExecuteGuardarSimulacionCommand(), () => CanExecuteGuardarSimulacionCommand()));
            }
        }
        /// <summary>
        /// Copies the current selection into the shared data and builds the save request.
        /// FechaEfecto, FormaPagoSeleccionada and each insured person's birth date are read with
        /// .Value, so a missing value throws InvalidOperationException, which goes to
        /// HandleTalvotixError. A rejected result leads to the error screen. Otherwise the
        /// confirmation screen opens with the same DatosSeguroSalud and Flat.
        /// </summary>
        private async Task ExecuteGuardarSimulacionCommand()
        {
            try
            {
                IsBusy = true;
                InputParameter.DatosSeguroSalud.PresupuestoSeleccionado = PresupuestoSeleccionado;
                GuardarProyectoSeguroSaludRequest request = new GuardarProyectoSeguroSaludRequest()
                {
                    FechaEfecto = InputParameter.DatosSeguroSalud.FechaEfecto.Value,
                    FormaDePago = InputParameter.DatosSeguroSalud.FormaPagoSeleccionada.Value,
                    Tomador = InputParameter.DatosSeguroSalud.Tomador,
                    Asegurados = MappingAsegurados(InputParameter.DatosSeguroSalud.Asegurados),
                    TipoProducto = PresupuestoSeleccionado.TipoProducto,
                };

                ISegurosSaludManager segurosSaludManager = Mvx.IoCProvider.Resolve<ISegurosSaludManager>();

                var result = await segurosSaludManager.GuardarProyecto(request);

                if (!result.Rejected)
                {
                    SimulacionSaludConfirmacionViewModelArgs parametro = new SimulacionSaludConfirmacionViewModelArgs()
                    {
                        DatosSeguroSalud = InputParameter?.DatosSeguroSalud,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<SimulacionSaludConfirmacionViewModel, SimulacionSaludConfirmacionViewModelArgs>(parametro);
                }
                else
                {
                    await _navigationService.Navigate<SimulacionSaludErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }

        }

        private bool CanExecuteGuardarSimulacionCommand()
        {
            return true;
        }

        /// <summary>
        /// Numbers the insured people from 1 in collection order, so three people get Orden 1, 2
        /// and 3. A null or empty collection returns an empty list, not null.
        /// </summary>
        private IEnumerable<AseguradoSeguroSalud> MappingAsegurados(System.Collections.ObjectModel.ObservableCollection<AseguradoSaludItemViewModel> asegurados)
        {
            List<AseguradoSeguroSalud> result = new List<AseguradoSeguroSalud>();
            if (asegurados != null && asegurados.Any())
            {
                short orden = 1;
                foreach (var asegurado in asegurados)
                {
                    AseguradoSeguroSalud aseguradoSeguroSalud = new AseguradoSeguroSalud()
                    {
                        DatosAdicionales = new DatosAdicionalesAseguradoSaludDto()
                        {
                            Apellidos = asegurado.Apellidos,
                            Nombre = asegurado.Nombre,
                            NumeroDocumento = asegurado.DocumentoIdentificacion,
                            Orden = orden,
                        },
                        FechaNacimiento = asegurado.FechaNacimiento.Value
                    };
                    orden++;
                    result.Add(aseguradoSeguroSalud);
                }
            }
            return result;
        }
        #endregion Guardar simulación

        #region Cancelar/Back
        /// <summary>
        /// Returns false, and does nothing else, when the user declines the dialog. After
        /// confirmation it asks for the health-insurance survey URL. A non-empty URL opens the
        /// survey screen under the current Title, and an empty one closes the wizard. If anything
        /// throws, the error is handled and the wizard is still closed. IsBusy is cleared in
        /// finally after the return value is produced.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("EstasSeguroCancelar"), GetLocalizedText("EstasSeguro"), GetLocalizedText("Salir"), GetLocalizedText("Cancelar")))
            {
                try
                {
                    IsBusy = true;
                    //*** Opinator ***
                    var opinatorUrl = await Mvx.IoCProvider.Resolve<ISegurosManager>().GetOpinator(TipoSeguro.SALUD);
                    if (!string.IsNullOrEmpty(opinatorUrl))
                    {
                        ContratacionesSeguroOpinatorViewModelArgs parametro = new ContratacionesSeguroOpinatorViewModelArgs()
                        {
                            Title = this.Title,
                            Url = opinatorUrl
                        };
                        return await _navigationService.Navigate<ContratacionesSeguroOpinatorViewModel, ContratacionesSeguroOpinatorViewModelArgs>(parametro);
                    }
                    else
                    {
                        return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex);
                    return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                }
                finally
                {
                    IsBusy = false;
                }
            }
            return false;
        }

        /// <summary>
        /// Back reuses the cancel flow, so it shows the same confirmation. The bool result is
        /// returned as a plain Task, so callers cannot read it.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return OnCancelRequested();
        }
        #endregion
    }
}
