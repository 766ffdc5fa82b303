/*
 * Shows a quote for a DECESOS insurance simulation built from the wizard arguments, and offers
 * three actions: go on to contracting, open the coverage PDF, or save the simulation. Initialize
 * fills the bound properties from InputParameter.DatosSeguroDecesos, then fetches coverages and
 * master data from an ISegurosDecesosManager resolved from the MvvmCross IoC container. Each
 * command is built on first access and cached. Each action sets a busy flag, does its work, and
 * clears the flag in finally, passing exceptions to HandleTalvotixError. Saving sends the same
 * input data to the manager and then navigates to a confirmation or an error screen. Cancel and
 * back share one flow that asks for confirmation, then opens a survey page or closes the wizard.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDecesosPresupuestoViewModel : BaseReturnableWizardViewModel<SimulacionDecesosPresupuestoViewModelArgs>
    {
        private string? _FechaEfecto;
        private AmountViewModel? _PrimerRecibo;
        private AmountViewModel? _TotalPoliza;
        private string? _FormaPago;
        private IEnumerable<string> _Coberturas;
        private IMvxAsyncCommand? _ContratarCommand;
        private IMvxAsyncCommand? _verCoberturasCommand;
        private string? _DatosSimulacion;
        private IMvxAsyncCommand? _GuardarSimulacionCommand;

        protected override bool IsNonReturnableCheckpoint { get => true; }

        public override bool UsarAspaParaCancelar { get => true; }

        /// <summary>
        /// Base initialization runs before the try so its failures are not routed through
        /// HandleTalvotixError here, and IsBusy is cleared in finally on every path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {

                // IsBusy is raised inside the try, so the finally clears it even when the title
                // lookup, a conversion or a manager call throws.
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                PrimerRecibo = new AmountViewModel(Convert.ToDouble(this.InputParameter?.DatosSeguroDecesos?.PrimerRecibo), "€");
                TotalPoliza = new AmountViewModel(Convert.ToDouble(this.InputParameter.DatosSeguroDecesos.TotalPoliza), "€");
                // Value on the nullable payment form throws InvalidOperationException when none
                // was selected; the catch below hands that to HandleTalvotixError, and the
                // properties set before it keep their values.
                FormaPago = this.InputParameter.DatosSeguroDecesos.FormaPagoSeleccionada.Value.ToString();
                // Formats the date as two-digit day, two-digit month and four-digit year separated
                // by slashes, with leading zeros on the day and month.
                FechaEfecto = this.InputParameter?.DatosSeguroDecesos?.FechaEfecto.Value.ToString("dd/MM/yyyy");

                ISegurosDecesosManager seguroDecesosManager = Mvx.IoCProvider.Resolve<ISegurosDecesosManager>();
                // Coverages and master data are awaited one after the other. If the coverage call
                // throws, DatosSimulacion is never set.
                var coberturasResponse = await seguroDecesosManager.ObtenerCoberturasSeguroDecesos();
                this.Coberturas = coberturasResponse?.Coberturas.ToList();
                var data = await seguroDecesosManager.GetDatosMaestros();
                DatosSimulacion = data.TextoDetallePresupuestoSimulacionSeguroDecesos;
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

        public string FechaEfecto
        {
            get { return _FechaEfecto; }
            set { SetProperty(ref _FechaEfecto, value); }
        }


        public AmountViewModel PrimerRecibo
        {
            get { return _PrimerRecibo; }
            set { SetProperty(ref _PrimerRecibo, value); }
        }

        public AmountViewModel TotalPoliza
        {
            get { return _TotalPoliza; }
            set { SetProperty(ref _TotalPoliza, value); }
        }

        public string FormaPago
        {
            get { return _FormaPago; }
            set { SetProperty(ref _FormaPago, value); }
        }

        public IEnumerable<string> Coberturas
        {
            get { return _Coberturas; }
            set { SetProperty(ref _Coberturas, value); }
        }

        public IMvxAsyncCommand ContratarCommand
        {
            get
            {
                // The ?? assignment creates the command once, so every binding gets the same
                // instance. Its CanExecute delegate always returns true.
                return _ContratarCommand ?? (_ContratarCommand = new MvxAsyncCommand(async () =>
                {

                    await ExecuteContratarCommand();
                }, () =>
                {
                    return CanExecuteContratarCommand();
                }));
            }
        }

        private async Task ExecuteContratarCommand()
        {
            try
            {
                IsBusy = true;


                // Passes the insurance data and Flat through unchanged, so the contracting screen
                // works on the same object this screen displays.
                ContratacionDecesosViewModelArgs contratarProyectoSeguroDecesosVMArgs = new ContratacionDecesosViewModelArgs()
                {
                    DatosSeguroDecesos = InputParameter?.DatosSeguroDecesos,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ContratacionDecesosViewModel, ContratacionDecesosViewModelArgs>(contratarProyectoSeguroDecesosVMArgs);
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

        public IMvxAsyncCommand VerCoberturasCommand
        {
            get
            {
                return _verCoberturasCommand ?? (_verCoberturasCommand = new MvxAsyncCommand(async () =>
                {

                    await ExecuteVerCoberturasCommand();
                }, () =>
                {
                    return CanExecuteVerCoberturasCommand();
                }));
            }
        }

        private async Task ExecuteVerCoberturasCommand()
        {
            try
            {
                // Uses IsBusyDocumento instead of IsBusy, so the document load has its own busy
                // indicator.
                IsBusyDocumento = true;
                ISegurosDecesosManager seguroDecesosManager = Mvx.IoCProvider.Resolve<ISegurosDecesosManager>();
                // Master data is fetched again on each tap rather than reused from Initialize.
                var datos = await seguroDecesosManager.GetDatosMaestros();

                // When the master data or its URL is null, nothing opens and no error is reported.
                if (datos != null && datos.UrlDocumentoCoberturasSeguroDecesos != null)
                {
                    // The file name includes the current day in ddMMyyyy form, so documents opened
                    // on different days get different names.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(datos.UrlDocumentoCoberturasSeguroDecesos,
                                                                              "Coberturas Seguro Decesos_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf",
                                                                              "Coberturas Seguro Decesos");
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

        public string DatosSimulacion
        {
            get { return _DatosSimulacion; }
            set { SetProperty(ref _DatosSimulacion, value); }
        }

        public IMvxAsyncCommand GuardarSimulacionCommand
        {
            get
            {
                return _GuardarSimulacionCommand ?? (_GuardarSimulacionCommand = new MvxAsyncCommand(async () =>
                {

                    await ExecuteGuardarSimulacionCommand();
                }, () =>
                {
                    return CanExecuteGuardarSimulacionCommand();
                }));
            }
        }

        private async Task ExecuteGuardarSimulacionCommand()
        {
            // The outer try exists only so that the finally resets IsBusy. All errors are handled
            // by the inner catches.
            try
            {
                try
                {
                    IsBusy = true;
                    // The Value reads throw when the date or payment form is unset. That exception
                    // goes to the inner catch, and no request is sent.
                    GuardarProyectoSeguroDecesosRequest request = new GuardarProyectoSeguroDecesosRequest()
                    {
                        FechaEfecto = InputParameter.DatosSeguroDecesos.FechaEfecto.Value,
                        FormaDePago = InputParameter.DatosSeguroDecesos.FormaPagoSeleccionada.Value,
                        Tomador = InputParameter.DatosSeguroDecesos.Tomador,
                        Asegurados = MappingAsegurados(InputParameter.DatosSeguroDecesos.Asegurados)
                    };

                    var response = await Mvx.IoCProvider.Resolve<ISegurosDecesosManager>().GuardarProyectoSeguroDecesos(request);

                    // A response that is not rejected leads to the confirmation screen with the
                    // same data. A rejected one leads to the error screen, which takes no
                    // arguments.
                    if (!response.Rejected)
                    {
                        // Navigation failures are caught here, so they are reported once and do
                        // not also reach the outer catch.
                        try
                        {
                            SimulacionDecesosConfirmacionViewModelArgs simulacionDecesosConfirmacionViewModelArgs = new SimulacionDecesosConfirmacionViewModelArgs()
                            {
                                DatosSeguroDecesos = InputParameter?.DatosSeguroDecesos,
                                Flat = InputParameter?.Flat
                            };

                            await _navigationService.Navigate<SimulacionDecesosConfirmacionViewModel, SimulacionDecesosConfirmacionViewModelArgs>(simulacionDecesosConfirmacionViewModelArgs);
                        }
                        catch (Exception ex)
                        {

                            await HandleTalvotixError(ex);
                        }

                    }
                    else
                    {
                        await _navigationService.Navigate<SimulacionDecesosErrorViewModel>();
                    }

                }
                catch (Exception ex)
                {

                    await HandleTalvotixError(ex);
                }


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
        /// Converts the wizard's insured items into contract objects in collection order. A null or
        /// empty collection yields an empty list, never null.
        /// </summary>
        private IEnumerable<AseguradoDecesos> MappingAsegurados(System.Collections.ObjectModel.ObservableCollection<AseguradoDecesosItemViewModel>? asegurados)
        {
            List<AseguradoDecesos> result = new List<AseguradoDecesos>();

            if (asegurados != null && asegurados.Any())
            {
                // Orden numbers the insured from 1. For example, three items get Orden 1, 2 and 3,
                // matching their position in the collection.
                short orden = 1;
                foreach (var aseguradoItem in asegurados)
                {
                    AseguradoDecesos asegurado = new AseguradoDecesos()
                    {
                        DatosAdicionales = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.DatosAdicionalesAsegurado
                        {
                            Apellidos = aseguradoItem.Apellidos,
                            Nombre = aseguradoItem.Nombre,
                            NumeroDocumento = aseguradoItem.DocumentoIdentificacion,
                            Orden = orden
                        },
                        FechaNacimiento = aseguradoItem.FechaNacimiento.Value
                    };
                    orden++;
                    result.Add(asegurado);

                }
            }

            return result;
        }



        /// <summary>
        /// A declined dialog returns false at once without touching IsBusy. After confirmation, a
        /// non-empty URL from GetOpinator opens the survey page titled like this screen, and the
        /// navigation result is returned. An empty URL closes the wizard through the presentation
        /// hint.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var confirmacion = await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("EstasSeguroCancelar"),
                 GetLocalizedText("EstasSeguro"),
                 GetLocalizedText("Salir"),
                 GetLocalizedText("Cancelar"), null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco);

            if (confirmacion)
            {
                try
                {
                    IsBusy = true;

                    string opinatorurl = await Mvx.IoCProvider.Resolve<ISegurosManager>().GetOpinator(Models.TipoSeguro.DECESOS);

                    if (!string.IsNullOrEmpty(opinatorurl))
                    {

                        ContratacionesSeguroOpinatorViewModelArgs contratacionesSemguroOpinatorViewModelArgs = new ContratacionesSeguroOpinatorViewModelArgs()
                        {
                            Title = Title,
                            Url = opinatorurl,
                        };

                        return await _navigationService.Navigate<ContratacionesSeguroOpinatorViewModel, ContratacionesSeguroOpinatorViewModelArgs>(contratacionesSemguroOpinatorViewModelArgs);
                    }
                    else
                    {
                        return await _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
                    }
                }
                catch (Exception ex)
                {

                    await HandleTalvotixError(ex);
                    // Even after an error has been reported, the wizard is still closed, so a
                    // confirmed cancel always leaves the flow.
                    return await _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
                }
                finally
                {
                    IsBusy = false;
                }
            }

            return false;
        }

        /// <summary>
        /// Returning the Task&lt;bool&gt; as a plain Task drops the result, so back and cancel
        /// behave the same from the user's side.
        /// </summary>
        public override Task OnBackNavigation()
        {
            // No hay paso anterior
            return OnCancelRequested();
        }
    }
}
