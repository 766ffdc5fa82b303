/*
 * Adds an operations menu to a view model that also supports tutorials. Assigning Operations
 * recomputes OperativasVisible, and outside MainViewModel it broadcasts the list through the
 * messenger. Tapping an operation runs OperartionItemClickedCommand, which lets a derived class
 * claim the item through HandleOperationItemClicked before the default navigation or command
 * action runs.
 */
using System;
using System.Collections.Generic;
using TorteZa.Core.Helpers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class BaseOperativesViewModel<TParameter, TResult> : BaseTutorialViewModel<TParameter, TResult>, IBaseOperativesViewModel
    {
        #region Properties 

        private string _Operar;
        public string Operar
        {
            get => _Operar;
            set
            {
                SetProperty(ref _Operar, value);
            }
        }

        private string _VerMasOperativas;
        public string VerMasOperativas
        {
            get => _VerMasOperativas;
            set
            {
                SetProperty(ref _VerMasOperativas, value);
            }
        }

        public List<Enlace> _Operations;

        public BaseOperativesViewModel()
        {
            // Labels are fetched once at construction, so they reflect the localization active
            // when the view model is built.
            Operar = GetLocalizedSharedText("Operar");
            VerMasOperativas = GetLocalizedSharedText("VerMasOperativas");
        }

        /// <summary>
        /// Defaults to true and is read only inside the Operations setter, so set it before
        /// assigning Operations or visibility will not reflect a change.
        /// </summary>
        private bool _esProductoOperable = true;
        public bool EsProductoOperable
        {
            get { return _esProductoOperable; }
            set { SetProperty(ref _esProductoOperable, value); }
        }

        public List<Enlace> Operations
        {
            get { return _Operations; }
            set
            {
                SetProperty(ref _Operations, value);
                // Visible only with a non-empty list, a user whose login type is not Negocio, and
                // an operable product; three links for a Negocio user still give false.
                OperativasVisible = _Operations.IsNotNullOrEmpty() && !(App.Usuario?.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Negocio) && EsProductoOperable;
                // MainViewModel never publishes; every other subclass sends itself and the new
                // list to subscribers.
                if (!(this is MainViewModel))
                {
                    var operativasMessage = new MenuOperarOperativasMessage(this, Operations);
                    _messenger.Publish(operativasMessage);
                }
            }
        }

        private bool _IsOperationsVisible;
        public bool IsOperationsVisible
        {
            get => _IsOperationsVisible;
            set { SetProperty(ref _IsOperationsVisible, value); }
        }
        #endregion

        #region Commands

        private IMvxCommand _OperartionItemClickedCommand;
        public IMvxCommand OperartionItemClickedCommand =>
            _OperartionItemClickedCommand ??
            (_OperartionItemClickedCommand = new MvxCommand<Enlace>((item) => { OperartionItemClickedExecute(item); }));
        /// <summary>
        /// Exceptions from the override, navigation or the action's command go to
        /// HandleTalvotixError, because this async void handler cannot be awaited by its caller.
        /// </summary>
        private async void OperartionItemClickedExecute(Enlace item)
        {
            try
            {
                var handled = HandleOperationItemClicked(item);
                if (!handled)
                {
                    // Other action types navigate with the link's title, type, value and text;
                    // command actions run their own command with a null argument and then publish
                    // a null operations list.
                    if (item.Accion.Tipo != TipoAccion.DesarrollosOCommand)
                    {
                        Navigate(item.Titulo, item.Accion.Tipo, item.Accion.Valor, item.Accion.Texto);
                    }
                    else
                    {
                        item.Accion.CommandToExecute.Execute(null);
                        var operativasMessage = new MenuOperarOperativasMessage(this, null);
                        _messenger.Publish(operativasMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Returning false keeps the built-in handling; overrides return true to take over an item
        /// entirely.
        /// </summary>
        public virtual bool HandleOperationItemClicked(Enlace item)
        {
            return false;
        }

        private IMvxCommand _GoToOperationsViewCommand;
        public IMvxCommand GoToOperationsViewCommand =>
            _GoToOperationsViewCommand ??
            (_GoToOperationsViewCommand = new MvxCommand(GoToOperationsViewExecute));

        private async void GoToOperationsViewExecute()
        {
            try
            {
                await _navigationService.Navigate<OperativasViewModel>();
                // The flag is cleared only after navigation finishes without throwing.
                IsOperationsVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion
    }
}
