/*
 * Shows the confirmation screen after an account certificate request completes, copying the
 * request details from the arguments into bindable properties and letting the user open two PDFs.
 * Initialize first records the completed-operation analytics state and then fills the properties.
 * EsCertificadoSaldo must be set before the visibility flags, because on a balance certificate it
 * hides Usufructarios and Fiadores. The receipt is fetched by IdOperacion and the certificate by
 * IdCertificado through ICertificadosCuentaManager, and both go to IDocumentManager.OpenPdf while
 * IsBusyDocumento is raised. Cancel and back both run VolverAInicioCommand, which resets to the
 * root view.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// IdOperacion and IdCertificado are the keys the two download commands send to the manager.
    /// The remaining values are only copied into properties for display.
    /// </summary>
    public class NuevoCertificadoCuentaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public string NumCuentaSeleccionada { get; set; }

        public string NumCuentaCargoSeleccionada { get; set; }

        public string TipoCertificadoSeleccionadoDescripcion { get; set; }

        public bool EsCertificadoSaldo { get; set; }

        public string IdiomaSeleccionadoDescripcion { get; set; }

        public string ImporteComision { get; set; }

        public List<TitularDetalle> Titulares { get; set; }

        public List<TitularDetalle> Usufructuarios { get; set; }

        public List<TitularDetalle> Fiadores { get; set; }

        public Guid IdOperacion { get; set; }

        public string IdCertificado { get; set; }

        public string FechaSaldoStr { get; set; }

        public AmountViewModel Saldo { get; set; }
    }

    public class NuevoCertificadoCuentaConfirmacionViewModel : BaseReturnableWizardViewModel<NuevoCertificadoCuentaConfirmacionViewModelArgs>
    {
        private IMvxAsyncCommand _descargarJustificanteCommand;
        private IMvxAsyncCommand _descargarCertificadoCommand;
        private string _TipoCertificado;
        private string _descripcion;
        private string _CuentaCertificado;
        private List<TitularDetalle> _Titulares;
        private bool _TitularesVisible;
        private List<TitularDetalle> _Usufructarios;
        private bool _UsufructariosVisible;
        private List<TitularDetalle> _Fiadores;
        private bool _FiadoresVisible;
        private string _ImporteComision;
        private string _Idioma;
        private string _FechaOperacion;
        private string _cuentaCargoCertificado;
        private string _FechaSaldoStr;
        private AmountViewModel _Saldo;
        private bool _esCertificadoSaldo;
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public NuevoCertificadoCuentaConfirmacionViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Recorded before any property is filled, so if it throws, nothing below runs and
                // the properties stay unset while the error handler takes over.
                RegistrarOperacionCompletadaFlat();

                TipoCertificado = InputParameter?.TipoCertificadoSeleccionadoDescripcion;
                // Formats with the TipoCertificado just assigned, so it must follow the line
                // above. A null type fills the placeholder with an empty string.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), TipoCertificado);
                CuentaCertificado = InputParameter?.NumCuentaSeleccionada;
                Idioma = InputParameter?.IdiomaSeleccionadoDescripcion;
                CuentaCargoCertificado = InputParameter?.NumCuentaCargoSeleccionada;
                FechaSaldoStr = InputParameter?.FechaSaldoStr;
                Saldo = InputParameter?.Saldo;
                // Unlike the fields around it, this line reads InputParameter without ?., so a
                // null argument object throws here and ends up in HandleTalvotixError.
                EsCertificadoSaldo = InputParameter.EsCertificadoSaldo;

                Titulares = InputParameter?.Titulares;
                // Titulares shows whenever the list has entries, whatever the certificate type; a
                // null or empty list gives false.
                TitularesVisible = Titulares != null && Titulares.Any();
                Usufructarios = InputParameter?.Usufructuarios;
                // Both this flag and FiadoresVisible need a non-empty list and a non-balance
                // certificate. For example, two Fiadores on a balance certificate stay hidden.
                UsufructariosVisible = Usufructarios != null && Usufructarios.Any() && EsCertificadoSaldo == false;
                Fiadores = InputParameter?.Fiadores;
                FiadoresVisible = Fiadores != null && Fiadores.Any() && EsCertificadoSaldo == false;
                ImporteComision = InputParameter?.ImporteComision;
                // Taken from the device clock when the screen initialises, not from the request
                // data.
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy");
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

        public IMvxAsyncCommand DescargarJustificanteCommand => _descargarJustificanteCommand ??= new MvxAsyncCommand(async () => await ExecuteDescargarJustificanteCommand(), CanExecuteDescargarJustificanteCommand);

        private async Task ExecuteDescargarJustificanteCommand()
        {
            try
            {
                // IsBusyDocumento is separate from IsBusy and is cleared in finally, so a failed
                // download still releases it.
                IsBusyDocumento = true;

                // Reads InputParameter without ?., so a null argument object throws into the
                // catch. The manager is resolved on every run rather than kept in a field.
                var justificanteResponse = await Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>().ObtenerJustificanteCertificadoCuenta(InputParameter.IdOperacion);

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                // The file name is the localized CertificadoCuenta text, a hyphen,
                // TipoCertificado, an underscore, today's date as ddMMyyyy and .pdf. The same
                // localized text is used as the viewer title.
                await documentManager.OpenPdf(justificanteResponse.Justificante, $"{GetLocalizedText("CertificadoCuenta")}-{TipoCertificado}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", GetLocalizedText("CertificadoCuenta"));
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

        private bool CanExecuteDescargarJustificanteCommand()
        {
            return true;
        }

        public IMvxAsyncCommand DescargarCertificadoCommand => _descargarCertificadoCommand ??= new MvxAsyncCommand(async () => await ExecuteDescargarCertificadoCommand(), CanExecuteDescargarCertificadoCommand);

        private async Task ExecuteDescargarCertificadoCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var certificadoResponse = await Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>().DescargarCertificadoCuenta(InputParameter.IdCertificado);

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                // Contenido arrives as Base64 and is decoded first, and malformed input throws
                // FormatException into the catch. The saved name is prefixed with today's ddMMyyyy
                // and an underscore. The title removes every case-sensitive .pdf occurrence, so
                // cert.pdf gets the title cert.
                await documentManager.OpenPdf(Convert.FromBase64String(certificadoResponse.Contenido), DateTime.Now.ToString("ddMMyyyy") + "_" + certificadoResponse.NombreFichero, certificadoResponse.NombreFichero.Replace(".pdf", ""));

                // Logged only after OpenPdf returns without throwing, so a failed download records
                // no event.
                RegistrarEventoDescargarCertificadoFlat();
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

        private bool CanExecuteDescargarCertificadoCommand()
        {
            return true;
        }

        public string TipoCertificado
        {
            get => _TipoCertificado;
            set => SetProperty(ref _TipoCertificado, value);
        }

        public string Descripcion
        {
            get => _descripcion;
            set => SetProperty(ref _descripcion, value);
        }
         
        public string CuentaCertificado
        {
            get => _CuentaCertificado;
            set => SetProperty(ref _CuentaCertificado, value);
        }

        public List<TitularDetalle> Titulares
        {
            get => _Titulares;
            set => SetProperty(ref _Titulares, value);
        }

        public bool TitularesVisible
        {
            get => _TitularesVisible;
            set => SetProperty(ref _TitularesVisible, value);
        }

        public List<TitularDetalle> Usufructarios
        {
            get => _Usufructarios;
            set => SetProperty(ref _Usufructarios, value);
        }

        public bool UsufructariosVisible
        {
            get => _UsufructariosVisible;
            set => SetProperty(ref _UsufructariosVisible, value);
        }

        public List<TitularDetalle> Fiadores
        {
            get => _Fiadores;
            set => SetProperty(ref _Fiadores, value);
        }

        public bool FiadoresVisible
        {
            get => _FiadoresVisible;
            set => SetProperty(ref _FiadoresVisible, value);
        }

        public string ImporteComision
        {
            get => _ImporteComision;
            set => SetProperty(ref _ImporteComision, value);
        }

        public string Idioma
        {
            get => _Idioma;
            set => SetProperty(ref _Idioma, value);
        }

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public string CuentaCargoCertificado
        {
            get => _cuentaCargoCertificado;
            set => SetProperty(ref _cuentaCargoCertificado, value);
        }

        public string FechaSaldoStr
        {
            get => _FechaSaldoStr;
            set => SetProperty(ref _FechaSaldoStr, value);
        }

        public AmountViewModel Saldo
        {
            get => _Saldo;
            set => SetProperty(ref _Saldo, value);
        }

        public bool EsCertificadoSaldo
        {
            get => _esCertificadoSaldo;
            set => SetProperty(ref _esCertificadoSaldo, value);
        }

        public IMvxAsyncCommand VolverAInicioCommand =>  _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), CanExecuteVolverAInicioCommand);

        /// <summary>
        /// Always resets to the root view; there is no multi-signature branch here.
        /// </summary>
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService
                                .ChangePresentation(new Presenters.RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Cancel and back both run the cached command, so they end where the main button does.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region ACTIONS

        /// <summary>
        /// Event 13 and the transaction id both come from InputParameter.Flat. When InputParameter
        /// or Flat is null, null is passed to the builder for those values.
        /// </summary>
        private void RegistrarOperacionCompletadaFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "certificados", "solicitud certificado titularidad", "7 operacion ok")
                .WithProductName("certificado titularidad")
                .WithProductType("cuentas")
                .WithProductCode("")
                .WithProcessStep("7")
                .WithProcessType("operativa cliente")
                .WithProcessName("solicitud certificado titularidad")
                .WithProcessStatus("completado")
                .WithEvent(13, this.InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Called only from the certificate download; the receipt download records no interaction.
        /// </summary>
        private void RegistrarEventoDescargarCertificadoFlat()
        {
            TrackInteraction("downClickElement", new DataLayerBuilder()
                .WithSubsections("cuentas", "certificados", "solicitud certificado titularidad", "Descarga")
                .WithProductName("certificado titularidad")
                .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                .WithEventAction("descargar")
                .WithEventCategory("descargas")
                .WithEventDetail("descargas certificado")
                .WithEvent("event62")
                .Build());
        }
        #endregion
    }
}
