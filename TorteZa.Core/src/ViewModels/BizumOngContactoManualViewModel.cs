/*
 * Lets the user type an ONG phone code by hand and returns it as a single
 * BizumDestinatarioViewModel. Initialize loads the ONG list once into _Ongs. When
 * AgregarDestinatarioCommand runs, the typed number is looked up in that list to attach a display
 * name, and left with an empty name when it is not found. The command is enabled only for input of
 * exactly five characters, and back and cancel close with a null result.
 */
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.Services.Contacto;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Models;
using TorteZa.Core.Helpers;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class BizumOngContactoManualViewModelArgs : BaseViewModelArgs
    {
    }

    public class BizumOngContactoManualViewModel : BaseReturnableWizardViewModel<BizumOngContactoManualViewModelArgs, BizumDestinatarioViewModel>
    {
        /// <summary>
        /// Lookup table for names, null until Initialize assigns it; the command reads it through
        /// ?. and so tolerates null.
        /// </summary>
        private List<ContactoItemViewModel> _Ongs;
        private string _TelefonoDestinatarioError;
        private string _TelefonoDestinatario;
        private IMvxAsyncCommand _AgregarDestinatarioCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public BizumOngContactoManualViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                _Ongs = await CargarOngs();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Same loading as the agenda screen except for the name: when Nombre is present it is
        /// joined to Alias with a space, otherwise Alias is used alone. A null or empty response
        /// gives an empty list, and an exception returns the entries built so far.
        /// </summary>
        private async Task<List<ContactoItemViewModel>> CargarOngs()
        {
            var bizumComunService = Mvx.IoCProvider.Resolve<IBizumComunManager>();
            var listaRetorno = new List<ContactoItemViewModel>();
            try
            {
                var responseService = await bizumComunService.ConsultaListadoOngs();
                if (responseService != null && responseService.Any())
                {
                    foreach (var item in responseService)
                    {
                        var contacto = new ContactoItemViewModel
                        {
                            Nombre = !string.IsNullOrEmpty(item.Nombre) ? $"{item.Nombre.ToCamelCaseText()} {item.Alias.ToCamelCaseText()}" : $"{item.Alias.ToCamelCaseText()}",
                            Telefono = item.Telefono,
                        };
                        listaRetorno.Add(contacto);
                    }
                }
                return listaRetorno.ToList();
            }
            catch (Exception)
            {
                return listaRetorno;
            }
        }

        public string TelefonoDestinatarioError
        {
            get { return _TelefonoDestinatarioError; }
            set
            {
                SetProperty(ref _TelefonoDestinatarioError, value);
                // Refreshes the command state whenever the error text changes.
                AgregarDestinatarioCommand.RaiseCanExecuteChanged();
            }
        }

        public string TelefonoDestinatario
        {
            get { return _TelefonoDestinatario; }
            set
            {
                SetProperty(ref _TelefonoDestinatario, value);
                // Any edit clears the previous error message before the command state is
                // re-evaluated.
                TelefonoDestinatarioError = string.Empty;
                AgregarDestinatarioCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand AgregarDestinatarioCommand => _AgregarDestinatarioCommand ?? (_AgregarDestinatarioCommand = new MvxAsyncCommand(async () => await ExecuteAgregarDestinatarioCommand(), () => CanExecuteAgregarDestinatarioCommand()));
        /// <summary>
        /// Looks up the name by exact string equality on Telefono. For example, typing "00123" when
        /// no ONG has that Telefono closes with Telefono "00123" and an empty Nombre. Errors go to
        /// HandleTalvotixError with false.
        /// </summary>
        private async Task ExecuteAgregarDestinatarioCommand()
        {
            try
            {
                // Obtenemos los datos del telefono seleccionado
                var datosTelefono = _Ongs?.FirstOrDefault(o => o.Telefono == TelefonoDestinatario);

                var destinatario = new BizumDestinatarioViewModel()
                {
                    Telefono = TelefonoDestinatario,
                    Nombre = datosTelefono != null && !string.IsNullOrEmpty(datosTelefono.Nombre) ? datosTelefono.Nombre : string.Empty
                };

                await _navigationService.Close(this, destinatario);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAgregarDestinatarioCommand()
        {
            // "12345" enables the command, while "1234", "123456", null or empty do not.
            return !string.IsNullOrEmpty(TelefonoDestinatario) && TelefonoDestinatario.Length == 5;
        }

        /// <summary>
        /// Back and cancel both close with a null result, unlike AgregarDestinatarioCommand, which
        /// returns a recipient.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return _navigationService.Close<BizumDestinatarioViewModel>(this, null);
        }

        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Close<BizumDestinatarioViewModel>(this, null);
        }
    }
}
