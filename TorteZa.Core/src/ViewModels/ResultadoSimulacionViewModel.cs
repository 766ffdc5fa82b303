/*
 * Shows the loan simulation chosen earlier in a wizard and walks the user through the pre-contract
 * documents before contracting. Initialize copies the wizard arguments into bindable properties
 * and asks the loans manager to generate the pre-contract for the simulation id. Each document
 * command checks storage-write permission, downloads its document, opens it in the embedded PDF
 * viewer and only then sets a "read" flag. Those flags decide when
 * AceptarInformacionDispuestaCommand can run, and the acceptance flag it toggles decides when
 * ContratarCommand can run. ContratarCommand registers the pre-contract as read, records analytics
 * and moves to the signing screen. Cancelling asks for confirmation, closes the wizard and may
 * open a web page.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Prestamos;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard input: the requested amount, the term in months and the selected simulation.
    /// Simulacion can only be set from within the same assembly.
    /// </summary>
    public class ResultadoSimulacionViewModelArgs : BaseViewModelArgs
    {
        public AmountViewModel CantidadSolicitada { get; set; }
        public int Plazo { get; set; }
        public ResultadoSimulacionItemViewModel Simulacion { get; internal set; }
    }


    public class ResultadoSimulacionViewModel : BaseReturnableWizardViewModel<ResultadoSimulacionViewModelArgs>
    {
        private readonly IPrestamosIberManager _prestamosManager;

        /// <summary>
        /// Built in Initialize from the incoming Flat values with a fixed "dashboard" origin. It is
        /// read by RegistrarInicioContratacionFlat and passed on to the signing screen.
        /// </summary>
        private PropiedadesFlat _flatContratarPrestamo;
        private ResultadoSimulacionItemViewModel resultadoSimulacion;
        private AmountViewModel cantidad;
        private string plazos;
        private string _indicationsToSelectSimulation;
        private AmountViewModel _importe;
		private int _plazo;
        private string _prestamoStr;
        private double _tipoInteres;
        private double _TAE;
        private AmountViewModel _cuotaMensual;
        private string _comisionApertura;
        private string _formaPago;
        private double _interesDemora;
        private string _cuentaAsociada;
        private string _Seguro = string.Empty;
        private string seguroComplementarioStr;
        private string seguroComplementarioDetalleStr;
        private bool _esConSeguro;
        private IMvxAsyncCommand _leerDocumentoPrecontractualPrestamoCommand;
        private bool _PrecontractualPrestamoLeido;
        private IMvxAsyncCommand _leerDocumentoPreContractualSeguroCommand;
        private bool _precontractualSeguroLeido;
        private IMvxAsyncCommand _leerBorradorContratoCommand;
        private bool _borradorContratoLeido;
        private IMvxAsyncCommand _aceptarInformacionDispuestaCommand;
        private bool _InformacionDispuestaAceptadas;
        private IMvxCommand _contratarCommand;
        /// <summary>
        /// Starts null. ShouldShowOpinatorWebPage fills it and ShowOpinatorWebPage reads it, so the
        /// two must run in that order.
        /// </summary>
        string urlOpinator = null;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public ResultadoSimulacionViewModel(IPrestamosIberManager prestamosManager)
        {
            _prestamosManager = prestamosManager;
        }

        /// <summary>
        /// Any exception thrown here is first recorded as a simulation error for analytics and then
        /// passed to HandleTalvotixError. The finally block clears the document busy flag whatever
        /// the outcome.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusyDocumento = true;
                Title = GetLocalizedText("Title");
                // InputParameter is null-checked here, but the lines below dereference it
                // directly, so a null argument ends up in the catch block.
                _flatContratarPrestamo = new PropiedadesFlat
                {
                    ProcessOrigin = "dashboard",
                    ProductName = InputParameter?.Flat.ProductName,
                    ProcessQuantity = InputParameter?.Flat.ProcessQuantity
                };
                Cantidad = InputParameter.CantidadSolicitada;
                // A term of 24 becomes "24 meses".
                Plazos = $"{InputParameter.Plazo} meses";
                ResultadoSimulacion = InputParameter.Simulacion;
                // PrestamoStr, EsConSeguro and _Seguro all come from the same IsConSeguro flag, so
                // they always agree.
                PrestamoStr = InputParameter.Simulacion.IsConSeguro ? GetLocalizedText("PrestamoConSeguro") : GetLocalizedText("PrestamoSinSeguro");
                EsConSeguro = InputParameter.Simulacion.IsConSeguro;
                _Seguro = InputParameter.Simulacion.IsConSeguro ? "con seguro" : "sin seguro";

                // The summary fields are filled before the pre-contract is generated, so they are
                // already shown even if GenerarPrecontrato throws.
                RellenarDatosPrestamo(InputParameter?.Simulacion);
                await _prestamosManager.GenerarPrecontrato(ResultadoSimulacion.Datos.IdSimulacion, InputParameter.Simulacion.IsConSeguro);
            }
            catch (Exception err)
            {
                RegistrarErrorSimulacion(err);
                await HandleTalvotixError(err); 
            }
            finally { IsBusyDocumento = false; }
        }

        /// <summary>
        /// Copies the simulation figures into the bindable properties. Importe comes from
        /// InputParameter.CantidadSolicitada rather than from simulacion, and the currency is fixed
        /// to "€". The insurance strings are read from InputParameter.Simulacion and set only when
        /// insurance is included; otherwise they keep their previous value, which is null on first
        /// use.
        /// </summary>
        private void RellenarDatosPrestamo(ResultadoSimulacionItemViewModel simulacion)
        {
            Importe = InputParameter.CantidadSolicitada;
            Plazo = simulacion.Meses;
            TipoInteres = Convert.ToDouble(simulacion.Datos.TipoInteres);
            TAE = simulacion.TAE;
            CuotaMensual = new AmountViewModel(simulacion.CuotaMensual, "€");
            // For example, a fee of 0 shows the localized "Exento" text, while a fee of 150 shows
            // AmountViewModel(150, "€").ToString().
            ComisionApertura = simulacion.ComisionApertura > 0 ? new AmountViewModel(Convert.ToDouble(simulacion.ComisionApertura), "€").ToString() : GetLocalizedText("Exento");
            FormaPago = GetLocalizedText("CuotaFija");
            InteresDemora = Convert.ToDouble(simulacion.TipoInteresDemora);
            CuentaAsociada = simulacion.Datos.CuentaIbanAsociada;
            if (simulacion.IsConSeguro)
            {
                SeguroComplementarioStr = InputParameter.Simulacion.SeguroComplementarioStr;
                SeguroComplementarioDetalleStr = InputParameter.Simulacion.SeguroComplementarioDetalleStr;
            }

        }


        public ResultadoSimulacionItemViewModel ResultadoSimulacion
        {
            get => resultadoSimulacion;
            set => SetProperty(ref resultadoSimulacion, value);
        }


        public AmountViewModel Cantidad
        {
            get => cantidad;
            set => SetProperty(ref cantidad, value);
        }
        public string Plazos
        {
            get => plazos;
            set => SetProperty(ref plazos, value);
        }
        public string IndicationsToSelectSimulation
        {
            get => _indicationsToSelectSimulation;
            set { SetProperty(ref _indicationsToSelectSimulation, value); ; }
        }


        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public int Plazo
        {
            get => _plazo;
            // PlazoStr has no backing field and is derived from Plazo, so its change is raised
            // here by hand. TipoInteres, TAE and InteresDemora do the same for their string forms.
            set { SetProperty(ref _plazo, value); RaisePropertyChanged(nameof(PlazoStr)); }
        }

        public string PlazoStr
        {
            // A term of 24 becomes "24 " followed by the localized "Meses" text.
            get => Plazo.ToString() + " " + GetLocalizedText("Meses");
        }

        public string PrestamoStr
        {
            get => _prestamoStr;
            set => SetProperty(ref _prestamoStr, value);
        }


        public double TipoInteres
        {
            get => _tipoInteres;
            set { SetProperty(ref _tipoInteres, value); RaisePropertyChanged(nameof(TipoInteresStr));}
        }

        public string TipoInteresStr
        {
            // double.ToString() uses the current culture, so 7.5 shows as "7.5%" or "7,5%"
            // depending on that culture.
            get => TipoInteres.ToString() + "%";
        }

        public double TAE
        {
            get => _TAE;
            set { SetProperty(ref _TAE, value); RaisePropertyChanged(nameof(TAEStr)); }
        }

        public string TAEStr
        {
            get => TAE.ToString() + "%";
        }


        public AmountViewModel CuotaMensual
        {
            get => _cuotaMensual;
            set => SetProperty(ref _cuotaMensual, value);
        }
        public string ComisionApertura
        {
            get => _comisionApertura;
            set => SetProperty(ref _comisionApertura, value);
        }
        public string FormaPago
        {
            get => _formaPago;
            set => SetProperty(ref _formaPago, value);
        }
        public double InteresDemora
        {
            get => _interesDemora;
            set { SetProperty(ref _interesDemora, value); RaisePropertyChanged(nameof(InteresDemoraStr)); }
        }

        public string InteresDemoraStr
        {
            // Reads the field directly, which gives the same value as the InteresDemora getter.
            get => _interesDemora.ToString() + "%";
        }
        public string CuentaAsociada
        {
            get => _cuentaAsociada;
            set => SetProperty(ref _cuentaAsociada, value);
        }

        public string SeguroComplementarioStr
        {
            get => seguroComplementarioStr;
            set => SetProperty(ref seguroComplementarioStr, value);
        }
        public string SeguroComplementarioDetalleStr
        {
            get => seguroComplementarioDetalleStr;
            set => SetProperty(ref seguroComplementarioDetalleStr, value);
        }

        public bool EsConSeguro
        {
            get => _esConSeguro;
            set => SetProperty(ref _esConSeguro, value);
        }

        public string PreContractualPrestamoStr
        {
            // The label shown for the document is the localized name with ".pdf" appended.
            get => GetLocalizedText("PrecontractualPrestamo") + ".pdf";
        }

        /// <summary>
        /// The command is created once, on first access, and its can-execute check always returns
        /// true.
        /// </summary>
        public IMvxAsyncCommand LeerDocumentoPreContractualPrestamoCommand => _leerDocumentoPrecontractualPrestamoCommand ??
            (_leerDocumentoPrecontractualPrestamoCommand = new MvxAsyncCommand(async () => await ExecuteLeerDocumentoPreContractualPrestamoCommand(), () => CanExecuteLeerDocumentoPreContractualPrestamoCommand()));


        /// <summary>
        /// PrecontractualPrestamoLeido is set only when MostrarPrecontrato finishes without
        /// throwing. A permission or download failure leaves the flag as it was and goes to
        /// HandleTalvotixError with false.
        /// </summary>
        private async Task ExecuteLeerDocumentoPreContractualPrestamoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                await MostrarPrecontrato();
                PrecontractualPrestamoLeido = true;
            }
            catch (Exception err) { await HandleTalvotixError(err, false); }
            finally { IsBusyDocumento = false; }
        }

        private bool CanExecuteLeerDocumentoPreContractualPrestamoCommand()
        {
            return true;
        }

        public bool PrecontractualPrestamoLeido
        {
            get => _PrecontractualPrestamoLeido;
            // The acceptance command's can-execute depends on this flag, so the UI is told to
            // re-query it. Reading the property here also creates that command if it does not
            // exist yet.
            set { SetProperty(ref _PrecontractualPrestamoLeido, value); AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged(); }
        }

        public async Task MostrarPrecontrato()
        {
            // On Android a missing permission throws, so the caller does not mark the document as
            // read. On other platforms permission is requested once and a refusal throws.
            if (App.IsAndroid())
            {
                var hasPermissions = Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions();
                if (!hasPermissions)
                    throw new Exception("Permiso de escritura requerido");
            }
            else
            {
                // Permission is checked first and requested only if it is not granted. The status
                // is then checked again, so a refusal throws.
                var status = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                if (status != PermissionStatus.Granted)
                {
                    status = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                }
                if (status != PermissionStatus.Granted)
                {
                    throw new Exception("Permiso de escritura requerido");
                }
            }
            // Whatever DescargarPrecontrato returns is passed straight to the PDF viewer as its
            // Url, together with this screen's Title.
            var documento = await _prestamosManager.DescargarPrecontrato(ResultadoSimulacion.Datos.IdSimulacion);
            var args = new EmbedPdfWebViewModelArgs
            {
                Title = Title,
                Url = documento
            };
            await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(args);
        }


        public string PreContractualSeguroStr
        {
            get => GetLocalizedText("PrecontractualSeguro") + ".pdf";
        }

        public IMvxAsyncCommand LeerDocumentoPreContractualSeguroCommand => _leerDocumentoPreContractualSeguroCommand ??
            (_leerDocumentoPreContractualSeguroCommand = new MvxAsyncCommand(async () => await ExecuteLeerDocumentoPreContractualSeguroCommand(), () => CanExecuteLeerDocumentoPreContractualSeguroCommand()));


        private async Task ExecuteLeerDocumentoPreContractualSeguroCommand()
        {
            try
            {
                IsBusyDocumento = true;
                await MostrarPrecontratoSeguro();
                PrecontractualSeguroLeido = true;
            }
            catch (Exception err) { await HandleTalvotixError(err, false); }
            finally { IsBusyDocumento = false; }
        }

        private bool CanExecuteLeerDocumentoPreContractualSeguroCommand()
        {
            return true;
        }

        public bool PrecontractualSeguroLeido
        {
            get => _precontractualSeguroLeido;
            set { SetProperty(ref _precontractualSeguroLeido, value); AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged(); }
        }

        /// <summary>
        /// Works the same way as MostrarPrecontrato, but downloads through
        /// DescargarPrecontratoSeguro.
        /// </summary>
        public async Task MostrarPrecontratoSeguro()
        {
            if (App.IsAndroid())
            {
                var hasPermissions = Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions();
                if (!hasPermissions)
                    throw new Exception("Permiso de escritura requerido");
            }
            else
            {
                var status = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                if (status != PermissionStatus.Granted)
                {
                    status = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                }
                if (status != PermissionStatus.Granted)
                {
                    throw new Exception("Permiso de escritura requerido");
                }
            }
            var documento = await _prestamosManager.DescargarPrecontratoSeguro(ResultadoSimulacion.Datos.IdSimulacion);
            var args = new EmbedPdfWebViewModelArgs
            {
                Title = Title,
                Url = documento
            };
            await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(args);
        }

        public string BorradorContratoStr
        {
            get => GetLocalizedText("BorradorContrato") + ".pdf";
        }


        public IMvxAsyncCommand LeerBorradorContratoCommand => _leerBorradorContratoCommand ??
            (_leerBorradorContratoCommand = new MvxAsyncCommand(async () => await ExecuteLeerBorradorContratoCommand(), () => CanExecuteLeerBorradorContratoCommand()));


        private async Task ExecuteLeerBorradorContratoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                await MostrarBorradorContrato();
                BorradorContratoLeido = true;
            }
            catch (Exception err) { await HandleTalvotixError(err, false); }
            finally { IsBusyDocumento = false; }
        }

        private bool CanExecuteLeerBorradorContratoCommand()
        {
            return true;
        }

        public bool BorradorContratoLeido
        {
            get => _borradorContratoLeido;
            set { SetProperty(ref _borradorContratoLeido, value);
                AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same permission flow as the other document methods; the download goes through
        /// DescargarBorradorSeguro.
        /// </summary>
        public async Task MostrarBorradorContrato()
        {
            if (App.IsAndroid())
            {
                var hasPermissions = Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions();
                if (!hasPermissions)
                    throw new Exception("Permiso de escritura requerido");
            }
            else
            {
                var status = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                if (status != PermissionStatus.Granted)
                {
                    status = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                }
                if (status != PermissionStatus.Granted)
                {
                    throw new Exception("Permiso de escritura requerido");
                }
            }
            var documento = await _prestamosManager.DescargarBorradorSeguro(ResultadoSimulacion.Datos.IdSimulacion);
            var args = new EmbedPdfWebViewModelArgs
            {
                Title = Title,
                Url = documento
            };
            await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(args);
        }



        public IMvxAsyncCommand AceptarInformacionDispuestaCommand => _aceptarInformacionDispuestaCommand ??
            (_aceptarInformacionDispuestaCommand = new MvxAsyncCommand(async () => await ExecuteAceptarInformacionDispuestaCommand(), () => CanExecuteAceptarInformacionDispuestaCommand()));


        /// <summary>
        /// Toggles the flag, so a second tap withdraws the acceptance. The flag's setter refreshes
        /// both commands.
        /// </summary>
        private async Task ExecuteAceptarInformacionDispuestaCommand()
        {
            try
            {
                InformacionDispuestaAceptadas = !InformacionDispuestaAceptadas;
            }
            catch (Exception err) { await HandleTalvotixError(err, false); }
        }

        /// <summary>
        /// With insurance, all three documents must have been opened successfully. Without
        /// insurance, only the loan pre-contract is needed. For example, when EsConSeguro is false
        /// and only the loan document has been read, this returns true.
        /// </summary>
        private bool CanExecuteAceptarInformacionDispuestaCommand()
        {
            if (EsConSeguro)
            {
                return PrecontractualPrestamoLeido && PrecontractualSeguroLeido && BorradorContratoLeido;
            }
            else
            {
                return PrecontractualPrestamoLeido;
            } 
        }

        public bool InformacionDispuestaAceptadas
        {
            get => _InformacionDispuestaAceptadas;
            set
            {
                SetProperty(ref _InformacionDispuestaAceptadas, value);
                AceptarInformacionDispuestaCommand.RaiseCanExecuteChanged();
                // ContratarCommand can run only while the information is accepted, so it is
                // refreshed whenever acceptance changes.
                ContratarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// This is a plain MvxCommand wrapping an async lambda, so the command does not wait for
        /// the task to finish. Errors are caught inside ContratarCommandExecute.
        /// </summary>
        public IMvxCommand ContratarCommand => _contratarCommand ??
            (_contratarCommand = new MvxCommand(async () => await ContratarCommandExecute(),CanContratarCommandExecute));

        /// <summary>
        /// The steps run in order. If RegistrarPrecontratoLeido throws, no analytics event is
        /// recorded and no navigation happens. This method uses IsBusy, not IsBusyDocumento.
        /// </summary>
        private async Task ContratarCommandExecute()
        {
            try
            {
                IsBusy = true;
                await _prestamosManager.RegistrarPrecontratoLeido(ResultadoSimulacion.Datos.IdSimulacion, InputParameter.Simulacion.IsConSeguro);
                var args = new ContratarPrestamoFirmaViewModelArgs
                {
                    Simulacion = ResultadoSimulacion,
                    Flat = _flatContratarPrestamo
                };
                RegistrarInicioContratacionFlat();
                await _navigationService.Navigate<ContratarPrestamoFirmaViewModel, ContratarPrestamoFirmaViewModelArgs>(args); 
            }
            catch (Exception err)
            {
                await HandleTalvotixError(err, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanContratarCommandExecute()
        {
            return InformacionDispuestaAceptadas;
        }

        /// <summary>
        /// A "No" answer returns false and leaves the wizard open. A "Yes" answer fetches the web
        /// page URL first, then closes the wizard, then opens the page if one was found, and
        /// finally returns the result of ChangePresentation.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
           
            if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("PrestamoCancelProcessMessage"), GetLocalizedSharedText("PrestamoCancelProcessTitle"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No")))
            {
                var showOpinator = await ShouldShowOpinatorWebPage();

                bool close = await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                if (showOpinator)
                {
                    await ShowOpinatorWebPage();
                }
                return close;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Errors from GetOpinatorUrl are handled and then fall through to the return. The result
        /// is true only when the stored URL is non-empty.
        /// </summary>
        private async Task<bool> ShouldShowOpinatorWebPage()
        {
            try
            {
                urlOpinator = await _prestamosManager.GetOpinatorUrl();
            }
            catch (Exception err)
            {
                await HandleTalvotixError(err, false);
            }

            return !string.IsNullOrEmpty(urlOpinator);

        }
        private async Task ShowOpinatorWebPage()
        {
            try
            {
                var url = urlOpinator;
                // Navigate is not awaited, so errors it raises later are not caught by this try
                // block.
                Navigate(Title, TipoAccion.InternalWeb, url, string.Empty);
            }
            catch (Exception err)
            {
                await HandleTalvotixError(err, false);
            }
        }

        /// <summary>
        /// This screen supplies no dictionary here. Its analytics go through the Registrar methods
        /// below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }


        /// <summary>
        /// Records step 1 of the loan-contracting process as started, using the stored Flat values.
        /// The monthly-payment string is used as the process rate and is read null-safely.
        /// </summary>
        private void RegistrarInicioContratacionFlat()
        {
            var table = new DataLayerBuilder()
                                       .WithSubsections("financiacion", "contratacion", "1 inicio")
                                       .WithProductName(_flatContratarPrestamo.ProductName)
                                       .WithProductType("financiacion")
                                       .WithProductArea("particulares")
                                       .WithTransactionID(_flatContratarPrestamo.TransactionId)
                                       .WithProcessStep("1")
                                       .WithProcessType("contratacion")
                                       .WithProcessName("contratacion prestamo")
                                       .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                                       .WithProcessQuantity(_flatContratarPrestamo.ProcessQuantity)
                                       .WithProcessRate(InputParameter?.Simulacion?.CuotaMensualStr)
                                       .WithProcessOrigin(_flatContratarPrestamo.ProcessOrigin)
                                       .WithEvent(1, _flatContratarPrestamo.TransactionId)
                                       .Build();

            TrackState(table);
        }

        /// <summary>
        /// Called only from the catch block in Initialize. It records the error type in the page
        /// content type and the error message in the subsections.
        /// </summary>
        private void RegistrarErrorSimulacion(Exception ex)
        {
            var table = new DataLayerBuilder()
                                       .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                                       .WithSubsections("financiacion", "contratacion", "error", DataLayerBuilder.GetErrorMessage(ex))
                                       .WithProductType("financiacion")
                                       .WithProductArea("particulares")
                                       .WithTransactionID(InputParameter?.Flat.TransactionId)
                                       .WithProcessType("simulacion")
                                       .WithProcessName("simulacion prestamo")
                                       .WithProcessOrigin(InputParameter?.Flat.ProcessOrigin)
                                       .Build();

            TrackState(table);
        }

    }
}
