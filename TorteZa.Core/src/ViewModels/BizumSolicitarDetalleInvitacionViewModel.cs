/*
 * Shows the invitation detail step of a Bizum money request and, on continue, confirms the request
 * with the back end. Initialize sets the title and a message that names the first validated
 * recipient. If the confirmation comes back correct, it saves frequent contacts, uploads the
 * optional photo and text for each confirmed operation reference, marks recipients by reference,
 * and navigates to the confirmation screen as an invitation. Any other state goes to the error
 * screen with the rejection message. Cancel returns to the root view.
 */
using System.Text;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The argument carries the original request (RequestSolicitarBizum), its first-phase result
    /// (ResultSolicitarBizum) and the operation data that later screens receive.
    /// </summary>
    public class BizumSolicitarDetalleInvitacionViewModel : BaseReturnableWizardViewModel<BizumSolicitarDetalleInvitacionViewModelArgs>
    {
        private string _Mensaje;
        private IMvxAsyncCommand _ContinuarCommand;
        private IMvxAsyncCommand _CancelarCommand;

        protected override bool IsNonReturnableCheckpoint
        {
            get => false;
        }

        public override bool UsarAspaParaCancelar
        {
            get => false;
        }

        public override bool UsarSoloFlechaAtras
        {
            get => true;
        }

        public BizumSolicitarDetalleInvitacionViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                // Only the first validated recipient is named, so the list must hold at least one
                // entry; an empty list throws here and ends in HandleTalvotixError.
                Mensaje = string.Format(GetLocalizedText(nameof(Mensaje)), InputParameter.DatosOperacion.DestinatariosValidados[0].Alias);
            }
            catch (Exception ex)
            {
                // Errors from localization or the recipient lookup go to the shared handler, and
                // IsBusy is still cleared in finally.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Mensaje
        {
            get => _Mensaje;
            set => SetProperty(ref _Mensaje, value);
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            // The command is created on first access and cached, so bindings always get the same
            // instance; its predicate always allows execution.
            get => _ContinuarCommand ??= (new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
        }


        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // Confirmation runs first; contact saving, uploads and navigation all depend on
                // its EstadoOperacion.
                var resultado = await ConfirmarSolicitudBizumMultipleBizum();
                
                if (resultado.EstadoOperacion == EstadoOperacionSolicitudPago.Correcto)
                {
                    // Saves the whole Destinatarios list as frequent contacts, not only the
                    // validated recipients.
                    await Mvx.IoCProvider.Resolve<IContactosFrecuentesBizumManager>().GuardarContactosFrecuentes(InputParameter?.DatosOperacion?.Destinatarios);

                    var bizumComunManager = Mvx.IoCProvider.Resolve<IBizumComunManager>();
                    // Each upload loop has its own try, so a failed photo still lets the message
                    // uploads run; failures only set these flags and never stop the flow.
                    bool errorFotoBizum = false, errorMensajeBizum = false;
                    try
                    {
                        if (InputParameter?.DatosOperacion?.Foto != null)
                        {
                            // One upload per confirmed operation: with two confirmations the same
                            // photo is sent twice, each tagged with that operation's
                            // ReferenciaOperacionAsignada.
                            foreach (var item in resultado.ConfirmacionSolicitud)
                            {
                                var request = new CargarContenidoBizumRequest
                                {
                                    TipoFichero = FicheroType.OPE,
                                    TipoDato = DatoType.IMG,
                                    EstadoOperacion = EstadoConsultasOperaciones.Normal,
                                    ExtensionFichero = "PNG",
                                    IdElementoACargar = item.ReferenciaOperacionAsignada,
                                    Fichero = Convert.ToBase64String(InputParameter?.DatosOperacion?.Foto),
                                    NombreFichero = "FOTO",
                                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                                };
                                // An exception here skips the photo uploads for the remaining
                                // references.
                                await bizumComunManager.CargarContenidoBizum(request);
                            }
                        }     
                    }
                    catch (Exception)
                    {
                        errorFotoBizum = true;
                    }

                    try
                    {
                        // The text is encoded as UTF-8 bytes and then as Base64, the same
                        // transport the photo uses.
                        if (!string.IsNullOrEmpty(InputParameter?.DatosOperacion?.Mensaje))
                        {
                            foreach (var item in resultado.ConfirmacionSolicitud)
                            {
                                var request = new CargarContenidoBizumRequest
                                {
                                    TipoFichero = FicheroType.OPE,
                                    TipoDato = DatoType.MSG,
                                    EstadoOperacion = EstadoConsultasOperaciones.Normal,
                                    IdElementoACargar = item.ReferenciaOperacionAsignada,
                                    Fichero = Convert.ToBase64String(Encoding.UTF8.GetBytes(InputParameter?.DatosOperacion.Mensaje)),
                                    NombreFichero = "MENSAJE",
                                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                                };
                                await bizumComunManager.CargarContenidoBizum(request);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        errorMensajeBizum = true;
                    }

                    if (errorMensajeBizum || errorFotoBizum) 
                    { 
                        string mensajeError;
                        
                        // Example: if the photo failed but the message succeeded, ImagenError is
                        // shown; if both failed, ImagenMensajeError. The alert is awaited before
                        // recipients are marked.
                        if (errorFotoBizum && errorMensajeBizum) 
                            mensajeError = GetLocalizedText("ImagenMensajeError");
                        else if (errorFotoBizum)
                            mensajeError = GetLocalizedText("ImagenError");
                        else
                            mensajeError = GetLocalizedText("MensajeError");

                        await _navigationService.ShowAlertDialogAsync(mensajeError, null, GetLocalizedSharedText("Ok"));
                    }

                    // Recipients are matched to confirmations by Referencia.
                    foreach (var item in resultado?.ConfirmacionSolicitud)
                    {
                        if (!string.IsNullOrEmpty(item.ReferenciaOperacionAsignada))
                        {
                            // ToList forces the deferred Select, so the assignment inside it
                            // actually runs.
                            InputParameter?.DatosOperacion.DestinatariosValidados
                               .Where(d => d.Referencia == item.ReferenciaOperacionAsignada)
                               .Select(u => u.Success = true).ToList();
                        }
                        else
                        {
                            // For a confirmation with no reference, any recipient whose Referencia
                            // equals that null or empty value gets a zero euro amount.
                            InputParameter?.DatosOperacion.DestinatariosValidados
                               .Where(d => d.Referencia == item.ReferenciaOperacionAsignada)
                               .Select(u => u.Importe = new AmountViewModel
                               {
                                   Amount = 0.0,
                                   Currency = "€"
                               }).ToList();
                        }
                    }

                    // The same DatosOperacion object is placed in the next screen's arguments, so
                    // these flags and amounts go with it.
                    InputParameter.DatosOperacion.DestinatariosValidados[0].EsPendiente = true;
                    
                    BizumSolicitarConfirmacionViewModelArgs inputParameter = new BizumSolicitarConfirmacionViewModelArgs
                    {
                        DatosOperacion = InputParameter?.DatosOperacion,
                        EsInvitacion = true
                    };

                    await _navigationService.Navigate<BizumSolicitarConfirmacionViewModel, BizumSolicitarConfirmacionViewModelArgs>(inputParameter);
                }
                else
                {
                    // For a non-correct confirmation, only the rejection message is passed on; no
                    // contacts are saved and nothing is uploaded.
                    BizumSolicitarErrorViewModelArgs inputParameter = new BizumSolicitarErrorViewModelArgs
                    {
                        MensajeError = resultado.RejectedMessage,
                    };
                    await _navigationService.Navigate<BizumSolicitarErrorViewModel, BizumSolicitarErrorViewModelArgs>(inputParameter);
                }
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

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        /// <summary>
        /// Pairs beneficiaries with result entries by index: beneficiary 0 gets
        /// InformacionSolicitud[0]'s IdTransaccionExtremoAExtremo, beneficiary 1 gets entry [1].
        /// The result needs at least as many entries as there are beneficiaries, otherwise indexing
        /// throws into the caller's catch.
        /// </summary>
        public async Task<ConfirmarSolicitudPagoBizumResponse> ConfirmarSolicitudBizumMultipleBizum()
        {
            List<BeneficiarioBizumConfirmarSolicitud> BeneficiariosConfirmacion = new List<BeneficiarioBizumConfirmarSolicitud>();
            int posicion = 0;
            foreach (var beneficiario in InputParameter?.RequestSolicitarBizum.Beneficiarios)
            {
                BeneficiarioBizumConfirmarSolicitud beneficiarioBizumConfirmarSolicitud = new BeneficiarioBizumConfirmarSolicitud
                {
                    Movil = beneficiario.Movil,
                    Nombre = beneficiario.Nombre,
                    Email = beneficiario.Email,
                    IdTransaccionExtremoAExtremo = InputParameter?.ResultSolicitarBizum.InformacionSolicitud[posicion].IdTransaccionExtremoAExtremo
                };

                BeneficiariosConfirmacion.Add(beneficiarioBizumConfirmarSolicitud);
                posicion++;
            }

            // The IBAN, amount, information, name and session are copied straight from the
            // original request.
            var confirmarPagoRequest = new ConfirmarSolicitudPagoBizumRequest()
            {
                BeneficiarioPago = BeneficiariosConfirmacion,
                IbanOrdenante = InputParameter.RequestSolicitarBizum.IbanOrdenante,
                Importe = InputParameter.RequestSolicitarBizum.Importe,
                Informacion = InputParameter.RequestSolicitarBizum.Informacion,
                NombreOrdenante = InputParameter.RequestSolicitarBizum.NombreOrdenante,
                SessionId = InputParameter.RequestSolicitarBizum.SessionId
            };

            return await Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>().ConfirmarSolicitudPagoBizum(confirmarPagoRequest);
        }

        public IMvxAsyncCommand CancelarCommand
        {
            get => _CancelarCommand ??= (new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand()));
        }


        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Returns to the root view, leaving the whole request wizard.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
    }
}
