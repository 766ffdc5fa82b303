/*
 * Lets the user type a recipient's phone number by hand and returns it to the calling wizard step
 * as a BizumDestinatarioViewModel. Initialize asks for contacts-read permission and, if it is
 * granted, loads the address book once into cargaAgenda. The add command then formats the typed
 * number, looks it up in that list to borrow a name, validates it, and closes this screen with the
 * result. Back and cancel close with null instead.
 */
using TorteZa.Core.Managers.Contactos;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Contacto;
using TorteZa.Core.ViewModels.Bizum;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumContactoManualViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Copied into the AvisoVisible property during Initialize.
        /// </summary>
        public bool AvisoVisible { get; set; }
    }

    public class BizumContactoManualViewModel : BaseReturnableWizardViewModel<BizumContactoManualViewModelArgs, BizumDestinatarioViewModel>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Stays null when contacts permission is refused or the load throws. The lookup in the add
        /// command uses ?. on it, so in that case no name is found.
        /// </summary>
        private List<ContactoItemViewModel> cargaAgenda;

        public BizumContactoManualViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                CargandoStr = GetLocalizedText("CargandoStr");
                Title = GetLocalizedText("Title");
                IContactosManager _contactoManager = Mvx.IoCProvider.Resolve<IContactosManager>();

                // Permission is checked first so that the address book is read only when access is
                // granted. A refusal is not an error, and the screen still works, only without
                // contact names.
                if (await TienePermisosAgenda())
                    cargaAgenda = await _contactoManager.GetAllContacts();

                AvisoVisible = InputParameter.AvisoVisible;
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Prompts the user only when the current status is not granted. It returns true only for
        /// Granted, so denied or restricted both give false.
        /// </summary>
        private async Task<bool> TienePermisosAgenda()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.ContactsRead>();

            if (status != PermissionStatus.Granted)
                status = await Permissions.RequestAsync<Permissions.ContactsRead>();

            return status == PermissionStatus.Granted;
        }

        #region properties

        private string _TelefonoDestinatarioError;
        public string TelefonoDestinatarioError
        {
            get { return _TelefonoDestinatarioError; }
            set { SetProperty(ref _TelefonoDestinatarioError, value); AgregarDestinatarioCommand.RaiseCanExecuteChanged(); }
        }

        private string _TelefonoDestinatario;
        public string TelefonoDestinatario
        {
            get { return _TelefonoDestinatario; }
            // Each edit clears the previous error and re-checks whether the add command may run.
            set { SetProperty(ref _TelefonoDestinatario, value); TelefonoDestinatarioError = String.Empty; AgregarDestinatarioCommand.RaiseCanExecuteChanged(); }
        }

        #endregion properties
        #region Commands

        private IMvxAsyncCommand _AgregarDestinatarioCommand;
        public IMvxAsyncCommand AgregarDestinatarioCommand =>
            _AgregarDestinatarioCommand ??
            (_AgregarDestinatarioCommand = new MvxAsyncCommand(async () => { await ExecuteAgregarDestinatarioCommand(); }, () => { return CanExecuteAgregarDestinatarioCommand(); }));
        private async Task ExecuteAgregarDestinatarioCommand()
        {
            try
            {
                IContactosManager _contactoManager = Mvx.IoCProvider.Resolve<IContactosManager>();
                var telefonoFormateado = _contactoManager.FormatearNumeroTelefono(TelefonoDestinatario);

                // Matching is exact string equality on the formatted number, and when several
                // contacts share that number the first one wins.
                var contactoEncontradoPorNumero = cargaAgenda?.Where(c => c.Telefono == telefonoFormateado).FirstOrDefault();

                // The validator service decides validity only when the command executes. An
                // invalid number sets a localized error instead of closing the screen.
                if (EsTelefonoInternacionalOMovilNacionalValido(telefonoFormateado))
                {
                    // If no contact matches, or the matching contact has an empty name, a fixed
                    // Spanish placeholder is used as the name.
                    BizumDestinatarioViewModel destinatario = new BizumDestinatarioViewModel()
                    {
                        Telefono = telefonoFormateado,
                        Nombre = (contactoEncontradoPorNumero != null && !string.IsNullOrEmpty(contactoEncontradoPorNumero.Nombre) ? contactoEncontradoPorNumero.Nombre : "Destinatario desconocido")
                    };
                    // Closing with the recipient returns it to the calling step as this screen's
                    // result.
                    await _navigationService.Close(this, destinatario);
                }
                else
                    TelefonoDestinatarioError = GetLocalizedText("TelefonoError");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteAgregarDestinatarioCommand()
        {
            // Emptiness is the only thing that disables the command; the number's format is
            // checked on execute.
            return !String.IsNullOrEmpty(TelefonoDestinatario);
        }

        private bool EsTelefonoInternacionalOMovilNacionalValido(string telefono)
        {
            return Mvx.IoCProvider.Resolve<IValidatorService>().ValidarTelefonoMovil(telefono);
        }

        #endregion Commands

        private bool _AvisoVisible;
        public bool AvisoVisible
        {
            get { return _AvisoVisible; }
            set { SetProperty(ref _AvisoVisible, value); }
        }

        /// <summary>
        /// Back and cancel both close with null, which the caller receives as no recipient chosen.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return _navigationService.Close(this, null);
        }

        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Close(this, null);
        }
    }
}
