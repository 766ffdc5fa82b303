/*
 * Lets the user pick which contract to use now and which one to keep as default. Initialize asks
 * the contracts manager for its list to find the default, then builds rows from the contracts on
 * App.Usuario, flagging the current one and the default. Each row carries this view model's two
 * selection commands, so a tap on any row updates the shared flags and the ContratoSeleccionado
 * and ContratoPredeterminado properties. ContinuarCommand is enabled only when a choice changed.
 * It saves the default, switches ContratoEnCurso, records an audit event, deletes private data,
 * publishes a menu message and leaves the screen in a platform-specific way.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Messages;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public class CambiarContratoViewModel : BaseWizardViewModel<CambiarContratoViewModelArgs>
    {
        private ContratoItemViewModel _contratoSeleccionado;
        private ContratoItemViewModel _contratoPredeterminado;
        /// <summary>
        /// Default contract code as loaded in Initialize. It is not updated afterwards, so
        /// CanExecuteContinuarCommand can compare the user's pick against it.
        /// </summary>
        private string _contratoPredeterminadoUser;
        private List<ContratoItemViewModel> _contratos;
        private IMvxAsyncCommand<ContratoItemViewModel> _seleccionarContratoPredeterminadoCommand;
        private IMvxAsyncCommand<ContratoItemViewModel> _seleccionarContratoCommand;
        private IMvxAsyncCommand _continuarCommand;

        public CambiarContratoViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var contratosManager = MvvmCross.Mvx.IoCProvider.Resolve<IContratosManager>();

                var contratos = await contratosManager.GetContratos();

                // In the manager's list, the default contract is the one marked Seleccionado. Only
                // its Numero is used, to match local contracts by Codigo.
                var contratoPredeterminado = contratos.Contratos.FirstOrDefault(contrato => contrato.Seleccionado);

                // Rows are built from the contracts held on App.Usuario, not from the manager's
                // response. A contract in the response but not on the user never gets a row.
                MapearContratos(App.Usuario.Contratos, contratoPredeterminado);

                // Both lookups take the first flagged row. If two rows share a Valor or Codigo,
                // both are flagged, but only the first one is picked here.
                ContratoSeleccionado = Contratos.FirstOrDefault(contrato => contrato.Seleccionado);
                ContratoPredeterminado = Contratos.FirstOrDefault(contrato => contrato.Predeterminado);
                ContratoPredeterminadoUser = ContratoPredeterminado?.Codigo;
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
        /// Rebuilds Contratos only when the list has elements; a null or empty list leaves
        /// Contratos as it was. Example: with ContratoEnCurso "V2" and a default Numero "C1", the
        /// row with Valor V2 gets Seleccionado and the row with Codigo C1 gets Predeterminado.
        /// </summary>
        private void MapearContratos(IEnumerable<TorteZa.Core.Models.Contrato> contratos, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos.Contrato contratoPredeterminado)
        {
            if (contratos != null && contratos.Count() > 0)
            {
                List<ContratoItemViewModel> contratosVM = new List<ContratoItemViewModel>();

                foreach (var contratoResponse in contratos)
                {
                    var contrato = new ContratoItemViewModel
                    {
                        Codigo = contratoResponse.Codigo,
                        Valor = contratoResponse.Valor,
                        Nombre = contratoResponse.Nombre,
                        Seleccionado = contratoResponse.Valor == App.Usuario.ContratoEnCurso,
                        Predeterminado = contratoPredeterminado != null ? contratoPredeterminado.Numero == contratoResponse.Codigo : false,
                        TextoPredeterminado = GetLocalizedText("Seleccionar"),
                        PredeterminadoVisible = true,
                        SeleccionarContratoCommand = SeleccionarContratoCommand,
                        SeleccionarContratoPredeterminadoCommand = SeleccionarContratoPredeterminadoCommand
                    };

                    contratosVM.Add(contrato);
                }

                Contratos = contratosVM;
            }
        }


        /// <summary>
        /// This setter and the next two each re-evaluate ContinuarCommand, because its enabled
        /// state reads all three values.
        /// </summary>
        public ContratoItemViewModel ContratoSeleccionado
        {
            get => _contratoSeleccionado;
            set
            {
                SetProperty(ref _contratoSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public ContratoItemViewModel ContratoPredeterminado
        {
            get => _contratoPredeterminado;
            set
            {
                SetProperty(ref _contratoPredeterminado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string ContratoPredeterminadoUser
        {
            get => _contratoPredeterminadoUser;
            set
            {
                SetProperty(ref _contratoPredeterminadoUser, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public List<ContratoItemViewModel> Contratos
        {
            get => _contratos;
            set => SetProperty(ref _contratos, value);
        }

        public IMvxAsyncCommand<ContratoItemViewModel> SeleccionarContratoPredeterminadoCommand => _seleccionarContratoPredeterminadoCommand ?? (_seleccionarContratoPredeterminadoCommand = new MvxAsyncCommand<ContratoItemViewModel>(
            async (contrato) => await ExecuteSeleccionarContratoPredeterminadoCommand(contrato),
            (contrato) => CanExecuteSeleccionarContratoPredeterminadoCommand(contrato)
        ));

        private async Task ExecuteSeleccionarContratoPredeterminadoCommand(ContratoItemViewModel contrato)
        {
            try
            {
                // When the tapped row is not already the default, marks the rows sharing its
                // Codigo and clears the flag on every other row.
                if (ContratoPredeterminado != contrato)
                {
                    foreach (var item in Contratos)
                    {
                        item.Predeterminado = item.Codigo == contrato.Codigo;
                    }
                    contrato.Predeterminado = true;
                    ContratoPredeterminado = contrato;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteSeleccionarContratoPredeterminadoCommand(ContratoItemViewModel contrato)
        {
            // A null parameter disables the command.
            return contrato != null;
        }

        public IMvxAsyncCommand<ContratoItemViewModel> SeleccionarContratoCommand => _seleccionarContratoCommand ?? (_seleccionarContratoCommand = new MvxAsyncCommand<ContratoItemViewModel>(
           async (contrato) => await ExecuteSeleccionarContratoExecute(contrato),
           (contrato) => CanExecuteSeleccionarContratoExecute(contrato)
       ));

        private async Task ExecuteSeleccionarContratoExecute(ContratoItemViewModel contrato)
        {
            try
            {
                // Same pattern as the default selection, but for the contract to switch to. The
                // comparison with the contract in use happens only in CanExecuteContinuarCommand.
                if (ContratoSeleccionado != contrato)
                {
                    foreach (var item in Contratos)
                    {
                        item.Seleccionado = item.Codigo == contrato.Codigo;
                    }
                    contrato.Seleccionado = true;
                    ContratoSeleccionado = contrato;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteSeleccionarContratoExecute(ContratoItemViewModel contrato)
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
            async () => await ExecuteContinuarCommand(),
            () => CanExecuteContinuarCommand()
        ));



        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                var userManager = MvvmCross.Mvx.IoCProvider.Resolve<IUserManager>();

                // The default is saved before the session contract changes. If this call throws,
                // every later step is skipped, including the switch of ContratoEnCurso.
                await MvvmCross.Mvx.IoCProvider.Resolve<IPerfiladoManager>().SetContratoPorDefecto(ContratoPredeterminado?.Codigo);

                App.Usuario.ContratoEnCurso = ContratoSeleccionado.Valor;

                // The audit call is not awaited; LogExceptions is chained onto the returned task.
                MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.SeleccionarContrato).LogExceptions();

                // Runs after ContratoEnCurso changes and before the menu message is published.
                MvvmCross.Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                // Published on the messenger with this view model as sender, after the contract
                // switch.
                _messenger.Publish(new FireRecalculateMenuMessage(this));

                #region Android

                // Android closes the whole wizard. iOS instead navigates to HomeResumenViewModel
                // and then asks for this view model's type to be removed.
                if (App.IsAndroid())
                {
                    await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                }

                #endregion

                #region iOS

                else if (App.IsiOS())
                {
                    await _navigationService.Navigate<HomeResumenViewModel>();

                    // limpiamos el stack de nav anterior
                    _navigationService.ChangePresentation(new MvxRemovePresentationHint(GetType()));
                }

                #endregion

                // The delay runs before the finally block, so IsBusy stays true for two seconds
                // after navigation was requested.
                await Task.Delay(2000);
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

        /// <summary>
        /// Enabled when the chosen contract differs from the one in use, or the chosen default
        /// differs from the loaded one. Example: in use V1, chosen V1, loaded default C1, chosen
        /// default C2 gives true; picking C1 again gives false.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return App.Usuario.ContratoEnCurso != ContratoSeleccionado?.Valor ||
                ContratoPredeterminadoUser != ContratoPredeterminado?.Codigo;
        }

        /// <summary>
        /// Back only closes this view model and skips every step of ContinuarCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
