/*
 * Drives the Bizum send review step: on start it asks the Bizum manager to analyse the payment for
 * every chosen recipient, closes the screen with an alert if the analysis is rejected or empty,
 * and otherwise fills bindable properties from the response and the incoming operation data. The
 * stored response is reused later when the user continues: a fraud state aborts through the error
 * handler, and otherwise the flow moves on to the invitation screen or the signing screen.
 * Continuing also records an analytics state, while editing goes back to the previous step.
 * Initialize must have succeeded before ContinuarCommand runs, since continuing reads the stored
 * response.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarDetalleViewModel : BaseReturnableWizardViewModel<BizumEnviarDetalleViewModelArgs>
    {
        /// <summary>
        /// Set once in Initialize from the analysis call, then read by VerificarFraude and handed
        /// unchanged to whichever screen ContinuarCommand opens next.
        /// </summary>
        private AnalizarPagoBizumResponse resultAnalizarBizum;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public BizumEnviarDetalleViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The analysis is what decides which recipients are shown and whether each one has
                // Bizum, so nothing is displayed until it returns.
                this.resultAnalizarBizum = await AnalizarPagoBizum();

                // A null, rejected or empty response means there are no recipients to review, so
                // the screen alerts and closes itself instead of showing an empty list.
                if (resultAnalizarBizum == null || resultAnalizarBizum.Rejected || resultAnalizarBizum.InformacionSolicitud == null || !resultAnalizarBizum.InformacionSolicitud.Any())
                {
                    // The server text is used only when CodigoError is non-empty: for example, a
                    // rejected response with CodigoError "" and a RejectedMessage gives "" here,
                    // so the fixed fallback text below is shown instead.
                    var mensajeError = resultAnalizarBizum == null || string.IsNullOrEmpty(resultAnalizarBizum.CodigoError) ? "" : resultAnalizarBizum.RejectedMessage ?? "";

                    await _navigationService.ShowAlertDialogAsync(!string.IsNullOrEmpty(mensajeError) ? mensajeError : "No se ha podido realizar la operación", "", "Ok");

                    // Closing happens after the alert is awaited, so the user dismisses the
                    // message before the screen goes away; the finally block still clears IsBusy
                    // on this early return.
                    await _navigationService.Close(this, CancellationToken.None);

                    return;
                }


                var listaDestinatarios = new List<BizumDestinatarioValidadoItemViewModel>();

                // One-based counter used only to number the recipient labels when there is more
                // than one.
                var numeroDestinatario = 1;

                foreach (var informacionUsuario in resultAnalizarBizum.InformacionSolicitud)
                {
   
                    var aliasConContacto = String.Empty;
                    // An alias starting with "+" is a phone number, so the matching input
                    // recipient is looked up by phone and its agenda name is shown if it came from
                    // the contacts; otherwise the phone is shown, and for any other alias
                    // aliasConContacto stays empty so the alias itself is used.
                    if (informacionUsuario.AliasBeneficiario.StartsWith("+"))
                    {

                        var dat = InputParameter.DatosOperacion.Destinatarios.FirstOrDefault(d => d.Telefono == informacionUsuario.MovilBeneficiario);
                        aliasConContacto = dat != null && dat.ContactoDeAgenda ? dat.Nombre : informacionUsuario.MovilBeneficiario;
                    }



                    BizumDestinatarioValidadoItemViewModel bizumEnviarFirmaDestinatariosItemViewModel = new BizumDestinatarioValidadoItemViewModel()
                    {
                        AliasStr = GetLocalizedText("AliasStr"),
                        Alias = !string.IsNullOrEmpty(aliasConContacto) ? aliasConContacto : informacionUsuario.AliasBeneficiario,
                        TelefonoStr = GetLocalizedText("TelefonoStr"),
                        Telefono = informacionUsuario.MovilBeneficiario,
                        TieneBizum = informacionUsuario.UsuarioActivo,
                        Importe = InputParameter.DatosOperacion.ImporteIndividual,
                        EstadoStr = GetLocalizedText("EstadoStr"),
                        ReferenciaStr = GetLocalizedText("ReferenciaStr"),
                        Referencia = informacionUsuario.ReferenciaOperacionAsignada,
                        FallidaStr = GetLocalizedText("FallidaStr"),
                        CompletadaStr = GetLocalizedText("CompletadaStr"),
                        PendienteStr = GetLocalizedText("PendienteStr"),
                        DestinatarioStr = resultAnalizarBizum.InformacionSolicitud.Count() > 1 ? @$"{GetLocalizedText("DestinatarioStr")} {numeroDestinatario}" : GetLocalizedText("DestinatarioStr")
                    };

                    listaDestinatarios.Add(bizumEnviarFirmaDestinatariosItemViewModel);

                    numeroDestinatario++;
                }

                Destinatarios = listaDestinatarios;

                // The amount label follows the response count, while TotalVisible below follows
                // the input recipient count; e.g. three recipients at 10 each show Importe 10 with
                // the "ImporteIndividual" label and a visible Total taken from
                // DatosOperacion.Importe.
                ImporteStr = resultAnalizarBizum.InformacionSolicitud.Count() > 1 ? GetLocalizedText("ImporteIndividual") : GetLocalizedText("Importe");
                Importe = this.InputParameter.DatosOperacion.ImporteIndividual;
                Total = this.InputParameter.DatosOperacion.Importe;
                TotalVisible = this.InputParameter.DatosOperacion.Destinatarios.Count() > 1;
                Concepto = this.InputParameter.DatosOperacion.Concepto;
                // Two-line text: the account alias, then the IBAN trimmed and masked by the
                // converter.
                CuentaOrigen = $"{this.InputParameter.DatosOperacion.CuentaOrigen.Alias}\n{StringToShortOfuscadoCuentaConverter.OfuscarNumero(this.InputParameter.DatosOperacion.CuentaOrigen.Iban.Trim())}";
                Mensaje = this.InputParameter.DatosOperacion.Mensaje;
                Foto = this.InputParameter.DatosOperacion.Foto;
     
            }
            catch (Exception ex)
            {
                // Any exception, including one from the analysis call or from building the items,
                // goes to the shared error handler.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Sends a single request that combines one per-recipient amount with the whole beneficiary
        /// list, so the service analyses the same individual amount for each beneficiary.
        /// </summary>
        private async Task<AnalizarPagoBizumResponse> AnalizarPagoBizum()
        {
            var bizumService = Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>();

            var request = new AnalizarPagoBizumRequest
            {
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                Importe = Convert.ToDecimal(this.InputParameter?.DatosOperacion.ImporteIndividual.AmountValue),
                IbanOrdenante = this.InputParameter?.DatosOperacion.CuentaOrigen.Iban,
                Informacion = this.InputParameter?.DatosOperacion.Concepto,
                TipoPago = AliasPagoType.P2P,
                NombreOrdenante = App.Usuario.NombreCompleto,
                Beneficiarios = GetBeneficiarios()
            };

            var response = await bizumService.AnalizarPagoBizum(request);

            return response;
        }

        /// <summary>
        /// Builds one beneficiary per input recipient, in input order, taking the phone number with
        /// all spaces removed; no email is sent.
        /// </summary>
        private List<BeneficiarioOperacionDto> GetBeneficiarios()
        {
            List<BeneficiarioOperacionDto> ListaPagosBizumGeneradosENTP = new List<BeneficiarioOperacionDto>();

            foreach (var destinatario in this.InputParameter?.DatosOperacion.Destinatarios)
            {
                BeneficiarioOperacionDto AgrupadorPagosBizumENTPFinal = new BeneficiarioOperacionDto()
                {
                    Movil = destinatario.Telefono?.Replace(" ", null),
                    Nombre = destinatario.Telefono?.Replace(" ", null),
                    Email = null
                };

                ListaPagosBizumGeneradosENTP.Add(AgrupadorPagosBizumENTPFinal);
            }

            return ListaPagosBizumGeneradosENTP;
        }

        #region ObservableProperties

        private List<BizumDestinatarioValidadoItemViewModel> _Destinatarios;
        public List<BizumDestinatarioValidadoItemViewModel> Destinatarios
        {
            get => _Destinatarios;
            set => SetProperty(ref _Destinatarios, value);
        }

        private string _importeStr;
        public string ImporteStr
        {
            get => _importeStr;
            private set => SetProperty(ref _importeStr, value);
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            private set => SetProperty(ref _importe, value);
        }

        private AmountViewModel _total;
        public AmountViewModel Total
        {
            get => _total;
            private set => SetProperty(ref _total, value);
        }

        private bool _totalVisible;
        public bool TotalVisible
        {
            get => _totalVisible;
            private set => SetProperty(ref _totalVisible, value);
        }

        private string _Concepto;
        public string Concepto
        {
            get => _Concepto;
            set => SetProperty(ref _Concepto, value);
        }

        private string _CuentaOrigen;
        public string CuentaOrigen
        {
            get => _CuentaOrigen;
            set => SetProperty(ref _CuentaOrigen, value);
        }

        private string _Mensaje;
        public string Mensaje
        {
            get => _Mensaje;
            set => SetProperty(ref _Mensaje, value);
        }

        private byte[] _Foto;
        public byte[] Foto
        {
            get => _Foto;
            set => SetProperty(ref _Foto, value);
        }

        #endregion

        #region Commands

        private IMvxAsyncCommand _ContinuarCommand;
        /// <summary>
        /// Created lazily on first access and then reused, so bindings always see the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _ContinuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Runs first, so a fraud-flagged analysis throws before any navigation and ends in
                // the catch below.
                VerificarFraude();

                // A false result stops the flow here with no navigation and no analytics.
                if(!await VarificarBlanqueo())
                {
                    return;
                }


                // Writes the displayed recipients back into the shared operation data so the
                // following screens receive the validated list.
                this.InputParameter.DatosOperacion.DestinatariosValidados = this.Destinatarios;


                // Only a single recipient without Bizum goes to the invitation screen; e.g. two
                // recipients where one lacks Bizum still take the transfer path to signing.
                if (this.Destinatarios?.Count == 1 && !this.Destinatarios[0].TieneBizum)       // INVITACIÓN
                {
                    var args = new BizumEnviarDetalleInvitacionViewModelArgs()
                    { 
                        DatosOperacion = this.InputParameter?.DatosOperacion,
                        ResultAnalizarBizum = this.resultAnalizarBizum,
                        Flat = InputParameter?.Flat
                    };

                    await _navigationService.Navigate<BizumEnviarDetalleInvitacionViewModel, BizumEnviarDetalleInvitacionViewModelArgs>(args);
                }
                else                                                                            // TRANSFER
                {
                    var args = new BizumEnviarFirmaViewModelArgs() 
                    { 
                        DatosOperacion = this.InputParameter?.DatosOperacion, 
                        ResultAnalizarBizum = this.resultAnalizarBizum,
                        EsInvitacion = false,
                        Flat = InputParameter?.Flat
                    };

                    await _navigationService.Navigate<BizumEnviarFirmaViewModel, BizumEnviarFirmaViewModelArgs>(args);
                }

                // Tracked only after the navigate call has completed without throwing.
                BizumEnviarDetalleCuentaFlat();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        /// <summary>
        /// An analysis state of FRAD becomes a backend exception with code "FRA" carrying the
        /// server's rejection text as the friendly message, so the normal error handler shows it.
        /// </summary>
        private void VerificarFraude()
        {
            if (this.resultAnalizarBizum.EstadoOperacion == EstadoOperacionSolicitudPago.FRAD)
            {
                throw new JaltatixBackendException(new ApiGatewayErrorInfo
                {
                    FriendlyMessage = resultAnalizarBizum.RejectedMessage,
                    Code = "FRA"
                });
            }
        }

        private async Task<bool> VarificarBlanqueo()
        {
            if (this.Importe.AmountValue >= 25)
            {

            }
            return true;
        }

        private IMvxAsyncCommand _EditarCommand;
        public IMvxAsyncCommand EditarCommand => _EditarCommand ??= new MvxAsyncCommand(async () => await ExecuteEditarCommand(), () => CanExecuteEditarCommand());

        /// <summary>
        /// Editing simply reuses the base back navigation to return to the previous wizard step.
        /// </summary>
        private async Task ExecuteEditarCommand()
        {
            try
            {
                await base.OnBackNavigation();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteEditarCommand()
        {
            return true;
        }

        #endregion

        #region Analytics

        /// <summary>
        /// Records the review screen as process step "2" with status "en curso"; event 2 carries
        /// the transaction id, or "" when there is none.
        /// </summary>
        private void BizumEnviarDetalleCuentaFlat()
        {
            var flat = new DataLayerBuilder()
                    .WithSubsections("cuentas", "operaciones bizum", "2 resumen", "", "", "")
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
                    .Build();
            TrackState(flat);
        }

        #endregion
    }
}
