/*
 * Lists the user's accounts as cards and opens the movements screen for the one chosen. Initialize
 * loads the accounts from the accounts manager and wraps each in a card view model. Every card's
 * tap command is the shared SeleccionarCuentaCommand. A null or empty result is raised as an error
 * and handled like any other failure. Choosing an account records an audit event and then
 * navigates with that account as the argument. A separate parameterless command opens the help
 * screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinCuentasViewModel : BaseViewModel
    {

        /// <summary>
        ///     Campo para <see cref="Cuentas" />.
        /// </summary>
        private IList<ModuloHomeProductoFavoritoCuentaViewModel> _cuentas;


        /// <summary>
        ///     Campo para <see cref="SeleccionarCuentaCommand" />.
        /// </summary>
        private IMvxAsyncCommand<CuentaManagerModel> _seleccionarCuentaCommand;

        /// <summary>
        ///     Campo para <see cref="VerAyudaCommand" />.
        /// </summary>
        private IMvxAsyncCommand _verAyudaCommand;
        
        public BeltelinCuentasViewModel()
        {
        }

        /// <inheritdoc />
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // Any exception from LoadCuentas, including the one raised for having no accounts,
                // goes to HandleTalvotixError with navigateBack set to true.
                await LoadCuentas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadCuentas()
        {
            // The accounts manager is resolved from the container at call time, not stored in a
            // field.
            var cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

            // Every card gets the same SeleccionarCuentaCommand instance, which receives the
            // card's account model; a null result leaves Cuentas null.
            Cuentas = cuentas?.Select(cuenta => new ModuloHomeProductoFavoritoCuentaViewModel
            {
                Nombre = cuenta.Alias,
                Numero = cuenta.Numero,
                ProductoFavorito = cuenta,
                Saldo = new AmountViewModel(Convert.ToDouble(cuenta.SaldoCapital), cuenta.SimboloMoneda),
                TarjetaSeleccionadaCommand = SeleccionarCuentaCommand
            }).ToList();

            // Throwing with the localized NoHayCuentas text sends the no-accounts case through the
            // same catch in Initialize as a failed request.
            if (Cuentas == null || !Cuentas.Any())
            {
                throw new ArgumentException(GetLocalizedText("NoHayCuentas"));
            }
        }
        
        /// <inheritdoc cref="Cuentas" />
        public IList<ModuloHomeProductoFavoritoCuentaViewModel> Cuentas
        {
            get => _cuentas;
            set => SetProperty(ref _cuentas, value);
        }

        /// <inheritdoc cref="SeleccionarCuentaCommand" />
        public IMvxAsyncCommand<CuentaManagerModel> SeleccionarCuentaCommand
        {
            get
            {
                // Created on first access; its CanExecute rejects a null account, so a card
                // without a model cannot navigate.
                return _seleccionarCuentaCommand
                       ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaManagerModel>(
                           async (cuenta) => { await ExecuteSeleccionarCuentaCommand(cuenta); },
                           cuenta => { return CanExecuteSeleccionarCuentaCommand(cuenta); }));
            }
        }

        private async Task ExecuteSeleccionarCuentaCommand(CuentaManagerModel cuenta)
        {
            try
            {
                // The audit event is awaited before navigation, so it is recorded first.
                await Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.VerDetalleCuentaBeltelin).LogExceptions();

                // The movements view model throws during Initialize if this account is missing.
                var parameters = new BeltelinCuentaMovimientosViewModelArgs { CuentaSeleccionada = cuenta };

                await _navigationService.Navigate<BeltelinCuentaMovimientosViewModel, BeltelinCuentaMovimientosViewModelArgs>(parameters);
            }
            catch (Exception ex)
            {
                // Errors keep the user on the account list because navigateBack is false.
                await HandleTalvotixError(ex, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand(CuentaManagerModel cuenta)
        {
            return cuenta != null;
        }

        /// <summary>
        /// Created on first access; opens the help screen without arguments.
        /// </summary>
        public IMvxAsyncCommand VerAyudaCommand => _verAyudaCommand ?? (_verAyudaCommand = new MvxAsyncCommand(async () => { await ExecuteVerAyudaCommand(); }));

        private async Task ExecuteVerAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<BeltelinAyudaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
    }
}
