/*
 * Backs the personal-data step of a wizard: Initialize fills the header from App.Usuario, then
 * loads contact details and the email list concurrently, turning every missing string into a
 * localized "not specified" text. Each email load keeps cloned copies in _emailsInicial, and
 * AceptarCommand later compares them with the live Emails list to find which principal flags
 * changed before going to the signing screen. Commands are created lazily, and their can-execute
 * state follows NoSoloConsultas, CambiosEmailsPermitidos and PermiteModificarTelefono, whose
 * setters raise CanExecuteChanged. The photo commands capture or pick an image, shrink it to a
 * thumbnail, upload it and only then update ImagenUsuario. A hidden command shows and copies the
 * push-notification device id after ten taps.
 */
#region Using Bancomovil App

using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

#endregion

#region Using System

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels;

#endregion

#region Usings de Talvotix

using TorteZa.Core.Presenters;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Services;
using TorteZa.Core.Helpers;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.JaltatixManagers.Gdpr;

#endregion

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step whose state is filled in Initialize; until that finishes, every bindable
    /// property is null or false.
    /// </summary>
    public class MisDatosViewModel : BaseWizardViewModel
    {
        #region constructors
        /// <summary>
        /// Baseline for ActualizarCambiosEmails, holding the Clone() of each loaded email while the
        /// originals go to Emails; it is rebuilt on every LoadListadoEmails, so reloading after
        /// adding an address also resets the baseline.
        /// </summary>
        List<MisDatosEmailViewModel> _emailsInicial;
        readonly IUserManager _userManager;
        readonly IImageService _imageService;
        readonly IDocumentManager _documentManager;
        private readonly IGdprManager _gdprManager;
        private readonly IUsuarioManager _usuarioManager;
        /// <summary>
        /// href taken from the GDPR form's basic-information HTML; null when the user has no
        /// operation permission, the form has no link or the HTML is empty, in which case the
        /// data-protection command falls back to a fixed address.
        /// </summary>
        private string _urlInformacionBasica;
        /// <summary>
        /// Unmasked phone as returned by the service, passed on to the phone-change screen; the
        /// bindable TelefonoContacto holds only the display form, and this field stays null when
        /// the user has no phone.
        /// </summary>
        private string telefonoContacto;

        /// <summary>
        /// Only stores the dependencies; no data is loaded until Initialize runs.
        /// </summary>
        public MisDatosViewModel(IUserManager userManager, IImageService imageService,
        IDocumentManager documentManager, IGdprManager gdprManager, IUsuarioManager usuarioManager)
            : base()
        {
            _userManager = userManager;
            _imageService = imageService;
            _documentManager = documentManager;
            _gdprManager = gdprManager;
            _usuarioManager = usuarioManager;
        }
        #endregion

        #region Prepare and Initialize
        public override void Prepare()
        {
            base.Prepare();
        }

        /// <summary>
        /// Sets the busy flag for the whole load and clears it in finally, so the screen is never
        /// left busy; an exception from either concurrent load goes to the shared error handler and
        /// skips the NoSoloConsultas assignment.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");

                IsBusy = true;

                // Synchronous and independent of the service calls, so the header is filled before
                // the two remote loads start.
                LoadDatosUsuario();
                // Both tasks are started before either is awaited, so the contact and email
                // requests overlap; Task.WhenAll completes only when both finish and rethrows a
                // failure from either.
                Task informationContactYasent = LoadInformacionContacto();
                Task listadoEmails = LoadListadoEmails();

                await Task.WhenAll(informationContactYasent, listadoEmails);

                // True for every login type except ParticularSoloConsulta; the setter also
                // refreshes CambiarImagenUsuarioCommand so the photo button follows it.
                NoSoloConsultas = !(App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta);

                var ops = Mvx.IoCProvider.Resolve<IOperativasManager>();
                // Going through the setter raises CanExecuteChanged on
                // CambiarTelefonoUsuarioCommand, whose can-execute reads this flag.
                PermiteModificarTelefono = false;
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

        /// <summary>
        /// When App.Usuario is null, the header properties keep their previous values.
        /// </summary>
        private void LoadDatosUsuario()
        {
            if (App.Usuario != null)
            {
				ImagenUsuario = App.Usuario?.FotoBytes;
				NombreCompleto = App.Usuario?.NombreCompleto;
				// A default DateTime means no recorded access, so the current time is shown
				// instead.
				var ultimaConexion = App.Usuario?.FechaUltimoAcceso != default(DateTime) ? App.Usuario.FechaUltimoAcceso : DateTime.Now;
                // Two placeholders in the localized text: the date as two-digit day/month then
                // year, and the time with the invariant short pattern HH:mm, e.g. 14:05.
                UltimaConexion = string.Format(GetLocalizedText("UltimaConexion"), ultimaConexion.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), ultimaConexion.ToString("t", CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Nothing is assigned when the response or its DatosContacto is null, so the fields stay
        /// null rather than showing the fallback; each assigned string uses the fallback when it is
        /// null or empty.
        /// </summary>
        private async Task LoadInformacionContacto()
        {
            var response = await _usuarioManager.GetDatosContacto();

            var datosExtendidos = response?.DatosContacto?.DatosExtendidos;
            var noEspecificado = GetLocalizedText("NoEspecificado");

            if (response != null && response.DatosContacto != null)
            {
                Nombre = !string.IsNullOrEmpty(response.DatosContacto.Nombre) ? response.DatosContacto.Nombre : noEspecificado;
                Apellidos = !string.IsNullOrEmpty(response.DatosContacto.Apellidos) ? response.DatosContacto.Apellidos : noEspecificado;
                Domicilio = !string.IsNullOrEmpty(response.DatosContacto.Direccion) ? response.DatosContacto.Direccion : noEspecificado;

                // Guardamos el telefono obtenido en una variable informativa y un return con el numero truncado al hacer de variable visual
                if (!string.IsNullOrEmpty(response.DatosContacto.Telefono))
                {
                    TelefonoContacto = response.DatosContacto.Telefono.Trim().TruncateMiddle(3, 3, '*');
                    // The untrimmed original is kept for the phone-change screen, while the
                    // trimmed value is masked for display.
                    telefonoContacto = response.DatosContacto.Telefono;
                }
                else
                {
                    // Only the display text changes here; the raw field keeps whatever it held
                    // before, null on first load.
                    TelefonoContacto = GetLocalizedText("UsuarioSinTelefono");
                }

                DocumentoIdentificativo = !string.IsNullOrEmpty(response.DatosContacto.Nif) ? response.DatosContacto.Nif : noEspecificado;

                // Parte del DatosExtendidos
                if (datosExtendidos != null)
                {
                    // Without extended data, birth date, civil status, nationality, countries,
                    // profession, studies and CNAE all stay null.
                    if (datosExtendidos.FechaNacimiento.HasValue)
                    {
                        // No culture is passed, so the current culture is used, and in a custom
                        // format "/" is that culture's date separator, which may not be a slash.
                        FechaNacimiento = datosExtendidos.FechaNacimiento.Value.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        FechaNacimiento = noEspecificado;
                    }
                    // Same empty-to-fallback rule as the contact fields above.
                    EstadoCivil = !string.IsNullOrEmpty(datosExtendidos.EstadoCivil) ? datosExtendidos.EstadoCivil : noEspecificado;
                    Nacionalidad = !string.IsNullOrEmpty(datosExtendidos.Nacionalidad) ? datosExtendidos.Nacionalidad : noEspecificado;
                    PaisNacimiento = !string.IsNullOrEmpty(datosExtendidos.PaisNacimiento) ? datosExtendidos.PaisNacimiento : noEspecificado;
                    PaisResidencia = !string.IsNullOrEmpty(datosExtendidos.PaisResidencia) ? datosExtendidos.PaisResidencia : noEspecificado;
                    Profesion = !string.IsNullOrEmpty(datosExtendidos.Profesion) ? datosExtendidos.Profesion : noEspecificado;
                    Estudios = !string.IsNullOrEmpty(datosExtendidos.Estudios) ? datosExtendidos.Estudios : noEspecificado;
                    CNAE = !string.IsNullOrEmpty(datosExtendidos.CNAE) ? datosExtendidos.CNAE : noEspecificado;
                }
            }
        }

        /// <summary>
        /// Runs from Initialize and again after a new email is added; the GDPR form is fetched only
        /// for private users with operation permissions, and it decides whether the email list can
        /// be edited.
        /// </summary>
        private async Task LoadListadoEmails()
        {
            var emailsList = await _usuarioManager.ConsultaEmails();

            if (App.Usuario.EsUsuarioParticularConPermisosOperacion())
            {
                var response = await _gdprManager.ObtenerFormulario();
                // A null response or null InformacionBasica yields a null URL through
                // ExtractUrlFromContenidoHtml's empty check.
                _urlInformacionBasica = ExtractUrlFromContenidoHtml(response?.InformacionBasica);

                // Editing is allowed only when the form came back and its advertising-consent
                // value is exactly 0; the setter refreshes InsertarNuevoEmailCommand.
                CambiosEmailsPermitidos = response != null && response.Consentimientos.RecibirPublicidadTalvotix == 0;
            }
            else
            {
                CambiosEmailsPermitidos = false;
            }

            var emailTemporal = new List<MisDatosEmailViewModel>();
            _emailsInicial = new List<MisDatosEmailViewModel>();
            // Each item gets the shared selection command and the same Editable flag, so all rows
            // are editable or none are.
            foreach (var item in emailsList)
            {
                var emailTemp = new MisDatosEmailViewModel
                {
                    Email = item.Email,
                    EsPrincipal = item.Principal,
                    Indicador = item.IndicadorEmail,
                    SeleccionarEmailPrincipalCommand = SeleccionarEmailPrincipalCommand,
                    Editable = CambiosEmailsPermitidos
                };
                emailTemporal.Add(emailTemp);
                // The live item goes to Emails and its clone to the baseline, so selecting a new
                // principal changes only the live list and the later comparison can see the
                // difference.
                _emailsInicial.Add(emailTemp.Clone());
            }

            // The whole collection is replaced, so bindings get a single notification rather than
            // one per item.
            Emails = emailTemporal;
        }

        /// <summary>
        /// Created on first access and then reused; with the last argument false, MvxAsyncCommand
        /// ignores a new execution while one is still running.
        /// </summary>
        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                return _cancelarCommand ??= new MvxAsyncCommand(async () =>

                {
                    await ExecuteCancelarCommand();
                }, () =>
                {
                    return CanExecuteCancelarCommand();
                }
                , false);
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            await OnCancelRequested();
        }

        /// <summary>
        /// Always enabled, so cancelling is possible in every state.
        /// </summary>
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        /// <summary>
        /// Only Particular logins get a confirmation dialog; other types close directly. The
        /// &amp;&amp; short-circuits, so a declined confirmation returns false without changing the
        /// presentation.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            bool ret = true;
            if (App.Usuario.TipoUsuario == TipoDeLogin.Particular)
            {
                ret = await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("MisDatosCancelProcessMessage"),
                GetLocalizedSharedText("MisDatosCancelProcessTitle"),
                GetLocalizedSharedText("Si"),
                GetLocalizedSharedText("No")
                );
            }

            return ret && await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        #endregion

        #region MVVM Properties

        private byte[] _imagenUsuario;

        /// <summary>
        /// Thumbnail bytes shown as the avatar; set to null after the photo is deleted and only
        /// changed from inside this class.
        /// </summary>
        public byte[] ImagenUsuario
        {
            get => _imagenUsuario;
            private set => SetProperty(ref _imagenUsuario, value);
        }

        private string _nombreCompleto;
        public string NombreCompleto
        {
            get => _nombreCompleto;
            private set => SetProperty(ref _nombreCompleto, value);
        }

        private string _ultimaConexion;
        public string UltimaConexion
        {
            get => _ultimaConexion;
            private set => SetProperty(ref _ultimaConexion, value);
        }

        /// <summary>
        /// Display form of the phone: masked number, or the localized "no phone" text.
        /// </summary>
        private string _telefonoContacto;
        public string TelefonoContacto
        {
            get => _telefonoContacto;
            private set => SetProperty(ref _telefonoContacto, value);
        }

        /// <summary>
        /// Enabled only while PermiteModificarTelefono is true; the lambda reads the flag on each
        /// evaluation, so the setter's RaiseCanExecuteChanged is what makes the UI re-query it.
        /// </summary>
        public IMvxAsyncCommand CambiarTelefonoUsuarioCommand
        {
            get
            {
                return _cambiarTelefonoUsuarioCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteCambiarTelefonoUsuarioCommand();
                }, () =>
                {
                    return CanExecuteCambiarTelefonoUsuarioCommand();
                }
                , false);
            }
        }

        /// <summary>
        /// Passes the raw number, not the masked text; the navigation returns no result, so this
        /// screen keeps its current phone display afterwards.
        /// </summary>
        private async Task ExecuteCambiarTelefonoUsuarioCommand()
        {
            try
            {
                IsBusy = true;
                var args = new MisDatosModificarTelefonoViewModelArgs { TelefonoContacto = telefonoContacto };
                await _navigationService.Navigate<MisDatosModificarTelefonoViewModel, MisDatosModificarTelefonoViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }

        }

        private bool CanExecuteCambiarTelefonoUsuarioCommand()
        {
            return PermiteModificarTelefono;
        }

        private bool _permiteModificarTelefono;
        public bool PermiteModificarTelefono
        {
            get => _permiteModificarTelefono;
            // SetProperty runs first, so the command's can-execute sees the new value when it is
            // re-queried.
            set
            {
                SetProperty(ref _permiteModificarTelefono, value);
                CambiarTelefonoUsuarioCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Enabled only when NoSoloConsultas is true, which keeps consultation-only users from
        /// changing the photo.
        /// </summary>
        public IMvxAsyncCommand CambiarImagenUsuarioCommand
        {
            get
            {
                return _cambiarImagenUsuarioCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteCambiarImagenUsuarioCommand();
                }, () =>
                {
                    return CanExecuteCambiarImagenUsuarioCommand();
                }
                , false);
            }
        }

        /// <summary>
        /// The sheet returns the text of the tapped option, and it is compared with the same
        /// localized strings used to build the options; cancelling returns another value that
        /// matches no branch, so nothing runs.
        /// </summary>
        private async Task ExecuteCambiarImagenUsuarioCommand()
        {
            var options = new List<string>()
            {
               GetLocalizedText("Eliminarfoto"),
               GetLocalizedText("Hacerfoto"),
               GetLocalizedText("Seleccionarfoto")
            };
            // Awaited before the busy flag is set, so the busy indicator does not cover the choice
            // dialog.
            var result = await _navigationService.ShowActionSheetDialogAsync(GetLocalizedText("Foto"), GetLocalizedText("Cancel"), options, ConfirmationButtonStyle.Blanco);

            try
            {
                IsBusy = true;
                if (result.Equals(GetLocalizedText("Eliminarfoto")))
                {
                    await EliminarFotoUsuario();
                }
                else if (result.Equals(GetLocalizedText("Hacerfoto")))
                {
                    await HacerFotografia();
                }
                else if (result.Equals(GetLocalizedText("Seleccionarfoto")))
                {
                    await SeleccionarImagenGaleria();
                }

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteCambiarImagenUsuarioCommand()
        {
            return NoSoloConsultas;
        }

        string nombre;
        /// <summary>
        /// The contact properties below hold either the service value or the localized fallback,
        /// and are assigned only by LoadInformacionContacto in this class.
        /// </summary>
        public string Nombre
        {
            get => nombre;
            set => SetProperty(ref nombre, value);
        }

        string apellidos;
        public string Apellidos
        {
            get => apellidos;
            set => SetProperty(ref apellidos, value);
        }

        string domicilio;
        public string Domicilio
        {
            get => domicilio;
            set => SetProperty(ref domicilio, value);
        }
        string documentoIdentificativo;
        public string DocumentoIdentificativo
        {
            get => documentoIdentificativo;
            set => SetProperty(ref documentoIdentificativo, value);
        }

        string fechaNacimiento;
        public string FechaNacimiento
        {
            get => fechaNacimiento;
            set => SetProperty(ref fechaNacimiento, value);
        }

        string estadoCivil;
        public string EstadoCivil
        {
            get => estadoCivil;
            set => SetProperty(ref estadoCivil, value);
        }
        string nacionalidad;
        public string Nacionalidad
        {
            get => nacionalidad;
            set => SetProperty(ref nacionalidad, value);
        }

        string paisNacimiento;
        public string PaisNacimiento
        {
            get => paisNacimiento;
            set => SetProperty(ref paisNacimiento, value);
        }

        string paisResidencia;
        public string PaisResidencia
        {
            get => paisResidencia;
            set => SetProperty(ref paisResidencia, value);
        }

        string profesion;
        public string Profesion
        {
            get => profesion;
            set => SetProperty(ref profesion, value);
        }

        string estudios;
        public string Estudios
        {
            get => estudios;
            set => SetProperty(ref estudios, value);
        }

        string cnae;
        public string CNAE
        {
            get => cnae;
            set => SetProperty(ref cnae, value);
        }

        private bool _NoSoloConsultas;
        /// <summary>
        /// The setter also refreshes CambiarImagenUsuarioCommand, whose can-execute reads this
        /// flag.
        /// </summary>
        public bool NoSoloConsultas
        {
            get => _NoSoloConsultas;
            set
            {
                SetProperty(ref _NoSoloConsultas, value);
                CambiarImagenUsuarioCommand.RaiseCanExecuteChanged();
            }
        }

        bool _cambiosEmailPermitidos = false;
        /// <summary>
        /// Stays false until LoadListadoEmails decides; its private setter refreshes
        /// InsertarNuevoEmailCommand so the add button follows it.
        /// </summary>
        public bool CambiosEmailsPermitidos
        {
            get => _cambiosEmailPermitidos;
            private set
            {
                SetProperty(ref _cambiosEmailPermitidos, value);
                InsertarNuevoEmailCommand.RaiseCanExecuteChanged();
            }
        }

        IList<MisDatosEmailViewModel> _emails;
        /// <summary>
        /// Live, editable email rows; ExecuteSeleccionarEmailPrincipalCommand changes their
        /// EsPrincipal flags in place.
        /// </summary>
        public IList<MisDatosEmailViewModel> Emails
        {
            get => _emails;
            private set => SetProperty(ref _emails, value);
        }

        /// <summary>
        /// No can-execute function is given, so the command is always enabled.
        /// </summary>
        public IMvxAsyncCommand MostrarInfoPreteccionDatosCommand
        {
            get
            {
                return _motrarInfoProteccionDatosCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteMostrarInfoPreteccionDatosCommand();
                });
            }
        }

        /// <summary>
        /// Prefers the URL taken from the GDPR form and otherwise uses a fixed default address; the
        /// saved file name carries the current date as eight digits, day, month and year.
        /// </summary>
        private async Task ExecuteMostrarInfoPreteccionDatosCommand()
        {
            try
            {
                IsBusy = true;

                if (!string.IsNullOrEmpty(_urlInformacionBasica))
                {
                    await _documentManager.OpenPdf(_urlInformacionBasica, "LOPD_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "LOPD.pdf");
                }
                else
                {
                    await _documentManager.OpenPdf("https://media.bank.example/es/gdpr/basica.pdf", "LOPD_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "LOPD.pdf");
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand InsertarNuevoEmailCommand
        {
            get
            {
                return _insertarNuevoEmailCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteInsertarNuevoEmailCommand();
                }, () =>
                {
                    return CanExecuteInsertarNuevoEmailCommand();
                }
                , false);
            }
        }

        /// <summary>
        /// Sends the current addresses to the new-email screen and reloads only when it returns a
        /// result whose value is true; a null result skips the reload.
        /// </summary>
        private async Task ExecuteInsertarNuevoEmailCommand()
        {
            try 
            {
                var args = new MisDatosNuevoEmailViewModelArgs
                {
                    EmailsActuales = Emails.Select(e => e.Email).ToList()
                };
                var result = await _navigationService.Navigate<MisDatosNuevoEmailViewModel, MisDatosNuevoEmailViewModelArgs, BoolViewModelResult>(args);
                if (result != null && result.Result == true)
                {
                    // Busy is set only for the reload, not while the other screen is open; finally
                    // clears it on every path.
                    IsBusy = true;
                    await LoadListadoEmails();
                }

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Adding follows the same flag that marks each row editable.
        /// </summary>
        private bool CanExecuteInsertarNuevoEmailCommand()
        {
            return CambiosEmailsPermitidos;
        }

        /// <summary>
        /// Compares case-insensitively with culture-sensitive ToLower and scans the whole list
        /// without stopping at the first match; a null Emails or a null address in it throws.
        /// </summary>
        private bool EmailYaExiste(string email)
        {
            bool ret = false;
            foreach (MisDatosEmailViewModel em in Emails)
            {
                if (em.Email.ToLower() == email.ToLower())
                {
                    ret = true;
                }
            }

            return ret;
        }

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                // Built from method groups; the false argument blocks overlapping executions, so a
                // double tap cannot send the user to the signing screen twice.
                return _aceptarCommand ??= new MvxAsyncCommand(ExecuteAceptarCommand, CanExecuteAceptarCommand, false);
            }
        }


        /// <summary>
        /// When email changes are not allowed, Aceptar does nothing: no comparison and no
        /// navigation.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;
                if (CambiosEmailsPermitidos == true)
                {
                    await ActualizarCambiosEmails();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Rows are matched to the baseline by Indicador, and a change is recorded only when the
        /// principal flag differs; rows with no match in Emails are skipped. Example: baseline A
        /// principal and B not, user picks B, giving two entries, A true→false and B false→true,
        /// each with the same address as old and new.
        /// </summary>
        private async Task ActualizarCambiosEmails()
        {
            var result = new List<ModificacionEmailDto>();
            foreach (MisDatosEmailViewModel oldmail in _emailsInicial)
            {
                MisDatosEmailViewModel mail = Emails.FirstOrDefault(x => x.Indicador == oldmail.Indicador);
                if (mail != null && oldmail.EsPrincipal != mail.EsPrincipal)
                {
                    result.Add(new ModificacionEmailDto
                    {
                        EmailViejo = oldmail.Email,
                        EmailNuevo = mail.Email,
                        PrincipalNuevo = mail.EsPrincipal,
                        PrincipalViejo = oldmail.EsPrincipal,
                        ClaveIntMailIndicadorEmail = oldmail.Indicador
                    });
                }
            }

            // Any change goes to the signing screen with the list; with no changes the user goes
            // straight to the profile screen.
            if (result.Any())
            {
                var resultEmails = new List<ModificacionEmailDto>();
                resultEmails.AddRange(result);
                var message = new MisDatosModificarEmailPrincipalFirmarViewModelArgs { Emails = resultEmails };
                await _navigationService.Navigate<MisDatosModificarEmailPrincipalFirmarViewModel, MisDatosModificarEmailPrincipalFirmarViewModelArgs>(message);
            }
            else
            {
                await _navigationService.Navigate<PerfilUsuarioViewModel>();
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            return true;
        }

        /// <summary>
        /// One instance is shared by every email row; can-execute needs a non-null row and
        /// CambiosEmailsPermitidos, read when the command is queried.
        /// </summary>
        public IMvxAsyncCommand<MisDatosEmailViewModel> SeleccionarEmailPrincipalCommand
        {
            get
            {
                return _seleccionarEmailPrincipal ??= new MvxAsyncCommand<MisDatosEmailViewModel>(
                    async (MisDatosEmailViewModel email) =>
                    {
                        await ExecuteSeleccionarEmailPrincipalCommand(email);
                    }, (MisDatosEmailViewModel email) =>
                    {
                        return CanExecuteSeleccionarEmailPrincipalCommand(email);
                    } 
                    , false);
            }
        }

        /// <summary>
        /// Clears every flag, then sets the chosen row, so a row from Emails ends up as the only
        /// principal; the change stays local until Aceptar compares it with the baseline.
        /// </summary>
        private async Task ExecuteSeleccionarEmailPrincipalCommand(MisDatosEmailViewModel email)
        {
            try
            {
                foreach (MisDatosEmailViewModel em in Emails)
                {
                    em.EsPrincipal = false;
                }

                email.EsPrincipal = true;

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarEmailPrincipalCommand(MisDatosEmailViewModel email)
        {
            return email != null && CambiosEmailsPermitidos == true;
        }

        /// <summary>
        /// Backing fields for the lazily built commands; each is assigned on the first read of its
        /// property.
        /// </summary>
        IMvxAsyncCommand _cancelarCommand;
        IMvxAsyncCommand _cambiarTelefonoUsuarioCommand;
        IMvxAsyncCommand _cambiarImagenUsuarioCommand;
        IMvxAsyncCommand _motrarInfoProteccionDatosCommand;
        IMvxAsyncCommand _insertarNuevoEmailCommand;
        IMvxAsyncCommand _aceptarCommand;
        IMvxAsyncCommand<MisDatosEmailViewModel> _seleccionarEmailPrincipal;
        #endregion

        #region Helper methods

        /// <summary>
        /// The server delete runs first, so if it throws, the avatar keeps the old image and the
        /// exception reaches the caller's catch.
        /// </summary>
        private async Task EliminarFotoUsuario()
        {
            var ops = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
            await ops.EliminarFoto();
            ImagenUsuario = null;
        }

        /// <summary>
        /// Returns quietly when Android permissions fail, capture is unsupported or the user
        /// cancels (null photo); the avatar is updated only after the thumbnail upload succeeds.
        /// </summary>
        private async Task HacerFotografia()
        {
            try
            {
                if (App.IsAndroid() && !Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions())
                {
                    return;
                }
                if (!MediaPicker.IsCaptureSupported)
                {
                    return;
                }

                FileResult photo = await MediaPicker.CapturePhotoAsync();

                if (photo == null)
                {
                    return;
                }

                // On Android the orientation is fixed before the file is read, so the thumbnail is
                // built from the corrected image.
                if (App.IsAndroid())
                {
                    await Mvx.IoCProvider.Resolve<Mobile.Platform.Media.IMediaFileExtensions>().FixOrientationAsync(photo);
                }

                var image = await photo.OpenReadAsync();
                // The upload uses the reduced thumbnail, not the full photo, together with the
                // content type the picker reported.
                byte[] thumbnail = _imageService.CreateThumbnail(image.ToArray(), ImageSize.Thumbnail);

                var ops = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
                await ops.AñadirModificarFoto(thumbnail, photo.ContentType);
                ImagenUsuario = thumbnail;
            }
            catch (Microsoft.Maui.ApplicationModel.PermissionException ex)
            {
                // A PermissionException from the capture is turned into an alert; other exceptions
                // are caught by the next clause and go no further.
                await _navigationService.ShowAlertDialogAsync("", "", GetLocalizedSharedText("Ok"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pipeline as HacerFotografia, but the image comes from
        /// IMediaStorageService.PickPhoto; errors go to the shared handler, and finally clears the
        /// busy flag the caller also set.
        /// </summary>
        private async Task SeleccionarImagenGaleria()
        {
            try
            {
                if (!MediaPicker.IsCaptureSupported)
                {
                    return;
                }

                var mediaService = Mvx.IoCProvider.Resolve<IMediaStorageService>();
                FileResult photo = await mediaService.PickPhoto();

                if (photo == null)
                {
                    return;
                }

                if (App.IsAndroid())
                {
                    await Mvx.IoCProvider.Resolve<Mobile.Platform.Media.IMediaFileExtensions>().FixOrientationAsync(photo);
                }

                var image = await photo.OpenReadAsync();
                byte[] thumbnail = _imageService.CreateThumbnail(image.ToArray(), ImageSize.Thumbnail);

                var perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
                await perfiladoManager.AñadirModificarFoto(thumbnail, photo.ContentType);
                ImagenUsuario = thumbnail;

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Public entry that runs the camera capture under the busy flag; HacerFotografia handles
        /// its own exceptions, so this catch sees only what escapes it.
        /// </summary>
        public async Task OnWritePermissionGranted()
        {
            try
            {
                IsBusy = true;
                await HacerFotografia();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Mostrar Identificadores para Notificaciones push
        /// <summary>
        /// Counts taps on the hidden diagnostic command and is reset to 0 after each display: taps
        /// 1–9 do nothing and the 10th shows the dialog.
        /// </summary>
        private int contadorMostrarIdNotificaciones;
        private const int LIMITE_MOSTRAR_ID_NOTIFICACIONES = 10;

        public IMvxAsyncCommand MostrarIdNotificacionesCommand
        {
            get
            {
                return _mostrarIdNotificacionesCommand ??= new MvxAsyncCommand(
                                    async () =>
                                    {
                                        await ExecuteMostrarIdNotificacionesCommand();
                                    }, () =>
                                    {
                                        return CanExecuteMostrarIdNotificacionesCommand();
                                    }
                                    , false);
            }
        }

        private IMvxAsyncCommand _mostrarIdNotificacionesCommand;
        private async Task ExecuteMostrarIdNotificacionesCommand()
        {
            try
            {
                contadorMostrarIdNotificaciones++;
                if (contadorMostrarIdNotificaciones >= LIMITE_MOSTRAR_ID_NOTIFICACIONES)
                {
                    // Resolved only on the tap that reaches the limit.
                    var deviceNotificationService = Mvx.IoCProvider.Resolve<IDevicePushNotificationService>();

                    // The localized text gets the device id and a yes/no for whether each of the
                    // identity and session tokens is present; the token values are never shown.
                    await _navigationService.ShowAlertDialogAsync(string.Format(GetLocalizedText("IdNotificacionesCopiado"),
                        deviceNotificationService.NotificationDeviceId,
                        !string.IsNullOrEmpty(App.Usuario?.TokenIdentity) ? GetLocalizedSharedText("Si") : GetLocalizedSharedText("No"),
                        !string.IsNullOrEmpty(App.Usuario?.SessionToken) ? GetLocalizedSharedText("Si") : GetLocalizedSharedText("No")),
                        "Id notificaciones e identidad");
                    // The reset comes after the awaited dialog, so if the dialog throws, the
                    // counter stays at the limit and the next tap shows it again.
                    contadorMostrarIdNotificaciones = 0;
                    // The device id is copied to the clipboard after the dialog closes.
                    await Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.SetTextAsync(deviceNotificationService.NotificationDeviceId);
                }

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteMostrarIdNotificacionesCommand()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Analytics data layer for this screen: two named subsection levels followed by four empty
        /// ones.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("otras pantallas", "mis datos", "", "", "", "")
                .Build();
        }

        #region Gdpr

        /// <summary>
        /// Only the angle-bracket and quote entities are replaced. Other entities are left as they
        /// are.
        /// </summary>
        private string ParseContenidoHtml(string html)
        {
            //El HTML viene escapado en este formato "&lt;a href=\&quot;...\&quot; target=\&quot;_blank\&quot; rel=\&quot;noopener noreferrer\&quot;&gt;\nCondiciones generales de la Banca Online/Movil\n&lt;/a&gt;"
            //Reemplazar &lt; por <
            //Reemplazar &gt; por >
            //Reemplazar \&quot; y &quot; por "
            return html.Replace("&lt;", "<").Replace("&gt;", ">").Replace("\\&quot;", "\"").Replace("&quot;", "\"");
        }

        /// <summary>
        /// Returns null for null or empty input or when no href is found; otherwise returns the
        /// first href value after the entities are unescaped.
        /// </summary>
        private string ExtractUrlFromContenidoHtml(string contenidoHtml)
        {
            if (string.IsNullOrEmpty(contenidoHtml))
            {
                return null;
            }

            // Lazy capture, so the value ends at the first quote of either kind, and only the
            // first href in the content is used.
            string pattern = "href=[\"'](.*?)[\"']";
            // Only &lt;, &gt; and &quot; are unescaped, so other entities in the content reach the
            // regex unchanged.
            contenidoHtml = ParseContenidoHtml(contenidoHtml);
            Regex regex = new Regex(pattern);
            Match match = regex.Match(contenidoHtml);

            if (match.Success)
            {
                // The match starts with href and its opening quote, six characters, so
                // Substring(6) drops them and TrimEnd drops the closing quote: href="a/b.pdf"
                // becomes a/b.pdf.
                return match.Value.Substring(6).TrimEnd(new[] {'"', '\''}); ;
            }
            else 
            { 
                return null; 
            }
        }
        #endregion
    }
}
