/*
 * Shows the review step of a Bizum send before signing. Initialize asks the backend to analyse the
 * payment. If the analysis is null, rejected or without recipients, it alerts and closes the
 * screen; otherwise it maps each analysed recipient into a display item and copies the amounts,
 * concept, source account, message and photo from the shared operation data. ContinuarCommand
 * first checks the analysis for fraud and the individual amount against a limit. It then stores
 * the display items in the shared operation data, tracks analytics and navigates to the signature
 * step with the analysis result. EditarCommand returns through the base back navigation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarOngDetalleViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
    }

    /// <summary>
    /// Keeps the analysis result in resultAnalizarBizum between Initialize and ContinuarCommand,
    /// which reads it for the fraud check and forwards it to the signature step.
    /// </summary>
    public class BizumEnviarOngDetalleViewModel : BaseReturnableWizardViewModel<BizumEnviarOngDetalleViewModelArgs>
    {
        public override bool UsarAspaParaCancelar => true;
        AnalizarPagoBizumResponse resultAnalizarBizum;

        protected override bool IsNonReturnableCheckpoint => false;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                resultAnalizarBizum = await AnalizarPagoBizum();
                // Any one of these four conditions aborts the step: a null response, a rejection
                // flag, a null list or an empty list of analysed recipients.
                if (resultAnalizarBizum == null || resultAnalizarBizum.Rejected || resultAnalizarBizum.InformacionSolicitud == null || !resultAnalizarBizum.InformacionSolicitud.Any())
                {
                    // RejectedMessage is shown only when CodigoError is non-empty. With
                    // CodigoError "X" and RejectedMessage null, mensaje is "" and the fixed
                    // fallback text appears instead.
                    var mensaje = resultAnalizarBizum != null && !string.IsNullOrEmpty(resultAnalizarBizum.CodigoError) ? resultAnalizarBizum.RejectedMessage ?? "" : "";
                    await _navigationService.ShowAlertDialogAsync(!string.IsNullOrEmpty(mensaje) ? mensaje : "No se ha podido realizar la operación", "", "Ok");
                    // Closes this screen after the alert, and the return skips filling any of the
                    // bound properties.
                    await _navigationService.Close(this);
                    return;
                }
                List<BizumDestinatarioValidadoItemViewModel> destinatarios = new List<BizumDestinatarioValidadoItemViewModel>();
                foreach (var item in resultAnalizarBizum.InformacionSolicitud)
                {
                    var destinatario = new BizumDestinatarioValidadoItemViewModel()
                    {
                        AliasStr = GetLocalizedText("AliasStr"),
                        Alias = item.AliasBeneficiario,
                        TelefonoStr = GetLocalizedText("TelefonoStr"),
                        Telefono = item.MovilBeneficiario.Substring(item.MovilBeneficiario.Length - 5),
                        TieneBizum = item.UsuarioActivo,
                        Importe = InputParameter.DatosOperacion.ImporteIndividual,
                        EstadoStr = GetLocalizedText("EstadoStr"),
                        ReferenciaStr = GetLocalizedText("ReferenciaStr"),
                        Referencia = item.ReferenciaOperacionAsignada,
                        FallidaStr = GetLocalizedText("FallidaStr"),
                        CompletadaStr = GetLocalizedText("CompletadaStr"),
                        PendienteStr = GetLocalizedText("PendienteStr"),
                        DestinatarioStr = GetLocalizedText("DestinatarioStr")
                    };
                    destinatarios.Add(destinatario);
                }
                Destinatarios = destinatarios;
                // The label depends on the number of analysed recipients in the response: more
                // than one selects the "ImporteIndividual" text, exactly one selects "Importe".
                ImporteStr = resultAnalizarBizum.InformacionSolicitud.Count() > 1 ? GetLocalizedText("ImporteIndividual") : GetLocalizedText("Importe");
                Importe = InputParameter.DatosOperacion.ImporteIndividual;
                Total = InputParameter.DatosOperacion.Importe;
                // Counts the recipients in the input data rather than the response, so the total
                // shows whenever more than one recipient was entered.
                TotalVisible = InputParameter.DatosOperacion.Destinatarios.Count() > 1;
                Concepto = InputParameter.DatosOperacion.Concepto;
                // Two lines: the account alias, then the IBAN with surrounding spaces trimmed and
                // passed through OfuscarNumero for display.
                CuentaOrigen = InputParameter.DatosOperacion.CuentaOrigen.Alias + "\n" + StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter.DatosOperacion.CuentaOrigen.Iban.Trim());
                Mensaje = InputParameter.DatosOperacion.Mensaje;
                Foto = InputParameter.DatosOperacion.Foto;
            }
            catch (System.Exception e)
            {
                // Unlike the command handlers in this class, passes true as the second argument to
                // HandleTalvotixError.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;

            }
        }

        /// <summary>
        /// Builds the analysis request from the logged-in user's Bizum session and full name plus
        /// the operation's individual amount, source IBAN and concept, with payment type P2P.
        /// </summary>
        async Task<AnalizarPagoBizumResponse> AnalizarPagoBizum()
        {
            IBizumEntreParticularesManager manager = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();
            var request = new AnalizarPagoBizumRequest
            {
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                Importe = System.Convert.ToDecimal(InputParameter?.DatosOperacion.ImporteIndividual.AmountValue),
                IbanOrdenante = InputParameter?.DatosOperacion.CuentaOrigen.Iban,
                Informacion = InputParameter?.DatosOperacion.Concepto,
                TipoPago = AliasPagoType.P2P,
                NombreOrdenante = App.Usuario.NombreCompleto,
                Beneficiarios = GetBeneficiarios()
            };
            return await manager.AnalizarPagoBizum(request);
        }

        /// <summary>
        /// Produces one entry per entered recipient, in input order; both Movil and Nombre get the
        /// phone number with spaces removed, for example "612 34" becomes "61234".
        /// </summary>
        List<BeneficiarioOperacionDto> GetBeneficiarios()
        {
            var beneficiarios = new List<BeneficiarioOperacionDto>();
            // The foreach casts each element to BizumDestinatarioViewModel, so any other element
            // type throws InvalidCastException.
            foreach (BizumDestinatarioViewModel item in InputParameter?.DatosOperacion.Destinatarios)
            {
                var destinatario = new BeneficiarioOperacionDto()
                {
                    Movil = item.Telefono?.Replace(" ", ""),
                    Nombre = item.Telefono?.Replace(" ", ""),
                    Email = null
                };
                beneficiarios.Add(destinatario);
            }
            return beneficiarios;
        }

        private List<BizumDestinatarioValidadoItemViewModel> _Destinatarios;
        public List<BizumDestinatarioValidadoItemViewModel> Destinatarios
        {
            get => _Destinatarios;
            set
            {
                SetProperty(ref _Destinatarios, value);
            }
        }

        private string _importeStr;
        public string ImporteStr
        {
            get => _importeStr;
            private set
            {
                SetProperty(ref _importeStr, value);
            }
        }

        AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            private set
            {
                SetProperty(ref _importe, value);
            }
        }

        AmountViewModel _total;
        public AmountViewModel Total
        {
            get => _total;
            private set
            {
                SetProperty(ref _total, value);
            }
        }

        bool _totalVisible;
        public bool TotalVisible
        {
            get => _totalVisible;
            private set
            {
                SetProperty(ref _totalVisible, value);
            }
        }

        private string _Concepto;
        public string Concepto
        {
            get => _Concepto;
            set { SetProperty(ref _Concepto, value); }
        }

        private string _CuentaOrigen;
        public string CuentaOrigen
        {
            get => _CuentaOrigen;
            set { SetProperty(ref _CuentaOrigen, value); }
        }

        private string _Mensaje;
        public string Mensaje
        {
            get => _Mensaje;
            set { SetProperty(ref _Mensaje, value); }
        }

        private byte[] _Foto;
        public byte[] Foto
        {
            get => _Foto;
            set { SetProperty(ref _Foto, value); }
        }


        private IMvxAsyncCommand _ContinuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {

            get
            {

                return _ContinuarCommand ?? (this._ContinuarCommand = new MvxAsyncCommand(
                    async () => await ExecuteContinuarCommand(),
                    () => this.CanExecuteContinuarCommand(),
                    false));
            }
        }
        /// <summary>
        /// Order matters: the fraud check throws before the limit check, and both run before the
        /// shared data is changed or analytics are sent.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // A fraud result throws here, and the catch below passes the exception to
                // HandleTalvotixError, so no navigation happens.
                VerificarFraude();

                // A false result stops after an alert is shown, and the operation is not
                // advanced.
                if (!await VarificarBlanqueo())
                {
                    return;
                }
                // Writes into the shared operation object; the confirmation screen later reads
                // these items back as DestinatariosValidados.
                InputParameter.DatosOperacion.DestinatariosValidados = Destinatarios;
                BizumEnviarOngFirmaViewModelArgs bundle = new BizumEnviarOngFirmaViewModelArgs()
                {
                    DatosOperacion = this.InputParameter?.DatosOperacion,
                    ResultAnalizarBizum = resultAnalizarBizum,
                    Flat = this.InputParameter?.Flat
                };

                // Tracked before navigating, so step 2 is reported even if the navigation throws.
                this.BizumEnviarDetalleOngCuentaFlat();


                await _navigationService.Navigate<BizumEnviarOngFirmaViewModel, BizumEnviarOngFirmaViewModelArgs>(bundle);
            }
            catch (System.Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;

        }

        private void VerificarFraude()
        {
            // Only the FRAD state is treated as fraud; any other state passes through silently.
            if (resultAnalizarBizum.EstadoOperacion == EstadoOperacionSolicitudPago.FRAD)
            {
                // The backend's RejectedMessage becomes the FriendlyMessage, with code "FRA".
                throw new JaltatixBackendException(new ApiGatewayErrorInfo() { FriendlyMessage = resultAnalizarBizum.RejectedMessage, Code = "FRA" });
            }
        }
        async Task<bool> VarificarBlanqueo()
        {
            // Compares the per-recipient amount, not the total. An amount of 25 is refused, while
            // 24.99 passes, whatever the number of recipients.
            if (Importe.AmountValue >= 25)
            {
                await _navigationService.ShowAlertDialogAsync("No se ha podido realizar la operación", "", "Ok");
                return false;
            }
            return true;
        }
        private IMvxAsyncCommand _EditarCommand;
        public IMvxAsyncCommand EditarCommand
        {

            get
            {

                return _EditarCommand ?? (this._EditarCommand = new MvxAsyncCommand(
                    async () => await ExecuteEditarCommand(),
                    () => this.CanExecuteEditarCommand(),
                    false));
            }
        }
        private async Task ExecuteEditarCommand()
        {
            try
            {
                // Delegates to the base class back navigation; this class does not override
                // OnBackNavigation.
                await base.OnBackNavigation();
            }
            catch (System.Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteEditarCommand()
        {
            return true;

        }

        /// <summary>
        /// Returns null; analytics for this step go through BizumEnviarDetalleOngCuentaFlat when
        /// continuing.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void BizumEnviarDetalleOngCuentaFlat()
        {
            // Marks step 2 as "en curso". Flat values are read null-conditionally, and the event
            // receives an empty string when TransactionId is missing.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "operaciones bizum", "2 resumen")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductType("cuentas")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessStep("2")
                .WithProcessStatus("en curso")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithEvent(2, InputParameter?.Flat?.TransactionId ?? "")
                .Build());

        }

    }
}
