/*
 * Shows a list of string options as selectable items with a text filter, then closes returning the
 * chosen strings. Initialize wraps each input string in an item view model and marks the ones
 * found in the previously selected list. It keeps those items in _usuariosIniciales as the
 * unfiltered source. Searching replaces Usuarios with a subset of the same item instances, so a
 * selection made on a filtered view stays in the full list. Continuing returns the selected
 * options from the full list, while closing or navigating back returns null.
 */
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaFiltroUsuarioCreadorViewModel : BaseWizardViewModel<MultiFirmaFiltroUsuarioCreadorViewModelArgs, List<string>>
    {
        string _SearchText;

        public override bool UsarAspaParaCancelar => false;

        List<MultiFirmaFiltroListadoItemViewModel> _usuarios;

        bool _noData;

        /// <summary>
        /// This is the unfiltered source for searching and for the final result. After Initialize
        /// it refers to the same list object that was first assigned to Usuarios.
        /// </summary>
        List<MultiFirmaFiltroListadoItemViewModel> _usuariosIniciales = new List<MultiFirmaFiltroListadoItemViewModel>();

        IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> _seleccionarUsuarioCommand;

        bool _SeleccionarTodosSeleccionado;

        IMvxAsyncCommand _seleccionarTodosCommand;

        IMvxAsyncCommand _continuarCommand;

        IMvxAsyncCommand _cerrarCommand;

        public MultiFirmaFiltroUsuarioCreadorViewModel() { }
        
        #region Initialize
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var listProductos = InputParameter.Usuarios;

                // When this is null, every item starts unselected.
                var usuariosSeleccionados = InputParameter?.UsuariosSeleccionados;

                Usuarios = new List<MultiFirmaFiltroListadoItemViewModel>();

                foreach (var usuario in listProductos)
                {
                    var producto = new MultiFirmaFiltroListadoItemViewModel()
                    {
                        Opcion = usuario,
                        Seleccionado = false,
                        SeleccionarOpcionCommand = SeleccionarUsuarioCommand
                    };

                    // An item starts selected only when its option text appears in the previously
                    // selected list.
                    if (usuariosSeleccionados != null && usuariosSeleccionados.Contains(usuario))
                    {
                        producto.Seleccionado = true;
                    }
                    else
                    {
                        producto.Seleccionado = false;
                    }

                    Usuarios.Add(producto);
                }

                // Checks whether every item ended up selected. An empty input list also passes (0
                // equals 0), so the select-all flag starts true.
                if (Usuarios.Count == Usuarios.Where(_usuario => _usuario.Seleccionado).Count())
                {
                    SeleccionarTodosSeleccionado = true;

                }

                // The list reference is shared, not copied, so both fields point to the same list
                // until a search replaces Usuarios.
                _usuariosIniciales = Usuarios;

            }
            catch (Exception ex)
            {
                // A failure during setup is handled with navigateBack set to true, unlike the
                // command handlers, which pass false.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region SearchText

        public string SearchText
        {
            get => _SearchText;

            set
            {
                SetProperty(ref _SearchText, value);

                // The returned task is not awaited, so the setter returns before filtering
                // completes. FiltrarOpciones catches its own exceptions.
                FiltrarOpciones(value);
            }
        }

        private async Task FiltrarOpciones(string textToSearch)
        {
            try
            {
                // Null or empty text restores the full list.
                if (!string.IsNullOrEmpty(textToSearch))
                {
                    // Case-insensitive substring match: text "AN" becomes "an", and
                    // "Juan".ToLower() contains "an", so that option matches.
                    List<MultiFirmaFiltroListadoItemViewModel> opciones = _usuariosIniciales.Where(op => op.Opcion.ToLower().Contains(textToSearch.ToLower()))?.ToList();

                    if (opciones != null && opciones.Count > 0)
                    {
                        Usuarios = opciones;
                        NoData = false;
                    }
                    else
                    {
                        // With no matches, the previous Usuarios list stays in place and only
                        // NoData signals the empty result.
                        NoData = true;
                    }
                }
                else
                {
                    Usuarios = _usuariosIniciales;
                    NoData = false;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region Usuarios

        public List<MultiFirmaFiltroListadoItemViewModel> Usuarios
        {
            get => _usuarios;

            set
            {
                SetProperty(ref _usuarios, value);
            }
        }

        #endregion

        #region NoData

        public bool NoData
        {
            get => _noData;

            set
            {
                SetProperty(ref _noData, value);
            }
        }

        #endregion

        #region SeleccionarUsuarioCommand

        public IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> SeleccionarUsuarioCommand => _seleccionarUsuarioCommand ??= new MvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel>(async _usuario => await ExecuteSeleccionarUsuarioCommand(_usuario), _usuario => CanExecuteSeleccionarUsuarioCommand(_usuario));

        private async Task ExecuteSeleccionarUsuarioCommand(MultiFirmaFiltroListadoItemViewModel _usuario)
        {
            // Looks up the visible item by option text, so with duplicate texts only the first
            // match is toggled. The new state is the inverse of the passed item's state.
            var _editarUsuario = Usuarios.FirstOrDefault(p => p.Opcion == _usuario.Opcion);

            if (_editarUsuario != null)
            {
                _editarUsuario.Seleccionado = !_usuario.Seleccionado;
            }

            // The select-all flag follows the visible list only. With a filter showing 2 of 5
            // items, selecting both sets it true even if the other 3 are unselected. An empty list
            // gives true, because All is true and Any is false.
            if (Usuarios.All(op => op.Seleccionado))
            {
                SeleccionarTodosSeleccionado = true;
            }

            if (Usuarios.Any(op => op.Seleccionado == false))
            {
                SeleccionarTodosSeleccionado = false;
            }

        }

        private bool CanExecuteSeleccionarUsuarioCommand(MultiFirmaFiltroListadoItemViewModel _usuario) => true;


        #endregion

        #region SeleccionarTodosSeleccionado

        public bool SeleccionarTodosSeleccionado
        {
            get => _SeleccionarTodosSeleccionado;

            set
            {
                SetProperty(ref _SeleccionarTodosSeleccionado, value);
            }
        }

        #endregion

        #region SeleccionarTodosCommand

        public IMvxAsyncCommand SeleccionarTodosCommand => _seleccionarTodosCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarTodosCommand(), () => CanExecuteSeleccionarTodosCommand());
        private async Task ExecuteSeleccionarTodosCommand()
        {
            // Flips the flag first, then applies it to each visible item. Items hidden by a search
            // keep their own state. Filtered items are the same instances as in the full list, so
            // the changes carry through to it.
            SeleccionarTodosSeleccionado = !SeleccionarTodosSeleccionado;

            foreach (var mensaje in Usuarios)
            {
                if (SeleccionarTodosSeleccionado)
                {
                    mensaje.Seleccionado = true;
                }
                else
                {
                    mensaje.Seleccionado = false;
                }
            }
        }

        private bool CanExecuteSeleccionarTodosCommand() => true;

        #endregion

        #region ContinuarCommand

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarMensajesCommand(), () => CanExecuteContinuarMensajesCommand());

        private async Task ExecuteContinuarMensajesCommand()
        {
            try
            {
                // Items are collected from the full list, so selected items hidden by an active
                // search are also part of the result.
                var opciones = _usuariosIniciales.Where(p => p.Seleccionado).Select(p => p.Opcion).ToList();

                await _navigationService.Close(this, opciones);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }


        private bool CanExecuteContinuarMensajesCommand() => true;
        #endregion

        #region CerrarCommand

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Closes with a null result, which differs from the empty list ContinuarCommand
                // returns when nothing is selected.
                await _navigationService.Close(this, null);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        #endregion
        public override async Task OnBackNavigation()
        {
            // Back navigation goes through CerrarCommand, so it also closes with a null result.
            await CerrarCommand.ExecuteAsync();
        }
    }
}
