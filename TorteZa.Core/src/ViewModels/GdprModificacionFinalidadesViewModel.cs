/*
 * Drives the wizard step where the user reviews GDPR consent purposes and either re-signs changed
 * answers or confirms the unchanged ones. Initialize first runs the contract check for
 * consult-only users, which can switch on advertising-only mode and turn editing off. It then
 * calls LoadDataFromServer, which reads that state to build one GdprFinalidadViewModel per purpose
 * (P1 alone, or P1 to P4) and snapshots their starting answers. The basic-information checkbox can
 * be ticked only after that document has been opened. AceptarCommand then compares the current
 * answers with the snapshot to choose between the signing screens and the corroboration call.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Gdpr;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Usuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace TorteZa.Core.ViewModels
{
    public class GdprModificacionFinalidadesViewModel : BaseReturnableWizardViewModel
    {

        #region Propiedades Privadas

        /// <summary>
        /// Resolved once in the constructor; it supplies the form contents and both corroboration
        /// calls.
        /// </summary>
        private readonly IGdprManager _gdprManager;
        private readonly IDocumentManager _documentManager;

        private string _urlInformacionBasica;
        private string _urlMasInformacion;
        /// <summary>
        /// Starting answer of each purpose, keyed by P1 to P4, filled by LoadDataFromServer and
        /// read by TieneCambiosGDPR to detect edits.
        /// </summary>
        private readonly Dictionary<string, bool?> _finalidadesOriginales;
        private bool _PermiteModificarDatos;

        #endregion

        #region Checkpoint Handling

        protected override bool IsNonReturnableCheckpoint => true;

        #endregion

        #region Constructor

        /// <summary>
        /// Dependencies come from the MvvmCross IoC container rather than constructor parameters.
        /// The snapshot dictionary is created here once and is cleared and refilled on every load.
        /// </summary>
        public GdprModificacionFinalidadesViewModel()
        {
            _gdprManager = Mvx.IoCProvider.Resolve<IGdprManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            _finalidadesOriginales = new Dictionary<string, bool?>();
        }

        #endregion

        #region ViewModel Lifecycle

        public override async Task Initialize()
        {
            // The base initialization completes before any busy state or data loading starts here.
            await base.Initialize();

            try
            {
                MostrarToolbarSuperior = false;
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // CheckInformacionBasicaEnabled is still false at this point, so the guarded
                // setter ignores this assignment and the field keeps its default false.
                AceptadoInformacionBasica = false;

                // La opción de editar datos se habilita en todos los usuarios excepto en Presentación
                PermiteModificarDatosSoloConsultas = App.Usuario.TipoUsuario != Usuario.TipoDeLogin.ParticularSoloConsulta;

                if (App.Usuario != null && App.Usuario.TipoUsuario == Usuario.TipoDeLogin.ParticularSoloConsulta)
                {
                    // This must finish before LoadDataFromServer, because it sets
                    // MostrarSoloConsentimientoPublicidad and PermiteModificarDatosSoloConsultas,
                    // and the purpose list is built from both.
                    await VerificarContratoSoloConsulta();
                }

                await LoadDataFromServer();
            }
            catch (Exception ex)
            {
                // A failure in either the contract check or the form load ends up here, so the
                // screen can be left without purposes.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Runs only for consult-only users. When they have no contracts, it limits the form to the
        /// advertising consent and allows editing only if they hold an employment plan and have a
        /// phone number.
        /// </summary>
        private async Task VerificarContratoSoloConsulta()
        {
            var usuarioManager = Mvx.IoCProvider.Resolve<JaltatixManagers.Usuario.IUsuarioManager>();
            var contratosManager = Mvx.IoCProvider.Resolve<JaltatixManagers.Usuario.IContratosManager>();
            // Each call is started here without being awaited, so the three requests are already
            // running before the WhenAll below.
            var datosUsuarioTask  = usuarioManager.GetDatosUsuario();
            var contratosTask = contratosManager.GetContratos();
            var posicionGlobalManager = Mvx.IoCProvider.Resolve<JaltatixManagers.IPosicionGlobalManager>();
            var posicionGlobalManagerTask = posicionGlobalManager.ObtenerProductosPorTipo(new[] { "Inversion_PLANES_EMPLEO" });

            // The three service calls run in parallel. If any one of them throws, WhenAll rethrows
            // and Initialize reports the error through HandleTalvotixError.
            await Task.WhenAll(datosUsuarioTask, contratosTask, posicionGlobalManagerTask);

            // The tasks have already completed at this point, so these awaits just unwrap their
            // results.
            var datosUsuario = await datosUsuarioTask;
            var contratos = await contratosTask;

            var planesEmpleo = await posicionGlobalManagerTask;
            // aceptar posibilidad de que contrato llegue null (se da en caso de timeout y excepción de contratos)
            _esContratoDefectoModoConsultas = contratos?.Contratos == null || contratos is not { Contratos: { } } || !contratos.Contratos.Any();
            if (_esContratoDefectoModoConsultas)
            {
                // A null chain makes Count() > 0 compare null with 0, which is false, so editing
                // is disabled. Example: planesEmpleo null gives false. Thanks to short-circuit &&,
                // the phone number is read only when at least one plan exists.
                PermiteModificarDatosSoloConsultas = planesEmpleo?.Inversion?.PlanesEmpleo?.Count() > 0 && !string.IsNullOrWhiteSpace(datosUsuario.DatosContacto.Telefono);
                MostrarSoloConsentimientoPublicidad = true;
            }
        }


        #endregion

        #region Public Properties
        /// <summary>
        /// Its getter is the CanExecute of CheckInformacionBasicaCommand, so the setter re-raises
        /// that command's state. The value is also passed as a plain bool to every
        /// GdprFinalidadViewModel at build time, so later changes do not reach purposes that were
        /// already built.
        /// </summary>
        public bool PermiteModificarDatosSoloConsultas
        {
            get => _PermiteModificarDatos;
            set
            {
                SetProperty(ref _PermiteModificarDatos, value);
                CheckInformacionBasicaCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Hardware or navigation back goes through the cancel command, so it asks for the same
        /// confirmation before closing the wizard.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            CancelarCommand.Execute();
        }

        private string _textoInformacionBasica;
        public string TextoInformacionBasica
        {
            get => _textoInformacionBasica;
            private set => SetProperty(ref _textoInformacionBasica, value);
        }

        private bool _checkInformacionBasicaEnabled;
        public bool CheckInformacionBasicaEnabled
        {
            get => _checkInformacionBasicaEnabled;
            private set => SetProperty(ref _checkInformacionBasicaEnabled, value);
        }

        /// <summary>
        /// Values are dropped while CheckInformacionBasicaEnabled is false. Only a real change
        /// re-evaluates AceptarCommand, whose CanExecute depends on this flag.
        /// </summary>
        private bool _aceptadoInformacionBasica;
        public bool AceptadoInformacionBasica
        {
            get => _aceptadoInformacionBasica;
            private set
            {
                if (CheckInformacionBasicaEnabled && SetProperty(ref _aceptadoInformacionBasica, value))
                {
                    AceptarCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// The list starts empty and is replaced as a whole by LoadDataFromServer. Answers are
        /// edited on the item objects themselves, not by replacing the list.
        /// </summary>
        private List<GdprFinalidadViewModel> _finalidades = new List<GdprFinalidadViewModel>();
        public List<GdprFinalidadViewModel> Finalidades
        {
            get => _finalidades;
            private set => SetProperty(ref _finalidades, value);
        }

        private string _textoMasInformacion;
        public string TextoMasInformacion
        {
            get => _textoMasInformacion;
            set => SetProperty(ref _textoMasInformacion, value);
        }
        #endregion

        #region Commands

        private IMvxAsyncCommand _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                // Created lazily and cached. The same instance is handed to every
                // GdprFinalidadViewModel built in LoadDataFromServer.
                return _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(
                async () => { await ExecuteAceptarCommand(); },
                () => { return CanExecuteAceptarCommand(); }
                ));
            }
        }
        /// <summary>
        /// With changes, the user is sent to a signing screen (the Pse variant for consult-only
        /// users). Without changes, the current answers are corroborated through the service and
        /// the confirmation screen receives the returned reference.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;

                if (TieneCambiosGDPR())
                {
                    if (App.Usuario != null && App.Usuario.TipoUsuario == Usuario.TipoDeLogin.ParticularSoloConsulta)
                    {
                        await _navigationService.Navigate<GdprModificacionFinalidadesPseFirmaViewModel, GdprModificacionFinalidadesPseFirmaViewModelArgs>(
                            new GdprModificacionFinalidadesPseFirmaViewModelArgs
                            {
                                Finalidades = Finalidades
                            });
                    }
                    else
                    {
                        await _navigationService.Navigate<GdprModificacionFinalidadesFirmaViewModel, GdprModificacionFinalidadesFirmaViewModelArgs>(
                            new GdprModificacionFinalidadesFirmaViewModelArgs
                            {
                                Finalidades = Finalidades
                            });
                    }
                }
                else
                {
                    if (App.Usuario != null && App.Usuario.TipoUsuario == Usuario.TipoDeLogin.ParticularSoloConsulta)
                    {
                        var request = new GdprCorroborarConsentimientoPorTipoUsuarioRequest();
                        var Clausulas = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr.Clausulas();
                        // When only P1 is shown, FirstOrDefault returns null for P2 to P4. null ==
                        // true is false, so those clauses are sent as NoConsiente. An unanswered
                        // purpose is sent the same way.
                        Clausulas.RecibirPublicidadTalvotix = Finalidades.FirstOrDefault(f => f.Key == "P1")?.Aceptado == true ? GdprEstadoConsentimiento.Consiente : GdprEstadoConsentimiento.NoConsiente;
                        Clausulas.CesionDatosTalvotix = Finalidades.FirstOrDefault(f => f.Key == "P2")?.Aceptado == true ? GdprEstadoConsentimiento.Consiente : GdprEstadoConsentimiento.NoConsiente;
                        Clausulas.RecibirPublicidadOtrasEmpresas = Finalidades.FirstOrDefault(f => f.Key == "P3")?.Aceptado == true ? GdprEstadoConsentimiento.Consiente : GdprEstadoConsentimiento.NoConsiente;
                        Clausulas.CesionDatosOtrasEmpresas = Finalidades.FirstOrDefault(f => f.Key == "P4")?.Aceptado == true ? GdprEstadoConsentimiento.Consiente : GdprEstadoConsentimiento.NoConsiente;
                        request.Clausulas = Clausulas;
                        // The user type sent to the service follows the mode chosen by the
                        // contract check: no default contract versus with one.
                        request.TipoUsuario = MostrarSoloConsentimientoPublicidad ? TipoUsuarioGdpr.UsuarioSinContratoDefecto : TipoUsuarioGdpr.UsuarioConContratoDefecto;
                        var response = await _gdprManager.CorroborarConsentimientoPorTipoUsuarioGDPR(request);

                        await _navigationService.Navigate<GdprConfirmacionFinalidadesPseViewModel, GdprConfirmacionFinalidadesPseViewModelArgs>(
                            new GdprConfirmacionFinalidadesPseViewModelArgs
                            {
                                IdHistorico = response.CodigoReferenciaJustificante,
                                EsCorroboracion = true
                            });
                    }
                    else
                    {
                        // Non-consult-only users corroborate without sending clauses; the request
                        // carries no local answers.
                        var response = await _gdprManager.CorroborarConsentimientoGDPR();

                        await _navigationService.Navigate<GdprConfirmacionFinalidadesViewModel, GdprConfirmacionFinalidadesViewModelArgs>(
                            new GdprConfirmacionFinalidadesViewModelArgs
                            {
                                IdHistorico = response.CodigoReferenciaJustificante
                            });
                    }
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

        private bool CanExecuteAceptarCommand()
        {
            // Accept needs the basic information ticked and every purpose answered; Aceptado is a
            // nullable bool, and null means unanswered. On an empty list All returns true, so the
            // first condition alone decides.
            return AceptadoInformacionBasica && Finalidades.All(f => f.Aceptado != null);
        }

        /// <summary>
        /// Returns true at the first snapshot key whose current answer differs. Example: P1 loaded
        /// as null and now true gives a count of 1, so the result is true. Bool? values are copied
        /// into the snapshot, so later edits on the items do not change it.
        /// </summary>
        private bool TieneCambiosGDPR()
        {
            var hayModificaciones = false;
            foreach (var item in _finalidadesOriginales)
            {
                int cambios = Finalidades.Where(f => f.Key == item.Key && f.Aceptado != item.Value).Count();

                if (cambios > 0)
                {
                    hayModificaciones = true;
                    break;
                }
            }
            return hayModificaciones;
        }

        private IMvxAsyncCommand _verInformacionBasicaCommand;
        public IMvxAsyncCommand VerInformacionBasicaCommand
        {
            get
            {
                return _verInformacionBasicaCommand ?? (_verInformacionBasicaCommand = new MvxAsyncCommand(
                async () => { await ExecuteVerInformacionBasicaCommand(); },
                () => { return CanExecuteVerInformacionBasicaCommand(); }
                ));
            }
        }
        private async Task ExecuteVerInformacionBasicaCommand()
        {
            try
            {
                // On Android, a failed permission check returns before the checkbox is enabled, so
                // the user cannot tick it yet.
                if (App.IsAndroid() && !Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions()) { return; }
                // The checkbox is enabled before the PDF opens, so it stays enabled even if
                // OpenPdf throws.
                CheckInformacionBasicaEnabled = true;
                IsBusy = true;
                // The file name gets the current day, month and four-digit year, so opening it
                // again on the same day reuses the same name.
                await _documentManager.OpenPdf(_urlInformacionBasica, $"GDPR-Informacion_{DateTime.Now.ToString("ddMMyyyy")}.pdf", Title);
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
        private bool CanExecuteVerInformacionBasicaCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _verMasInformacionCommand;
        public IMvxAsyncCommand VerMasInformacionCommand
        {
            get
            {
                return _verMasInformacionCommand ?? (_verMasInformacionCommand = new MvxAsyncCommand(
                async () => { await ExecuteVerMasInformacionCommand(); },
                () => { return CanExecuteVerMasInformacionCommand(); }
                ));
            }
        }
        private async Task ExecuteVerMasInformacionCommand()
        {
            try
            {
                IsBusy = true;
                // Navigate is not awaited, so the busy flag is set and cleared right around this
                // synchronous call.
                Navigate("Protección de datos", TipoAccion.InternalWeb, _urlMasInformacion, "", false);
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
        private bool CanExecuteVerMasInformacionCommand()
        {
            return true;
        }

        private IMvxAsyncCommand<GdprFinalidadViewModel> _abrirEnlaceFinalidadCommand;
        public IMvxAsyncCommand<GdprFinalidadViewModel> AbrirEnlaceFinalidadCommand
        {
            get
            {
                return _abrirEnlaceFinalidadCommand ?? (_abrirEnlaceFinalidadCommand = new MvxAsyncCommand<GdprFinalidadViewModel>(
                async (finalidad) => { await ExecuteAbrirEnlaceFinalidadCommand(finalidad); },
                (finalidad) => { return CanExecuteAbrirEnlaceFinalidadCommand(finalidad); }
                ));
            }
        }
        /// <summary>
        /// The inner catch reports the error, and the outer finally clears the busy flag on every
        /// path.
        /// </summary>
        private async Task ExecuteAbrirEnlaceFinalidadCommand(GdprFinalidadViewModel finalidad)
        {
            try
            {
                try
                {
                    IsBusy = true;
                    // Any URL containing ".pdf" anywhere is treated as a document, including one
                    // with a query string after it. Any other URL opens in the internal web view
                    // under the screen title.
                    if (finalidad.Url.Contains(".pdf"))
                    {
                        await _documentManager.OpenPdf(finalidad.Url, $"GDPR-{finalidad.Key}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", Title);
                    }
                    else
                    {
                        Navigate(Title, TipoAccion.InternalWeb, finalidad.Url, "", false);
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteAbrirEnlaceFinalidadCommand(GdprFinalidadViewModel finalidad)
        {
            // Disabled for a null purpose or a purpose with no URL.
            return !string.IsNullOrEmpty(finalidad?.Url);
        }

        private IMvxAsyncCommand _checkInformacionBasicaCommand;
        public IMvxAsyncCommand CheckInformacionBasicaCommand
        {
            get
            {
                return _checkInformacionBasicaCommand ?? (_checkInformacionBasicaCommand = new MvxAsyncCommand(
                async () => { await ExecuteCheckInformacionBasicaCommand(); },
                () => { return CanExecuteCheckInformacionBasicaCommand(); }
                ));
            }
        }
        /// <summary>
        /// Before the document has been opened, a tap only shows a hint to open the basic
        /// information first.
        /// </summary>
        private async Task ExecuteCheckInformacionBasicaCommand()
        {
            if (CheckInformacionBasicaEnabled)
            {
                AceptadoInformacionBasica = !AceptadoInformacionBasica;
            }
            else
            {
                MostrarMensajeLecturaInformacionBasica();
            }
            // This is raised in both branches, because the setter raises only on a real change.
            // Bindings re-read the stored value even when the tap changed nothing.
            RaisePropertyChanged(() => AceptadoInformacionBasica);
        }
        private bool CanExecuteCheckInformacionBasicaCommand()
        {
            return PermiteModificarDatosSoloConsultas;
        }

        private void MostrarMensajeLecturaInformacionBasica()
        {
            // The dialog task is discarded, so this method returns without waiting for the user to
            // dismiss it.
            _ = _navigationService.ShowAlertDialogAsync(GetLocalizedText("AbrirInformacionBasica"), "GDPR", GetLocalizedSharedText("Aceptar"));
        }

        private IMvxAsyncCommand _cancelarCommand;
        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                return _cancelarCommand ?? (_cancelarCommand = new MvxAsyncCommand(
                async () => { await ExecuteCancelarCommand(); },
                () => { return CanExecuteCancelarCommand(); }
                ));
            }
        }
        private async Task ExecuteCancelarCommand()
        {
            // Nothing happens unless the user confirms in the cancel dialog.
            var userAnswer = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"));
            if (userAnswer)
            {
                if (!AceptadoInformacionBasica)
                {
                    try
                    {
                        IsBusy = true;
                    }
                    catch (Exception) { }
                    finally
                    {
                        IsBusy = false;
                    }
                }

                // A CloseWizardPresentationHint closes the whole wizard, not just this step.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
        }
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        #endregion

        #region Helper Methods

        private async Task LoadDataFromServer()
        {
            // Form texts arrive HTML-escaped. Each text is decoded for display, and its first href
            // is pulled out as the link for that purpose.
            var data = await _gdprManager.ObtenerFormulario();

            TextoInformacionBasica = ParseContenidoHtml(data.InformacionBasica);
            _urlInformacionBasica = ExtractUrlFromContenidoHtml(data.InformacionBasica);

            var finalidades = new List<GdprFinalidadViewModel>();

            if (MostrarSoloConsentimientoPublicidad)
            {
                // In advertising-only mode, P1 uses the Pse wording of the question, and no other
                // purpose is added.
                finalidades.Add(new GdprFinalidadViewModel("P1", data.Consentimientos.RecibirPublicidadTalvotix, ParseContenidoHtml(data.Consentimientos.PreguntaRecibirPublicidadTalvotixPse), ExtractUrlFromContenidoHtml(data.Consentimientos.PreguntaRecibirPublicidadTalvotixPse), PermiteModificarDatosSoloConsultas, AceptarCommand));
            } else
            {
                finalidades.Add(new GdprFinalidadViewModel("P1", data.Consentimientos.RecibirPublicidadTalvotix, ParseContenidoHtml(data.Consentimientos.PreguntaRecibirPublicidadTalvotix), ExtractUrlFromContenidoHtml(data.Consentimientos.PreguntaRecibirPublicidadTalvotix), PermiteModificarDatosSoloConsultas, AceptarCommand));

                // Only the value "R" in any letter case gives the reduced set. A null
                // TipoConsentimiento compares as not equal, so it gets all four purposes.
                tipoConsentimientoCompleto = data.TipoConsentimiento?.ToUpper() != "R";
                if (tipoConsentimientoCompleto)
                {
                    finalidades.Add(new GdprFinalidadViewModel("P2", data.Consentimientos.CesionDatosTalvotix, ParseContenidoHtml(data.Consentimientos.PreguntaCesionDatosTalvotix), ExtractUrlFromContenidoHtml(data.Consentimientos.PreguntaCesionDatosTalvotix), PermiteModificarDatosSoloConsultas, AceptarCommand));
                    finalidades.Add(new GdprFinalidadViewModel("P3", data.Consentimientos.RecibirPublicidadOtrasEmpresas, ParseContenidoHtml(data.Consentimientos.PreguntaRecibirPublicidadTerceros), ExtractUrlFromContenidoHtml(data.Consentimientos.PreguntaRecibirPublicidadTerceros), PermiteModificarDatosSoloConsultas, AceptarCommand));
                    finalidades.Add(new GdprFinalidadViewModel("P4", data.Consentimientos.CesionDatosOtrasEmpresas, ParseContenidoHtml(data.Consentimientos.PreguntaCesionDatosOtrasEmpresas), ExtractUrlFromContenidoHtml(data.Consentimientos.PreguntaCesionDatosOtrasEmpresas), PermiteModificarDatosSoloConsultas, AceptarCommand));
                }
            }

            Finalidades = finalidades;

            // Clearing first lets a repeat load rebuild the snapshot without duplicate-key errors
            // on Add. The keys P1 to P4 are distinct, so each one is added once.
            _finalidadesOriginales.Clear();
            foreach (var finalidad in finalidades)
            {
                _finalidadesOriginales.Add(finalidad.Key, finalidad.Aceptado);
            }

            TextoMasInformacion = ParseContenidoHtml(data.MasInformacion);
            // The URL and the visible link text come from the same localized string, chosen by the
            // same mode flag, so the two always match.
            _urlMasInformacion = MostrarSoloConsentimientoPublicidad ? ExtractUrlFromContenidoHtml(GetLocalizedText("LinkMasInformacionPlanesExternos")) : ExtractUrlFromContenidoHtml(GetLocalizedText("LinkMasInformacion"));
            LinkMasInformacion = MostrarSoloConsentimientoPublicidad ? ParseContenidoHtml(GetLocalizedText("LinkMasInformacionPlanesExternos")) : ParseContenidoHtml(GetLocalizedText("LinkMasInformacion"));

        }

        /// <summary>
        /// Only the &amp;lt;, &amp;gt; and &amp;quot; entities are decoded and other entities are left as
        /// they are. The input must not be null, because Replace is called on it directly.
        /// </summary>
        private string ParseContenidoHtml(string html)
        {
            // The backslash-escaped quote is replaced first so that \&quot; becomes a bare quote.
            // If &quot; were replaced first, the backslash would be left in front of it.
            return html.
                Replace("&lt;", "<"). // sustituyendo encoding para etiqueta "<"
                Replace("&gt;", ">").
                Replace("\\&quot;", "\"").Replace("&quot;", "\"");
        }

        private string ExtractUrlFromContenidoHtml(string contenidoHtml)
        {
            // The lazy group stops at the first closing quote, and only the first href in the text
            // is used.
            string regex = @"href=[""'](.*?)[""']";
            // Escaped tags are decoded first so that an href inside &lt;a ...&gt; markup can also
            // be matched.
            contenidoHtml = ParseContenidoHtml(contenidoHtml);
            Match match = new Regex(regex).Match(contenidoHtml);
            // Substring(6) removes href plus = plus the opening quote, and TrimEnd removes the
            // closing quote. Example: href="a.pdf" gives a.pdf. With no match the result is null.
            if (match.Success) return match.Value.Substring(6).TrimEnd('\"', '\'');
            return null;
        }

        /// <summary>
        /// Builds the analytics data layer with this screen's subsection names and process origin.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("otras pantallas", "proteccion de datos personales", "", "", "", "")
                .WithProcessOrigin("perfil usuario")
                .Build();
        }

        string _LinkMasInformacion;
        private bool tipoConsentimientoCompleto;
        public string LinkMasInformacion
        {
            get
            {
                return _LinkMasInformacion;
            }
            set
            {
                this.SetProperty(ref _LinkMasInformacion, value);
            }
        }
        /// <summary>
        /// Set only by the contract check. It chooses the single-purpose list, the user type sent
        /// when corroborating, and the "more information" link.
        /// </summary>
        private bool _MostrarSoloConsentimientoPublicidad;
        public bool MostrarSoloConsentimientoPublicidad
        {
            get => _MostrarSoloConsentimientoPublicidad;
            set => SetProperty(ref _MostrarSoloConsentimientoPublicidad, value);
        }

        /// <summary>
        /// Stores the result of the contract check: true when a consult-only user has no contracts.
        /// </summary>
        private bool _esContratoDefectoModoConsultas { get; set; }
        #endregion
    }
}
