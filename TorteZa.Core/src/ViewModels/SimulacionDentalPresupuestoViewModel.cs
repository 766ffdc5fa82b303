/*
 * Shows a dental insurance quote built from the data passed in, and offers three actions on it: go
 * on to contracting, open the coverage PDF, or save the quote. Initialize formats the
 * first-receipt amount, policy total, payment method and effect date from
 * InputParameter.DatosSeguroDental, then asks ISegurosDentalManager for the coverage list and the
 * master-data simulation text. Each command sets a busy flag, calls the manager or the navigation
 * service, and hands any exception to HandleTalvotixError. Cancelling and going back share one
 * path: a confirmation dialog, then either ContratacionesSeguroOpinatorViewModel when GetOpinator
 * returns a URL, or closing the wizard.
 */
using TorteZa.Core.JaltatixManagers.Seguros.Dental;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDentalPresupuestoViewModel : BaseReturnableWizardViewModel<SimulacionDentalPresupuestoViewModelArgs>
    {
        #region BaseViewModel Members

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public SimulacionDentalPresupuestoViewModel()
        {
        }


        /// <summary>
        /// Any exception here, including from the master-data calls, goes to HandleTalvotixError
        /// with true as the second argument, where the command handlers pass false.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization runs outside the try, so an exception thrown there is not
            // caught by this method's handler.
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Both amounts are converted to double and shown with a euro sign. Only this line
                // reads InputParameter and DatosSeguroDental through ?., so if either is null the
                // next line throws and the catch below handles it.
                PrimerRecibo = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroDental?.PrimerRecibo), "€");
                TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter.DatosSeguroDental.TotalPoliza), "€");
                // The localized "FormaPago" text is a format string, and the selected payment
                // method's ToString result fills its placeholder; .Value throws if no payment
                // method has been selected.
                FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter.DatosSeguroDental.FormaPagoSeleccionada.Value.ToString());
                // Formats the date as two-digit day and month with a four-digit year, separated by
                // slashes; .Value throws if FechaEfecto has no value.
                FechaEfecto = InputParameter?.DatosSeguroDental.FechaEfecto.Value.ToString("dd/MM/yyyy");

                var segurosDentalManager = Mvx.IoCProvider.Resolve<ISegurosDentalManager>();
                // A null response leaves Coberturas null rather than empty, so the bound list
                // shows nothing.
                var coberturasResponse = await segurosDentalManager.ObtenerCoberturasSeguroDental();
                Coberturas = coberturasResponse?.Coberturas;

                // Master data is fetched separately from the coverage list; a null result throws
                // on the next line and ends up in the catch.
                var datosMaestros = await segurosDentalManager.ObtenerDatosMaestros();
                DatosSimulacion = datosMaestros.TextoInfoDatosSimulacion;
            }
            catch (Exception ex)
            {
                // Initialize is the only caller in this class that passes true as the second
                // argument; every command handler passes false.
                await HandleTalvotixError(ex, true, "Client Operation", "",
                       -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                // Runs on both success and failure, so the busy indicator is always cleared when
                // Initialize finishes.
                IsBusy = false;
            }
        }

        private string _FechaEfecto;

        public string FechaEfecto
        {
            get { return _FechaEfecto; }
            set { SetProperty(ref _FechaEfecto, value); }
        }

        private AmountViewModel _PrimerRecibo;

        public AmountViewModel PrimerRecibo
        {
            get { return _PrimerRecibo; }
            set { SetProperty(ref _PrimerRecibo, value); }
        }

        private AmountViewModel _TotalPoliza;

        public AmountViewModel TotalPoliza
        {
            get { return _TotalPoliza; }
            set { SetProperty(ref _TotalPoliza, value); }
        }


        private string _FormaPago;

        public string FormaPago
        {
            get { return _FormaPago; }
            set { SetProperty(ref _FormaPago, value); }
        }

        private IEnumerable<string> _Coberturas;

        public IEnumerable<string> Coberturas
        {
            get { return _Coberturas; }
            set { SetProperty(ref _Coberturas, value); }
        }

        private IMvxAsyncCommand _ContratarCommand;

        /// <summary>
        /// The command is created on first access and the same instance is returned afterwards.
        /// </summary>
        public IMvxAsyncCommand ContratarCommand => _ContratarCommand ?? (_ContratarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteContratarCommand();
        }, () =>
        {
            return CanExecuteContratarCommand();
        }));

        private async Task ExecuteContratarCommand()
        {
            try
            {
                IsBusy = true;

                // Forwards the same DatosSeguroDental and Flat received by this screen to the
                // relevant-information screen, unchanged.
                var args = new ContratacionDentalInformacionRelevanteViewModelArgs()
                {
                    DatosSeguroDental = InputParameter?.DatosSeguroDental,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<ContratacionDentalInformacionRelevanteViewModel, ContratacionDentalInformacionRelevanteViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",
                     -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The command is always enabled.
        /// </summary>
        private bool CanExecuteContratarCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _verCoberturasCommand;

        public IMvxAsyncCommand VerCoberturasCommand => _verCoberturasCommand ?? (_verCoberturasCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVerCoberturasCommand();
        }, () =>
        {
            return CanExecuteVerCoberturasCommand();
        }));

        private async Task ExecuteVerCoberturasCommand()
        {
            try
            {
                // Uses IsBusyDocumento instead of IsBusy, so opening the document leaves the
                // general busy state untouched.
                IsBusyDocumento = true;

                var segurosDentalManager = Mvx.IoCProvider.Resolve<ISegurosDentalManager>();
                // Master data is requested again on every tap rather than reusing the result
                // loaded in Initialize.
                var datosMaestros = await segurosDentalManager.ObtenerDatosMaestros();

                // With no master data or no document URL the method just returns; the finally
                // block still clears IsBusyDocumento and the user sees no message.
                if (datosMaestros == null || datosMaestros.UrlDocumentoCoberturasDental == null) return;
                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The file name ends with the current date as eight digits (day, month, year),
                // followed by ".pdf"; the last argument is the title shown for the document.
                await documentManager.OpenPdf(
                    datosMaestros.UrlDocumentoCoberturasDental,
                    $"Coberturas Seguro Dental_{DateTime.Now.ToString("ddMMyyyy")}.pdf",
                    "Coberturas Seguro Dental"
                );
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",
                     -1, "https://www.bank.example/forms/informacion");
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

        private string _DatosSimulacion;

        public string DatosSimulacion
        {
            get { return _DatosSimulacion; }
            set { SetProperty(ref _DatosSimulacion, value); }
        }

        private IMvxAsyncCommand _GuardarSimulacionCommand;

        public IMvxAsyncCommand GuardarSimulacionCommand => _GuardarSimulacionCommand ?? (_GuardarSimulacionCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteGuardarSimulacionCommand();
        }, () =>
        {
            return CanExecuteGuardarSimulacionCommand();
        }));

        private async Task ExecuteGuardarSimulacionCommand()
        {
            try
            {
                IsBusy = true;

                // Every .Value here throws if the date or payment method is missing, and that
                // exception is handled by the catch below.
                var request = new GuardarProyectoSeguroDentalRequest
                {
                    FechaEfecto = InputParameter.DatosSeguroDental.FechaEfecto.Value,
                    FormaDePago = InputParameter.DatosSeguroDental.FormaPagoSeleccionada.Value,
                    Tomador = InputParameter.DatosSeguroDental.Tomador,
                    Asegurados = MappingAsegurados(InputParameter.DatosSeguroDental.Asegurados)
                };

                var response = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().GuardarProyectoSeguroDental(request);

                // The Rejected flag alone decides the next screen: the confirmation screen
                // receives the same input data, while the error screen receives no arguments.
                if (!response.Rejected)
                {
                    var args = new SimulacionDentalConfirmacionViewModelArgs
                    {
                        DatosSeguroDental = InputParameter?.DatosSeguroDental,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<SimulacionDentalConfirmacionViewModel, SimulacionDentalConfirmacionViewModelArgs>(args);
                }
                else
                {
                    await _navigationService.Navigate<SimulacionDentalErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",
                    -1, "https://www.bank.example/forms/informacion");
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
        /// Converts the insured-person items into the contract type, numbering them in collection
        /// order; a null or empty collection yields an empty list.
        /// </summary>
        private IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.AseguradoDental> MappingAsegurados(System.Collections.ObjectModel.ObservableCollection<AseguradoDentalItemViewModel> asegurados)
        {
            List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.AseguradoDental> listadoMapper = new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.AseguradoDental>();
            if (asegurados != null && asegurados.Any())
            {
                // Order numbers start at 1, so three insured people get orders 1, 2 and 3.
                short numOrden = 1;
                foreach (var aseguradosView in asegurados)
                {
                    // FechaNacimiento.Value throws for an insured person without a birth date,
                    // which aborts the whole save through the caller's catch.
                    var aseguradosMapping = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.AseguradoDental
                    {
                        DatosAdicionales = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion.DatosAdicionalesAseguradoDentalDto
                        {
                            Apellidos = aseguradosView.Apellidos,
                            Nombre = aseguradosView.Nombre,
                            NumeroDocumento = aseguradosView.DocumentoIdentificacion,
                            Orden = numOrden
                        },
                        FechaNacimiento = aseguradosView.FechaNacimiento.Value,
                    };

                    numOrden = (short)(numOrden + 1);
                    listadoMapper.Add(aseguradosMapping);
                }
            }

            return listadoMapper;
        }

        /// <summary>
        /// Returns false when the user declines the dialog; otherwise it returns the result of
        /// whichever navigation or presentation change follows.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            if (await NavigationServiceExtension.ShowConfirmationDialogAsync(_navigationService,
                GetLocalizedText("EstasSeguroCancelar"), GetLocalizedText("EstasSeguro"),
                GetLocalizedText("Salir"),
                GetLocalizedText("Cancelar")))
            {
                try
                {
                    IsBusy = true;

                    //Obtenemos la URL del opinator de Seguros Dental
                    var segurosManager = Mvx.IoCProvider.Resolve<ISegurosManager>();
                    // An empty or null result means there is no URL to show, so the wizard is
                    // closed instead.
                    var result = await segurosManager.GetOpinator(TorteZa.Core.Models.TipoSeguro.Dental);
                    if (!string.IsNullOrEmpty(result))
                    {
                        var args = new ContratacionesSeguroOpinatorViewModelArgs()
                        {
                            Title = Title,
                            Url = result
                        };

                        // The survey screen reuses this screen's title.
                        return await _navigationService.Navigate<ContratacionesSeguroOpinatorViewModel, ContratacionesSeguroOpinatorViewModelArgs>(args);
                    }
                    else
                    {
                        return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false, "Client Operation", "",
                           -1, "https://www.bank.example/forms/informacion");

                    // Even after an error is reported, the wizard is still closed, so a confirmed
                    // cancel always leaves the flow.
                    return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                }
                finally
                {
                    IsBusy = false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Back navigation goes through the same confirmation and exit path as cancelling, and its
        /// boolean result is discarded.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await OnCancelRequested();
        }
        #endregion
    }

}
