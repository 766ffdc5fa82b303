/*
 * Shows the operation summary at the end of the loan contracting flow, as its analytics state
 * names it. The data comes from three objects in ResumenAprobacionViewModelArgs. Initialize
 * derives an insurance label. RellenarDatosPrestamo copies and formats the figures into bindable
 * properties, and RegistrarContratacionOK then tracks an analytics state that reuses the label.
 * Two commands open the loan contract and the insurance contract: each first checks storage
 * permission per platform, then fetches a URL from IPrestamosIberManager keyed by the stored
 * simulation id. FinalizarCommand leaves the flow by changing presentation back to the root view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Prestamos;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using MvvmCross;
using MvvmCross.Commands;
using IPermissionsService = TorteZa.Core.Services.IPermissionsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// All three properties are read without null checks in Initialize and RellenarDatosPrestamo,
    /// so each must be set before navigation. Simulacion supplies most display figures. Datos
    /// supplies the amount, rate, account and simulation id. FirmaResponse supplies the references,
    /// installment dates and contract availability.
    /// </summary>
    public class ResumenAprobacionViewModelArgs : BaseViewModelArgs
    {
        public FinalizarPrestamoResponse FirmaResponse { get; set; }

        public ResultadoSimulacionItemViewModel Simulacion { get; set; }

        public DatosSimulacionDto Datos { get; set; }
    }

    public class ResumenAprobacionViewModel : BaseReturnableWizardViewModel<ResumenAprobacionViewModelArgs>
    {
        #region Fields
        private readonly IPrestamosIberManager _prestamosManager;

        /// <summary>
        /// Copied from Datos.IdSimulacion while the summary is filled. Both contract downloads are
        /// keyed by it, so they depend on Initialize having run first.
        /// </summary>
        private string idSimulacion { get; set; }
        /// <summary>
        /// Holds either "con seguro" or "sin seguro" and feeds the analytics subsections, which
        /// substitute an empty string while it is still null.
        /// </summary>
        private string _Seguro { get; set; }
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ResumenAprobacionViewModel(IPrestamosIberManager prestamosManager)
        {
            _prestamosManager = prestamosManager;
        }

        public override void Prepare(ResumenAprobacionViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");
                IsBusy = true;
                
                // Computed before RegistrarContratacionOK, which reads it. If
                // RellenarDatosPrestamo throws, the analytics call is skipped and the error goes
                // to HandleTalvotixError.
                _Seguro = InputParameter.Simulacion.IsConSeguro ? "con seguro" : "sin seguro";

                RellenarDatosPrestamo();
                RegistrarContratacionOK();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void RellenarDatosPrestamo()
        {
            var simulacion = InputParameter.Simulacion;
            var firma = InputParameter.FirmaResponse;
            var datos = InputParameter.Datos;

            // The amount comes from Datos, while the currency comes from Simulacion.
            Importe = new AmountViewModel
            {
                Amount = Convert.ToDouble(datos.Importe),
                Currency = simulacion.Currency
            };

            Plazo = simulacion.Meses;
            TipoInteres = Convert.ToDouble(datos.TipoInteres);
            TAE = simulacion.TAE;
            CuotaMensual = new AmountViewModel
            {
                Amount = simulacion.CuotaMensual,
                Currency = simulacion.Currency,
            };
            // A positive commission is shown as an AmountViewModel string with a hard-coded "€"
            // currency. Zero or less shows the localized "Exento" text. Example: a commission of 0
            // shows that text, and 25 shows 25 formatted by AmountViewModel with €.
            ComisionApertura = simulacion.ComisionApertura > 0
                ? new AmountViewModel(Convert.ToDouble(simulacion.ComisionApertura), "€").ToString()
                : GetLocalizedText("Exento");
            FormaPago = GetLocalizedText("CuotaFija");
            InteresDemora = Convert.ToDouble(simulacion.TipoInteresDemora);
            CuentaAsociada = datos.CuentaIbanAsociada;

            NumReferencia = firma.CodigoReferenciaJustificante;
            NumOperacion = firma.NumeroOperacion;
            NumPrestamo = firma.NumeroExpediente;
            OficinaPrestamo = firma.NombreOficina;

            // Value requires the response to carry both installment dates; a missing one throws
            // before anything later in this method is assigned. The date is formatted with the
            // current culture as day/abbreviated month/year, then lowercased, with every period
            // removed.
            FechaPrimeraCuota = firma.FechaPrimeraCuota.Value.ToString("dd/MMM/yyyy").ToLower().Replace(".", "");
            FechaUltimaCuota = firma.FechaUltimaCuota.Value.ToString("dd/MMM/yyyy").ToLower().Replace(".", "");
            ContratoDisponible = firma.MostrarContrato;
            
            idSimulacion = datos.IdSimulacion;

            // The comparison is strict. Example: an amount of 27000 gives false, and 27000.01
            // gives true.
            IsSuperiorLimite = Importe.Amount > 27000;
            // Uses today's date in the same pattern as the installment dates, but uppercased
            // instead of lowercased.
            FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");
            IsConSeguro = InputParameter.Simulacion.IsConSeguro;

            // The insurance texts are copied only when insured. Otherwise they keep their previous
            // values, which are null on a fresh instance.
            if (IsConSeguro)
            {
                SeguroComplementarioStr = InputParameter.Simulacion.SeguroComplementarioStr;
                SeguroComplementarioDetalleStr = InputParameter.Simulacion.SeguroComplementarioDetalleStr;
            }
        }

        private string fechaOperacion;

        public string FechaOperacion
        {
            get => fechaOperacion;
            set => SetProperty(ref fechaOperacion, value);
        }

        private bool isConSeguro;

        public bool IsConSeguro
        {
            get => isConSeguro;
            set => SetProperty(ref isConSeguro, value);
        }

        private string _NumReferencia;

        public string NumReferencia
        {
            get => _NumReferencia;
            set => SetProperty(ref _NumReferencia, value);
        }

        private bool _contratoDisponible;

        public bool ContratoDisponible
        {
            get => _contratoDisponible;
            set => SetProperty(ref _contratoDisponible, value);
        }

        private AmountViewModel _importe;

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private int _plazo;

        /// <summary>
        /// The setter also raises PlazoStr, because that text is derived from this value.
        /// </summary>
        public int Plazo
        {
            get => _plazo;
            set
            {
                SetProperty(ref _plazo, value);
                RaisePropertyChanged(() => PlazoStr);
            }
        }

        public string PlazoStr
        {
            // Example: 24 yields "24 " followed by the localized "Meses" text.
            get => Plazo.ToString() + " " + GetLocalizedText("Meses");
        }

        private double _tipoInteres;

        /// <summary>
        /// The setter also raises TipoInteresStr, which is derived from this value.
        /// </summary>
        public double TipoInteres
        {
            get => _tipoInteres;
            set
            {
                SetProperty(ref _tipoInteres, value);
                RaisePropertyChanged(() => TipoInteresStr);
            }
        }

        public string TipoInteresStr
        {
            // Uses the current culture's default number format, so 7.5 shows as "7.5%" or "7,5%".
            get => TipoInteres.ToString() + "%";
        }

        private double _TAE;

        public double TAE
        {
            get => _TAE;
            set
            {
                SetProperty(ref _TAE, value);
            }
        }

        public string TAEStr
        {
            // Formatted the same way as TipoInteresStr, but from TAE.
            get => TAE.ToString() + "%";
        }

        private AmountViewModel _cuotaMensual;

        public AmountViewModel CuotaMensual
        {
            get => _cuotaMensual;
            set => SetProperty(ref _cuotaMensual, value);
        }

        private string _comisionApertura;

        public string ComisionApertura
        {
            get => _comisionApertura;
            set => SetProperty(ref _comisionApertura, value);
        }

        private string _formaPago;

        public string FormaPago
        {
            get => _formaPago;
            set => SetProperty(ref _formaPago, value);
        }

        private double _interesDemora;

        /// <summary>
        /// The setter also raises InteresDemoraStr, which reads the backing field directly.
        /// </summary>
        public double InteresDemora
        {
            get => _interesDemora;
            set
            {
                SetProperty(ref _interesDemora, value);
                RaisePropertyChanged(() => InteresDemoraStr);
            }
        }

        public string InteresDemoraStr
        {
            get => _interesDemora.ToString() + "%";
        }

        private string _cuentaAsociada;

        public string CuentaAsociada
        {
            get => _cuentaAsociada;
            set => SetProperty(ref _cuentaAsociada, value);
        }

        private string _numOperacion;

        public string NumOperacion
        {
            get => _numOperacion;
            set => SetProperty(ref _numOperacion, value);
        }

        private string _numPrestamo;

        public string NumPrestamo
        {
            get => _numPrestamo;
            set => SetProperty(ref _numPrestamo, value);
        }

        private string _oficinaPrestamo;

        public string OficinaPrestamo
        {
            get => _oficinaPrestamo;
            set => SetProperty(ref _oficinaPrestamo, value);
        }

        private string _fechaPrimeraCuota;

        public string FechaPrimeraCuota
        {
            get => _fechaPrimeraCuota;
            set => SetProperty(ref _fechaPrimeraCuota, value);
        }

        private string _fechaUltimaCuota;

        public string FechaUltimaCuota
        {
            get => _fechaUltimaCuota;
            set => SetProperty(ref _fechaUltimaCuota, value);
        }

        public string Usuario
        {
            // Read from App.Usuario on every access; no change notification is raised for it.
            get => App.Usuario.NombreCompleto;
        }

        private string _ClaveFirma;

        public string ClaveFirma
        {
            get => _ClaveFirma;
            set => SetProperty(ref _ClaveFirma, value);
        }

        private bool _isPreContrato;
        public bool IsPreContrato
        {
            get => _isPreContrato;
            set => SetProperty(ref _isPreContrato, value);
        }

        private bool _isSuperiorLimite;
        public bool IsSuperiorLimite
        {
            get => _isSuperiorLimite;
            set => SetProperty(ref _isSuperiorLimite, value);
        }

        private string seguroComplementarioStr;
        public string SeguroComplementarioStr
        {
            get => seguroComplementarioStr;
            set => SetProperty(ref seguroComplementarioStr, value);
        }

        private string seguroComplementarioDetalleStr;
        public string SeguroComplementarioDetalleStr
        {
            get => seguroComplementarioDetalleStr;
            set => SetProperty(ref seguroComplementarioDetalleStr, value);
        }

        private bool _PrecontractualPrestamoLeido;

        public bool PrecontractualPrestamoLeido
        {
            get => _PrecontractualPrestamoLeido;
            set => SetProperty(ref _PrecontractualPrestamoLeido, value);
        }

        private IMvxCommand _verPrecontratoCommand;

        public IMvxCommand VerPrecontratoCommand
        {
            // The async method is wrapped in an MvxCommand, so callers cannot await it. All errors
            // are therefore handled inside VerPrecontratoCommandExecute.
            get => _verPrecontratoCommand ??= new MvxCommand(async () => await VerPrecontratoCommandExecute());
        }

        private async Task VerPrecontratoCommandExecute()
        {
            try
            {
                // Document work is tracked by IsBusyDocumento instead of IsBusy, and the finally
                // clears it on every path.
                IsBusyDocumento = true;

                await MostrarContrato();

                // Set whenever MostrarContrato returns normally. That includes its Android early
                // return and the contract-not-available alert, not only an actual viewing.
                PrecontractualPrestamoLeido = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Checks storage permission first. On Android it asks IPermissionsService and returns
        /// without error if that reports false. Elsewhere it checks MAUI's StorageWrite status,
        /// requests it once if not granted, and throws if it is still refused; the caller routes
        /// that exception to HandleTalvotixError.
        /// </summary>
        public async Task MostrarContrato()
        {
            if (App.IsAndroid())
            {
                var permission = Mvx.IoCProvider.Resolve<IPermissionsService>();

                if (!permission.CheckPermissions())
                    return;
            }
            else
            {
                var status = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();

                if (status != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                {
                    status = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                }

                if (status != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                    throw new Exception("Permiso de escritura requerido");
            }

            // The download runs only when the response stored as FirmaResponse allowed showing the
            // contract. The URL returned for idSimulacion opens in EmbedPdfWebViewModel under this
            // screen's Title.
            if (ContratoDisponible)
            {
                var url = await _prestamosManager.DescargarContrato(idSimulacion);

                var argumentos = new EmbedPdfWebViewModelArgs { Title = Title, Url = url };

                await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(argumentos);
            }
            else
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ContratoNoDisponibleDescripcion"),
                    GetLocalizedText("ContratoNoDisponibleTitulo"), GetLocalizedSharedText("Ok"));
            }
        }

        private bool _precontractualSeguroLeido;

        public bool PrecontractualSeguroLeido
        {
            get => _precontractualSeguroLeido;
            set => SetProperty(ref _precontractualSeguroLeido, value);
        }

        private IMvxCommand _verContratoSeguroCommand;

        public IMvxCommand VerContratoSeguroCommand
        {
            get => _verContratoSeguroCommand ??= new MvxCommand(async () => await VerContratoSeguroCommandExecute());
        }

        private async Task VerContratoSeguroCommandExecute()
        {
            try
            {
                IsBusyDocumento = true;

                await MostrarContratoSeguro();

                // Like PrecontractualPrestamoLeido, this is set on any normal return of the
                // display method.
                PrecontractualSeguroLeido = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Follows the same permission and availability flow as MostrarContrato but fetches the
        /// insurance contract. Its gate is ContratoDisponible, not IsConSeguro.
        /// </summary>
        public async Task MostrarContratoSeguro()
        {
            if (App.IsAndroid())
            {
                var permission = Mvx.IoCProvider.Resolve<IPermissionsService>();

                if (!permission.CheckPermissions())
                    return;
            }
            else
            {
                var status = await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();

                if (status != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                {
                    status = await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.StorageWrite>();
                }

                if (status != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                    throw new Exception("Permiso de escritura requerido");
            }

            if (ContratoDisponible)
            {
                var url = await _prestamosManager.DescargarContratoSeguro(idSimulacion);

                var argumentos = new EmbedPdfWebViewModelArgs { Title = Title, Url = url };

                await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(argumentos);
            }
            else
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ContratoNoDisponibleDescripcion"),
                    GetLocalizedText("ContratoNoDisponibleTitulo"), GetLocalizedSharedText("Ok"));
            }
        }

        private IMvxCommand _finalizarCommand;

        public IMvxCommand FinalizarCommand
        {
            get => _finalizarCommand ??= new MvxCommand(async() => await FinalizarCommandExecute());
        }

        private async Task FinalizarCommandExecute()
        {
            try
            {
                // Both branches issue the same RootViewPresentationHint(false) change, so the
                // result is the same on every platform.
                if (!App.IsiOS())
                {
                    
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                    
                }
                else
                {
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        #endregion

        #region Data Layers

        private void RegistrarContratacionOK()
        {
            // Builds one analytics state. Each InputParameter access is null-conditional, so
            // missing Flat values pass through as null. The rate comes from
            // Simulacion.Datos.TipoInteres, defaulting to 0, and N2 formats it with two decimals
            // in the current culture; for example, 6.5 becomes "6.50".
            var builder = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("financiacion", "contratacion", "resumen de operacion", _Seguro ?? "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("prestamos")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName("contratacion prestamo")
                .WithProcessRate($"{(InputParameter?.Simulacion?.Datos?.TipoInteres ?? 0):N2}")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin);
            
            TrackState(builder.Build());
        }

        /// <summary>
        /// Returns null. This screen's analytics are built and tracked in RegistrarContratacionOK
        /// instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion
    }
}
