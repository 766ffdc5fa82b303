/*
 * The detail screen for one saved card. Initialize copies the selected item's name, alias and
 * number from the input arguments into this screen's own bindable properties. The screen offers
 * four commands: copy the number to the clipboard, open the edit screen, open the delete screen,
 * and show the options menu for three seconds. The edit and delete commands both pass along the
 * same item that was received. Each command is created on first access and then cached, and going
 * back simply closes this screen.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Media;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// This carries the list row the user picked; every other value on this screen is read from it.
    /// </summary>
    public class AgendaTarjetasDetalleViewModelArgs : BaseViewModelArgs 
    { 
        public AgendaTarjetasItemViewModel? AgendaTarjeta { get; set; }
    }

    public class AgendaTarjetasDetalleViewModel : BaseReturnableWizardViewModel<AgendaTarjetasDetalleViewModelArgs>
    {
        private string? _titular;
        private string? _alias;
        private string? _numTarjeta;
        private IMvxAsyncCommand? _copiarNumeroTarjetaCommand;
        private IMvxAsyncCommand? _editarTarjetaCommand;
        private IMvxAsyncCommand? _eliminarTarjetaCommand;
        private bool _menuVisible; //Controla la visibilidad del menu de opciones
        private IMvxAsyncCommand? _mostrarMenuCommand;

        protected override bool IsNonReturnableCheckpoint
        {
            get { return false; }
        }

        //Las pantallas de este flujo siempre mostraran el item < y nunca la X de cancelar
        public override bool UsarAspaParaCancelar
        {
            get { return false; }
        }

        //Las pantallas de este flujo siempre mostraran la flecha en la parte izquierda aunque sea la pantalla inicial
        //Independientemente que la pantalla este en el Navigation Stack
        public override bool UsarSoloFlechaAtras
        {
            get { return true; }
        }

        /// <summary>
        /// No services are injected here; _navigationService and the error handling come from the
        /// base class.
        /// </summary>
        public AgendaTarjetasDetalleViewModel()
        {
        }

        /// <summary>
        /// Base initialization finishes before any input is read. IsBusy is reset in finally, so a
        /// failure while copying the fields still clears the busy state.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The ?. guards only InputParameter. If AgendaTarjeta is null these lines throw,
                // and the error goes to HandleTalvotixError.
                Titular = InputParameter?.AgendaTarjeta.Nombre;
                // The list screen has already replaced an empty alias with the localized
                // "SinAlias" text, so a card without an alias shows that text here.
                Alias = InputParameter?.AgendaTarjeta.Alias;
                // Assigning this property also refreshes whether the copy command can run.
                NumTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta;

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

        public string? Titular
        {
            get { return _titular; }
            set 
            { 
                SetProperty(ref _titular, value, nameof(Titular));
            }
        }

        public string? Alias
        {
            get { return _alias; }
            set
            {
                SetProperty(ref _alias, value, nameof(Alias));
            }
        }

        public string? NumTarjeta
        {
            get { return _numTarjeta; }
            set 
            { 
                // Reading CopiarNumeroTarjetaCommand creates the command if it does not exist yet,
                // so this refresh works even before the view has bound the command.
                SetProperty(ref _numTarjeta, value, nameof(NumTarjeta));
                //Notificamos los cambios en el estado de habilitación de los comandos
                ((IMvxCommand)CopiarNumeroTarjetaCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand CopiarNumeroTarjetaCommand
        {
            get
            {
                // The ?? keeps a single instance, so the view's binding and RaiseCanExecuteChanged
                // both act on the same command object.
                _copiarNumeroTarjetaCommand = _copiarNumeroTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteCopiarNumeroTarjetaCommand(),
                                                                                                 () => CanExecuteCopiarNumeroTarjetaCommand());
                return _copiarNumeroTarjetaCommand;
            }
        }

        private async Task ExecuteCopiarNumeroTarjetaCommand()
        {
            try
            {
                // The command is already disabled while NumTarjeta is null or empty; the ?? ""
                // just keeps the argument non-null.
                await Clipboard.SetTextAsync(NumTarjeta ?? "");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCopiarNumeroTarjetaCommand()
        {
            // A null or "" number gives false and disables the copy action; "4111" gives true.
            return !string.IsNullOrEmpty(NumTarjeta);
        }

        public IMvxAsyncCommand EditarTarjetaCommand
        {
            get
            {
                _editarTarjetaCommand = _editarTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteEditarTarjetaCommand(),
                                                                                     () => CanExecuteEditarTarjetaCommand());
                return _editarTarjetaCommand;
            }
        }

        private async Task ExecuteEditarTarjetaCommand()
        {
            try
            {
                // Here InputParameter is dereferenced without ?., unlike in Initialize, so if it
                // is null the exception lands in the catch below.
                var args = new AgendaTarjetasEditarViewModelArgs { AgendaTarjeta = this.InputParameter.AgendaTarjeta };
                await _navigationService.Navigate<AgendaTarjetasEditarViewModel, AgendaTarjetasEditarViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteEditarTarjetaCommand()
        {
            // This always returns true, so editing is enabled regardless of the card's state.
            return true;
        }

        public IMvxAsyncCommand EliminarTarjetaCommand
        {
            get
            {
                _eliminarTarjetaCommand = _eliminarTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteEliminarTarjetaCommand(),
                                                                                         () => CanExecuteEliminarTarjetaCommand());
                return _eliminarTarjetaCommand;
            }
        }

        private async Task ExecuteEliminarTarjetaCommand()
        {
            try
            {
                // This passes the same item that the screen received, just as the edit command
                // does.
                var args = new AgendaTarjetasEliminarViewModelArgs { AgendaTarjeta = this.InputParameter.AgendaTarjeta };
                await _navigationService.Navigate<AgendaTarjetasEliminarViewModel, AgendaTarjetasEliminarViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteEliminarTarjetaCommand()
        {
            return true;
        }

        public bool MenuVisible
        {
            get { return _menuVisible; }
            set { SetProperty(ref _menuVisible, value, nameof(MenuVisible)); }
        }

        public IMvxAsyncCommand? MostrarMenuCommand
        {
            get
            {
                // No can-execute check is supplied, so the menu command is always enabled.
                _mostrarMenuCommand = _mostrarMenuCommand ?? new MvxAsyncCommand(async () => await ExecuteMostrarMenuCommand());
                return _mostrarMenuCommand;
            }
        }

        private async Task ExecuteMostrarMenuCommand() 
        {
            try
            {
                // A tap flips the menu. Whatever state the tap left it in, the menu is forced
                // hidden three seconds later: one tap opens it and it closes after 3000 ms.
                MenuVisible = !MenuVisible;
                await Task.Delay(3000);
                MenuVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// This replaces the base back behaviour with a plain close of this screen.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            //Cuando vuelve de crear/modificar/eliminar volvemos a la pantalla de tarjetas de agenda
            await _navigationService.Close(this);
        }
    }
}
