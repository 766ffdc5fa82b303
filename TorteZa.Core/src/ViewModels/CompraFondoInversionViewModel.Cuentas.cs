/*
 * Runs the first wizard step, where the user chooses the investment-fund account. It holds the
 * account list, the chosen account and this section's enabled and expanded flags. Picking an
 * account through SeleccionarCuentaCommand leaves it as the only marked item and stores it in
 * CuentaSeleccionada, whose setter makes the next-step and purchase commands re-check whether they
 * can run. SiguienteCuentaCommand then opens the fund section and records step one in analytics.
 * The expanded flags work as an accordion with the fund and amount sections.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public partial class CompraFondoInversionViewModel
    {
        #region Cuentas.cs
        /// <summary>
        /// LoadData fills this with the accounts that pass its filter. It stays null when none
        /// qualify, and Initialize treats that as having no accounts.
        /// </summary>
        private List<CuentaFondoItemViewModel> cuentas;
        public List<CuentaFondoItemViewModel> Cuentas
        {
            get => cuentas;
            set => SetProperty(ref cuentas, value);
        }

        private CuentaFondoItemViewModel cuentaSeleccionada;
        public CuentaFondoItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                // These are raised on every set, even when SetProperty finds the value unchanged,
                // so the Siguiente and Comprar buttons re-check against the current account.
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                ComprarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<CuentaFondoItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaFondoItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // The command is created on first read and then cached. Its CanExecute ignores the
                // argument and only checks that there is at least one account to pick.
                return _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaFondoItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand()));
            }
        }

        private async Task ExecuteSeleccionarCuentaCommand(CuentaFondoItemViewModel cuenta)
        {
            try
            {
                // Every item is cleared first so that only the chosen account stays marked. A null
                // cuenta throws after the clearing and ends in the catch below.
                foreach (var c in Cuentas)
                {
                    c.IsSelected = false;
                }
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        private IMvxAsyncCommand _siguienteCuentaCommand;
        public IMvxAsyncCommand SiguienteCuentaCommand
        {
            get
            {
                return _siguienteCuentaCommand ?? (_siguienteCuentaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentaCommand(), () => CanExecuteSiguienteCuentaCommand()));
            }
        }

        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                // Enables and expands the fund section. The FondoExpanded setter collapses the
                // account and amount sections.
                FondoEnabled = true;
                FondoExpanded = true;
                // Sends analytics step 1, which reads CuentaSeleccionada and _flat.
                RegistrarFlatCuentaSeleccionada();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }

        private bool cuentaEnabled;
        public bool CuentaEnabled
        {
            get => cuentaEnabled;
            set => SetProperty(ref cuentaEnabled, value);
        }

        private bool cuentaExpanded;
        public bool CuentaExpanded
        {
            get => cuentaExpanded;
            set
            {
                SetProperty(ref cuentaExpanded, value);
                // Only a true value collapses the other two sections. Their setters cascade only
                // on true, so these false assignments do not recurse back here.
                if (value)
                {
                    FondoExpanded = ImporteExpanded = false;
                }
            }
        }
        #endregion
    }
}
