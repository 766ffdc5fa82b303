/*
 * Runs one step of the loan formalisation wizard: it shows the simulated loan's terms, generates a
 * pre-contract document and walks the user through reading and accepting it. Initialize fills the
 * display properties from the incoming simulation, asks the manager to generate the pre-contract,
 * then records an analytics state. Opening the pre-contract PDF, plus the insurance pre-contract
 * when the loan carries insurance, enables the accept toggle. Accepting enables the continue
 * command, which registers the reading and navigates to the signature step. idSimulacion and flat
 * are set once in Initialize and reused by every later command. The file also holds three plain
 * item view models for partial amortisation and cancellation data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Prestamos;
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class FormalizarPrestamoViewModel : BaseReturnableWizardViewModel<FormalizarPrestamoViewModelArgs>
    {
        /// <summary>
        /// Every call on this manager (generate, download, register) is keyed by idSimulacion, so
        /// none of them has meaningful input before Initialize has run.
        /// </summary>
        private readonly IPrestamosIberManager _prestamosManager;
        private readonly IFileService _fileService;
        /// <summary>
        /// Unset until Initialize copies it from the simulation data; the download commands and
        /// ContinuarCommand all read it from here.
        /// </summary>
        private string idSimulacion;

        /// <summary>
        /// Holds the analytics properties received in InputParameter.Flat. RegistrarContratacion
        /// fills them, and ContinuarCommand hands them to the signature step.
        /// </summary>
        private PropiedadesFlat flat;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Both services are resolved from the MvvmCross container when the view model is built, so
        /// they must already be registered by then.
        /// </summary>
        public FormalizarPrestamoViewModel()
        {
            _prestamosManager = Mvx.IoCProvider.Resolve<IPrestamosIberManager>();
            _fileService = Mvx.IoCProvider.Resolve<IFileService>();
        }

        /// <summary>
        /// Order matters: a fresh transaction id is stamped on the flat before
        /// RegistrarContratacion reads it, and the display properties are filled before the awaited
        /// pre-contract generation. Any exception, including one from generation, goes to
        /// HandleTalvotixError, and the analytics call after generation is then skipped.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");
                IsBusyDocumento = true;
                // A new id is generated on every Initialize, so re-entering this step reports a
                // different transaction than any earlier attempt.
                InputParameter.Flat.TransactionId = PropiedadesFlat.GenerarTransactionIdAdobe();
                // The ?. here does not protect anything, because InputParameter.Flat was already
                // dereferenced on the line before; a null InputParameter throws there and ends up
                // in HandleTalvotixError.
                flat = InputParameter?.Flat;
                IsConSeguro = InputParameter.Simulacion.IsConSeguro;

                idSimulacion = InputParameter.Simulacion.Datos.IdSimulacion;
                RellenarDatosPrestamo(InputParameter.Simulacion);

                // The pre-contract has to exist before it can be downloaded, so this await
                // completes before the user can usefully open it. Tracking only runs once
                // generation has succeeded.
                await _prestamosManager.GenerarPrecontrato(idSimulacion, IsConSeguro);
                RegistrarContratacion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Runs on success and on failure, so the document busy indicator is never left on
                // after initialisation.
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Establece las propiedades de pantalla usando el objeto ResultadoSimulacion
        /// </summary>
        private void RellenarDatosPrestamo(ResultadoSimulacionItemViewModel simulacion)
        {
            // The amount comes from InputParameter.ImporteSolicitado, not from the simulation
            // argument, while every other value here comes from the simulation.
            Importe = new AmountViewModel(InputParameter.ImporteSolicitado, "€");
            // Strictly greater than: 30000 gives true, while exactly 27000 gives false.
            IsSuperiorLimite = Importe.Amount > 27000;

            Plazo = simulacion.Meses;
            TipoInteres = Convert.ToDouble(simulacion.Datos.TipoInteres);
            TAE = simulacion.TAE;
            CuotaMensual = new AmountViewModel(simulacion.CuotaMensual, "€");
            // A positive commission shows as a formatted euro amount. Zero or a negative value
            // shows the localized "Exento" text instead.
            ComisionApertura = simulacion.ComisionApertura > 0 ? new AmountViewModel(Convert.ToDouble(simulacion.ComisionApertura), "€").ToString() : GetLocalizedText("Exento");
            FormaPago = GetLocalizedText("CuotaFija");
            InteresDemora = Convert.ToDouble(simulacion.TipoInteresDemora);
            CuentaAsociada = simulacion.Datos.CuentaIbanAsociada;
            // IsConSeguro was set by Initialize just before this method is called. Without
            // insurance, both insurance strings keep their previous values, which are null on a
            // fresh instance.
            if (IsConSeguro)
            {
                SeguroComplementarioStr = InputParameter.Simulacion.SeguroComplementarioStr;
                SeguroComplementarioDetalleStr = InputParameter.Simulacion.SeguroComplementarioDetalleStr;
            }
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set
            {
                SetProperty(ref _importe, value);
            }
        }
        private int _plazo;
        public int Plazo
        {
            get => _plazo; set
            {
                SetProperty(ref _plazo, value);
                // PlazoStr has no backing field, so the binding only refreshes it because of this
                // extra notification.
                RaisePropertyChanged("PlazoStr");
            }
        }

        public string PlazoStr
        {
            // For example, Plazo 24 yields "24 " followed by the localized "Meses" text.
            get => Plazo + " " + GetLocalizedText("Meses")
            ;
        }
        private double _tipoInteres;
        public double TipoInteres
        {
            get => _tipoInteres; set
            {
                SetProperty(ref _tipoInteres, value);
                RaisePropertyChanged("TipoInteresStr");
            }
        }

        public string TipoInteresStr
        {
            // The double is converted with the current culture, so 3.5 shows as "3.5%" or "3,5%"
            // depending on the device locale.
            get => TipoInteres + "%";
        }

        private double _TAE;
        public double TAE
        {
            get => _TAE; set
            {
                SetProperty(ref _TAE, value);
                RaisePropertyChanged("TAEStr");
            }
        }
        public string TAEStr
        {
            // Same conversion as TipoInteresStr: the TAE value is turned into text with the
            // current culture and "%" is appended.
            get => TAE + "%";
        }

        private AmountViewModel _cuotaMensual;
        public AmountViewModel CuotaMensual
        {
            get => _cuotaMensual;
            set { SetProperty(ref _cuotaMensual, value); }
        }

        private string _comisionApertura;
        public string ComisionApertura
        {
            get => _comisionApertura;
            set { SetProperty(ref _comisionApertura, value); }
        }

        private string _formaPago;
        public string FormaPago
        {
            get => _formaPago;
            set { SetProperty(ref _formaPago, value); }
        }


        private double _interesDemora;
        public double InteresDemora
        {
            get => _interesDemora;
            set { SetProperty(ref _interesDemora, value); RaisePropertyChanged("InteresDemoraStr"); }
        }

        public string InteresDemoraStr
        {
            // Reads the backing field directly. It is kept in step because the InteresDemora
            // setter raises InteresDemoraStr.
            get => _interesDemora + "%";
        }

        private string _cuentaAsociada;
        public string CuentaAsociada
        {
            get => _cuentaAsociada;
            set { SetProperty(ref _cuentaAsociada, value); }
        }


        private bool _isPreContratoLeido;
        public bool IsPreContratoLeido
        {
            get => _isPreContratoLeido;
            // Re-evaluating AceptarCondicionesCommand is what enables the accept toggle once the
            // pre-contract has been opened. Reading the property also creates the command lazily
            // if the view has not bound it yet.
            set { SetProperty(ref _isPreContratoLeido, value); ((IMvxCommand)AceptarCondicionesCommand).RaiseCanExecuteChanged(); }
        }
        private bool _isPreContratoSeguroLeido;
        public bool IsPreContratoSeguroLeido
        {
            get => _isPreContratoSeguroLeido;
            // Only relevant when IsConSeguro is true; CanExecuteAceptarCondicionesCommand ignores
            // this flag otherwise.
            set { SetProperty(ref _isPreContratoSeguroLeido, value); ((IMvxCommand)AceptarCondicionesCommand).RaiseCanExecuteChanged(); }
        }

        private bool _isPreContratoAceptado;
        public bool IsPreContratoAceptado
        {
            get => _isPreContratoAceptado;
            // Each toggle of acceptance re-evaluates ContinuarCommand, so unchecking it disables
            // continuing again.
            set { SetProperty(ref _isPreContratoAceptado, value); ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged(); }
        }
        
        private bool _isSuperiorLimite;
        public bool IsSuperiorLimite
        {
            get => _isSuperiorLimite;
            set { SetProperty(ref _isSuperiorLimite, value); }
        }

        protected override bool IsNonReturnableCheckpoint => true;

        private bool isConSeguro;
        public bool IsConSeguro
        {
            get { return isConSeguro; }
            set { SetProperty(ref isConSeguro, value); }
        }


        private bool aceptado;
        public bool Aceptado
        {
            get => aceptado;
            set
            {
                SetProperty(ref aceptado, value);
            }
        }


        private string seguroComplementarioStr;
        public string SeguroComplementarioStr
        {
            get => seguroComplementarioStr;
            set
            {
                SetProperty(ref seguroComplementarioStr, value);
            }
        }

        private string seguroComplementarioDetalleStr;
        public string SeguroComplementarioDetalleStr
        {
            get => seguroComplementarioDetalleStr;
            set
            {
                SetProperty(ref seguroComplementarioDetalleStr, value);
            }
        }

        #region VER PRECONTRATO

        private IMvxAsyncCommand _verPrecontratoCommand;
        public IMvxAsyncCommand VerPrecontratoCommand
        {
            get
            {
                _verPrecontratoCommand ??= new MvxAsyncCommand(VerPrecontratoCommandExecute);
                return _verPrecontratoCommand;
            }
        }

        /// <summary>
        /// Marks the pre-contract as read once the PDF viewer navigation has returned. Errors are
        /// routed to HandleTalvotixError, and the busy flag is cleared in every case.
        /// </summary>
        private async Task VerPrecontratoCommandExecute()
        {
            try
            {
                IsBusyDocumento = true;
                await MostrarPrecontrato();
                // The flag is set only after MostrarPrecontrato returns without throwing. Missing
                // permissions make it throw on every platform, so the flag is not set then.
                IsPreContratoLeido = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        /// <summary>
        /// After the permission check, downloads the pre-contract for idSimulacion to a local file
        /// and opens it in the embedded PDF view, using this screen's title.
        /// </summary>
        public async Task MostrarPrecontrato()
        {
            // Android uses the app's own permission service and throws when it is denied.
            // Other platforms ask through MAUI Essentials and throw when StorageWrite is still not
            // granted.
            if (App.IsAndroid())
            {
                if (!Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions())
                {
                    throw new Exception("Permiso de escritura requerido");
                }
            }
            else
            {
                var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
                if (status != PermissionStatus.Granted)
                {
                    status = await Permissions.RequestAsync<Permissions.StorageWrite>();
                }
                if (status != PermissionStatus.Granted)
                    throw new Exception("Permiso de escritura requerido");
            }

            // The manager returns a local file path, and that path is passed to the viewer as its
            // Url.
            var pdfLocalPath = await _prestamosManager.DescargarPrecontrato(idSimulacion);

            var navigateParams = new EmbedPdfWebViewModelArgs()
            {
                Title = Title,
                Url = pdfLocalPath
            };
            await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(navigateParams);
        }
        #endregion

        #region VER PRECONTRATO SEGURO

        private IMvxAsyncCommand _verPrecontratoSeguroCommand;
        public IMvxAsyncCommand VerPrecontratoSeguroCommand
        {
            get
            {
                _verPrecontratoSeguroCommand ??= new MvxAsyncCommand(VerPrecontratoSeguroCommandExecute);
                return _verPrecontratoSeguroCommand;
            }
        }

        /// <summary>
        /// Same flow as VerPrecontratoCommandExecute, but it marks the insurance pre-contract as
        /// read. This is the second condition the accept toggle needs when the loan has insurance.
        /// </summary>
        private async Task VerPrecontratoSeguroCommandExecute()
        {
            try
            {
                IsBusyDocumento = true;
                await MostrarPrecontratoSeguro();
                IsPreContratoSeguroLeido = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        /// <summary>
        /// Same permission handling and viewer navigation as MostrarPrecontrato, but it downloads
        /// the insurance pre-contract for the same idSimulacion.
        /// </summary>
        public async Task MostrarPrecontratoSeguro()
        {
            if (App.IsAndroid())
            {
                if (!Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions())
                {
                    throw new Exception("Permiso de escritura requerido");
                }
            }
            else
            {
                var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
                if (status != PermissionStatus.Granted)
                {
                    status = await Permissions.RequestAsync<Permissions.StorageWrite>();
                }
                if (status != PermissionStatus.Granted)
                    throw new Exception("Permiso de escritura requerido");
            }

            var pdfLocalPath = await _prestamosManager.DescargarPrecontratoSeguro(idSimulacion);

            var navigateParams = new EmbedPdfWebViewModelArgs()
            {
                Title = Title,
                Url = pdfLocalPath
            };
            await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(navigateParams);
        }
        #endregion

        private IMvxAsyncCommand _verBorradorSeguroCommand;
        public IMvxAsyncCommand VerBorradorSeguroCommand =>
            _verBorradorSeguroCommand ??= new MvxAsyncCommand(
                () => ExecuteVerBorradorSeguroCommand(),
                () => CanExecuteVerBorradorSeguroCommand());

        /// <summary>
        /// Downloads and shows the insurance draft without checking storage permission first. It
        /// sets IsBorradorLeido, which is not one of the conditions checked by
        /// CanExecuteAceptarCondicionesCommand.
        /// </summary>
        private async Task ExecuteVerBorradorSeguroCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var pdfLocalPath = await _prestamosManager.DescargarBorradorSeguro(idSimulacion);

                var navigateParams = new EmbedPdfWebViewModelArgs()
                {
                    Title = Title,
                    Url = pdfLocalPath
                };
                await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(navigateParams);

                IsBorradorLeido = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        /// <summary>
        /// Always returns true, so this command is never disabled by its own condition.
        /// </summary>
        private bool CanExecuteVerBorradorSeguroCommand()
        {
            return true;
        }

        private bool isBorradorLeido;

        public bool IsBorradorLeido
        {
            get => isBorradorLeido;
            set => SetProperty(ref isBorradorLeido, value);
        }


        private IMvxAsyncCommand _aceptarCondicionesCommand;
        public IMvxAsyncCommand AceptarCondicionesCommand =>
            _aceptarCondicionesCommand ??= new MvxAsyncCommand(
                () => ExecuteAceptarCondicionesCommand(),
                () => CanExecuteAceptarCondicionesCommand());

        /// <summary>
        /// Acts as a checkbox: each run flips acceptance, so two taps return it to false and
        /// disable ContinuarCommand again.
        /// </summary>
        private async Task ExecuteAceptarCondicionesCommand()
        {
            try
            {
                IsPreContratoAceptado = !IsPreContratoAceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// With insurance, both documents must have been opened; for example, read pre-contract
        /// plus unread insurance pre-contract gives false. Without insurance, only the pre-contract
        /// counts.
        /// </summary>
        private bool CanExecuteAceptarCondicionesCommand()
        {
            if (IsConSeguro)
                return IsPreContratoLeido && IsPreContratoSeguroLeido;
            return IsPreContratoLeido;
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand ??= new MvxAsyncCommand(
                () => ExecuteContinuarCommand(),
                () => CanExecuteContinuarCommand());
        /// <summary>
        /// Uses the general busy flag rather than the document one. The read registration must
        /// succeed before navigating; if it throws, the user stays on this step and the error is
        /// handled here.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                // The insurance flag is read from the simulation itself, which is the same value
                // Initialize copied into IsConSeguro.
                await _prestamosManager.RegistrarPrecontratoLeido(idSimulacion, InputParameter.Simulacion.IsConSeguro);

                // The signature step receives the same simulation and the flat carrying this
                // step's transaction id and process values.
                var navigateParams = new ContratarPrestamoFirmaViewModelArgs()
                {
                    Simulacion = InputParameter.Simulacion,
                    Flat = flat
                };
                await _navigationService.Navigate<ContratarPrestamoFirmaViewModel, ContratarPrestamoFirmaViewModelArgs>(navigateParams);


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
        /// <summary>
        /// Only explicit acceptance matters here. The read flags are enforced earlier, because
        /// acceptance cannot be toggled until they are set.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return IsPreContratoAceptado;
        }
        /// <summary>
        /// Returns no data layer; this screen's tracking state is built and sent by
        /// RegistrarContratacion instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Must run after Initialize has assigned flat and the transaction id, because it writes
        /// process values into flat and then builds the analytics state from them. The subsection
        /// names the insurance variant according to IsConSeguro.
        /// </summary>
        private void RegistrarContratacion()
        {
            flat.ProcessName = "contratacion prestamo";
            flat.ProductName = "prestamo digital";
            // If the simulation is missing, the null-conditional chain makes the term null rather
            // than throwing.
            flat.ProcessTerm = InputParameter?.Simulacion?.Meses.ToString();
            // A missing amount falls back to 0. Values are formatted with two decimals in the
            // current culture, e.g. 12000 becomes "12,000.00" under an English locale.
            flat.ProcessQuantity = $"{InputParameter?.Simulacion?.Datos?.Importe ?? 0:N2}";
            var infoDataLayer = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("financiacion", "contratacion", "1 formalizacion", IsConSeguro ? "con seguro" : "sin seguro")
                .WithProductName(flat?.ProductName)
                .WithProductType("prestamos")

                .WithTransactionID(flat?.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("contratacion")
                .WithProcessName(flat?.ProcessName)
                .WithProcessStatus("iniciado")
                .WithProcessQuantity(flat?.ProcessQuantity)
                .WithProcessRate($"{InputParameter?.Simulacion?.Datos?.TipoInteres ?? 0:N2}")
                .WithProcessTerm(flat?.ProcessTerm)
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithEvent(1, flat?.TransactionId);

            // The state is sent with step "1" and status "iniciado", marking the start of the
            // contracting process for this transaction id.
            TrackState(infoDataLayer.Build());
            // The Welremex position is updated after the analytics state is tracked.
            _welremexService.SetPosition(WelremexConstants.ContratacionPrestamoCID);

        }

    }

    /// <summary>
    /// Plain data carrier for the detail of a partial amortisation, with no change notification.
    /// The three members with internal setters can only be assigned from within the same assembly.
    /// </summary>
    public class AmortizacionPrestamoParcialDetalleItemViewModel
    {
        public string Prestamo { get; set; }
        public string NombrePrestamo { get; set; }
        public string Cuenta { get; set; }
        public string NombreCuenta { get; set; }
        public AmountViewModel ImporteAmortizado { get; set; }
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.TipoAmortizacion TipoAmortizacion { get; set; }
        public string TipoAmortizacionStr { get; set; }
        public string FechaFormalizacion { get; set; }
        public string FechaCancelacion { get; set; }
        public AmountViewModel Cuota { get; set; }
        public AmountViewModel SaldoAnterior { get; set; }
        public AmountViewModel SaldoPosterior { get; set; }
        public AmountViewModel Comision { get; set; }
        public AmountViewModel TotalCargo { get; set; }
        public List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Vencimiento> CuadroAmortizacion { get; set; }
        public System.Guid IdOperacion { get; set; }

        public bool MostrarAviso { get; set; }
        public AmountViewModel BaseCalculo { get; set; }

        public AmountViewModel ComisionCancelacionAnticipada { get; set; }

        public AmountViewModel ImporteResultante { get; set; }

        public AmountViewModel PerdidaFinanciera { get; set; }

        public string IRS { get; set; }

        public AmountViewModel Diferencial { get; set; }

        public AmountViewModel ValorMercado { get; set; }

        public DateTime? FechaPrestamoPeriodoVariable { get; internal set; }
        public AmountViewModel ComisionAmortizacionAnticipadaVariable { get; internal set; }
        public string PrestamoOfuscado { get; internal set; }
    }
    /// <summary>
    /// Bindable row for a loan in a partial-amortisation list; each setter notifies through
    /// SetProperty. PendienteStr and TotalStr are stored separately and are not derived from
    /// Pendiente and Total.
    /// </summary>
    public class AmortizacionPrestamoParcialItemViewModel : ParcialBaseViewModel
    {
        private string nombre;
        private string numero;
        private AmountViewModel pendiente;
        private AmountViewModel total;
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.TipoAmortizacion tipoUltimaAmortizacion;
        private DateTime? fechaConcesion;
        private bool isSelected;
        private string pendienteStr;
        private string totalStr;

        public string Nombre
        {
            get => nombre;
            set => SetProperty(ref nombre, value);
        }
        public string Numero
        {
            get => numero;
            set => SetProperty(ref numero, value);
        }
        public AmountViewModel Pendiente
        {
            get => pendiente;
            set => SetProperty(ref pendiente, value);
        }
        public AmountViewModel Total
        {
            get => total;
            set => SetProperty(ref total, value);
        }
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.TipoAmortizacion TipoUltimaAmortizacion
        {
            get => tipoUltimaAmortizacion;
            set => SetProperty(ref tipoUltimaAmortizacion, value);
        }
        public DateTime? FechaConcesion
        {
            get => fechaConcesion;
            set => SetProperty(ref fechaConcesion, value);
        }
        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }

        public string PendienteStr
        {
            get => pendienteStr;
            set => SetProperty(ref pendienteStr, value);
        }
        public string TotalStr
        {
            get => totalStr;
            set => SetProperty(ref totalStr, value);
        }

        /// <summary>
        /// Computed on every read, and no notification is raised for it when Pendiente or Total
        /// changes.
        /// </summary>
        public double AvaibleLimitPercent
        {
            get => GetAvaibleLimitPercent();
        }
        /// <summary>
        /// Returns the pending amount as a percentage of the total, capped at 100. With Pendiente
        /// 3000 and Total 12000 it returns 25. With Pendiente 15000 the value 125 is capped to 100.
        /// Pendiente -3000 gives -25, which is returned as 25. A null Total, or a total of zero or
        /// less, returns 0.
        /// </summary>
        private double GetAvaibleLimitPercent()
        {
            if (Total is not null && Total.AmountValue > 0)
            {
                double number = ((Pendiente.AmountValue / Total.AmountValue) * 100);
                if (number > 100) number = 100;
                return number >= 0 ? number : (number * -1);
            }

            return 0;
        }
        public string NumeroOfuscado { get; set; }
    }
    /// <summary>
    /// Plain data carrier for a loan cancellation summary, without change notification. Its two
    /// variable-period members can only be set from within the same assembly.
    /// </summary>
    public class CancelarPrestamoItemViewModel
    {
        public string NombreCuenta { get; set; }
        public string Cuenta { get; set; }
        public string Prestamo { get; set; }
        public string NombrePrestamo { get; set; }
        public string FechaFormalizacion { get; set; }
        public string FechaCancelacion { get; set; }
        public AmountViewModel ComisionCancelacion { get; set; }
        public AmountViewModel ComisionRiesgoTipoInteres { get; set; }
        public AmountViewModel InteresesCorridos { get; set; }
        public AmountViewModel Importe { get; set; }
        public System.Guid IdOperacion { get; set; }
        public bool MostrarAviso { get; set; }
        public AmountViewModel BaseCalculo { get; set; }
        public AmountViewModel ComisionCancelacionAnticipada { get; set; }
        public AmountViewModel ImporteResultante { get; set; }
        public AmountViewModel PerdidaFinanciera { get; set; }
        public string IRS { get; set; }
        public AmountViewModel Diferencial { get; set; }
        public AmountViewModel ValorMercado { get; set; }
        public DateTime? FechaPrestamoPeriodoVariable { get; internal set; }
        public AmountViewModel ComisionCancelacionAnticipadaVariable { get; internal set; }
        public string PrestamoOfuscado { get; set; }
    }
}
