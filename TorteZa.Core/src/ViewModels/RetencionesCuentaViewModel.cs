/*
 * Step 1 of the account-holds flow: it loads the user's current accounts, lets the user pick one,
 * and opens the detail screen for that account. Initialize sets _flat and fills Cuentas, then
 * either leaves the screen or opens the account list. A pick sets CuentaSeleccionada, which
 * enables the next and detail commands, closes the list and sends the step 1 analytics event. The
 * detail command passes the chosen account number and _flat to RetencionesCuentaDetalleViewModel.
 * CanExecuteSeleccionarCuentaCommand needs Cuentas to be non-empty, so selection waits for
 * LoadCuentas to fill the list.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCross;
using Refit;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;

namespace TorteZa.Core.ViewModels
{
    public class RetencionesCuentaViewModelArgs : BaseViewModelArgs
    {
        public string Producto { get; set; }
    }

    public class RetencionesCuentaViewModel : BaseReturnableWizardViewModel<RetencionesCuentaViewModelArgs>
    {


        /// <summary>
        /// Set in Initialize, either from the incoming arguments or from a default. The step 1
        /// event and the detail navigation read it afterwards. Until Initialize sets it, it is
        /// null, and RegistrarSeleccionDeCuenta copes with that through its null-conditional reads.
        /// </summary>
        private PropiedadesFlat _flat;
        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => false;

        public RetencionesCuentaViewModel()
        {
        }

        public override void Prepare(RetencionesCuentaViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Without incoming flat data, the process origin is reported as coming from the
                // all-operations entry point.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };
                await LoadCuentas();
                // With no current accounts there is nothing to pick, so the user is alerted and
                // sent back to the root screen.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinCuentas"), "", GetLocalizedSharedText("Ok"));
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }
                else
                {
                    // Opens the account list so the user can choose straight away.
                    CuentasExpanded = true;
                    
                }
                                
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, true, "Client Operation", "", -1);
            }
            finally { IsBusy = false; }
        }

        private async Task LoadCuentas()
        {
            ICuentasManager cuentsManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            // A null or empty result leaves Cuentas null, which Initialize treats as no accounts.
            var cuentasSinFilrar = await cuentsManager.GetMisCuentas() ?? null;
            if (cuentasSinFilrar != null && cuentasSinFilrar.Any())
            {
                // Only current accounts are kept. The detail screen runs the same GetMisCuentas
                // and MappingSoloCuentasCorrientes calls when it looks the number up again, so a
                // number picked here is matched against the same filtered list there.
                Cuentas = cuentsManager.MappingSoloCuentasCorrientes(cuentasSinFilrar.ToList());
            }
        }

        private List<CuentaItemViewModel> cuentas;
        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set => SetProperty(ref cuentas, value);
        }

        private CuentaItemViewModel cuentaSeleccionada;
        /// <summary>
        /// Changing the selection re-evaluates the commands that need a selected account.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                NavegarADetalleRetencionDetalleCommand.RaiseCanExecuteChanged();
            }
        }


        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            // Created on first read and reused after that. The final false stops a new run from
            // starting while a previous one is still in progress, and CanExecute ignores the
            // account passed to it.
            get => _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async cuenta => { await ExecuteSeleccionarCuentaCommand(cuenta); }, cuenta => { return CanExecuteSeleccionarCuentaCommand(); }, false));

        }
        /// <summary>
        /// Only one account stays selected: all are cleared before the chosen one is marked.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // reset selected account
                foreach (var c in Cuentas)
                {
                    c.IsSelected = false;
                }
                // select value
                cuenta.IsSelected = true;
                // This assigns the property, not the field, so its setter calls
                // RaiseCanExecuteChanged and the next and detail commands become available. The
                // toggle that follows closes the list after a pick when Initialize had opened it
                // (true becomes false), but reopens it if it was already closed.
                CuentaSeleccionada = cuenta;

                // toggle cuentas
                CuentasExpanded = !CuentasExpanded;
                // Runs after CuentaSeleccionada is set so the step 1 event carries the chosen
                // account number.
                RegistrarSeleccionDeCuenta();

            }
            catch (Exception exception)
            {
                // Errors from a pick go to the shared handler with false as the second argument,
                // unlike the true used in Initialize.
                await HandleTalvotixError(exception, false, "Client Operation", "", -1);
            }
        }
        /// <summary>
        /// Depends only on the list having accounts, not on the passed account.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        private IMvxAsyncCommand _siguienteCuentaCommand;
        public IMvxAsyncCommand SiguienteCuentaCommand
        {
            // Same lazy, non-overlapping setup as the selection command. It can run only once an
            // account is selected, and running it only closes the list; the selection stays in
            // place.
            get => _siguienteCuentaCommand ?? (_siguienteCuentaCommand = new MvxAsyncCommand(async () => { await ExecuteSiguienteCuentaCommand(); }, () => { return CanExecuteSiguienteCuentaCommand(); }, false));
        }
        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                // toggle cuentas
                CuentasExpanded = false;

            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false, "Client Operation", "", -1);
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

        private bool _CuentasExpanded;
        /// <summary>
        /// Tracks whether the account list is open: Initialize opens it when accounts exist, each
        /// pick toggles it, and SiguienteCuentaCommand always closes it.
        /// </summary>
        public bool CuentasExpanded
        {
            get => _CuentasExpanded; set
            {
                SetProperty(ref _CuentasExpanded, value);
            }
        }



        #region Commands     
        private IMvxAsyncCommand _navegarADetalleRetencionDetalleCommand;
        public IMvxAsyncCommand NavegarADetalleRetencionDetalleCommand
        {
            // CanExecute requires a selected account, which is what the
            // CuentaSeleccionada.NumCuenta read in the execute method relies on.
            get => _navegarADetalleRetencionDetalleCommand ?? (_navegarADetalleRetencionDetalleCommand = new MvxAsyncCommand(async () => { await ExecuteNavegarADetalleRetencionDetalleCommand(); }, () => { return CanExecuteNavegarADetalleRetencionDetalleCommand(); }, false));
        }
        private async Task ExecuteNavegarADetalleRetencionDetalleCommand()
        {
            try
            {

                // Passes on the same flat data so step 2 reports the same transaction id and
                // origin as step 1.
                RetencionesCuentaDetalleViewModelArgs args = new RetencionesCuentaDetalleViewModelArgs()
                {
                    NumCuenta = CuentaSeleccionada.NumCuenta,
                    Flat = _flat
                };
                // The detail screen finds the account again by this NumCuenta among current
                // accounts and then loads its holds. A failure here is handled like the other
                // commands, without leaving this screen's state changed.
                await _navigationService.Navigate<RetencionesCuentaDetalleViewModel, RetencionesCuentaDetalleViewModelArgs>(args);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false, "Client Operation", "", -1);
            }
        }

        private bool CanExecuteNavegarADetalleRetencionDetalleCommand()
        {
            return CuentaSeleccionada != null;
        }

        #endregion

        /// <summary>
        /// Step 1 start event; it fires on each account pick, not once per visit.
        /// </summary>
        public void RegistrarSeleccionDeCuenta()
        {
            // ProductCode is read from CuentaSeleccionada at call time, so each pick reports the
            // account just chosen. Event 1 and the transaction id both take _flat's transaction
            // id, and a null _flat gives null for both.
            var d = new DataLayerBuilder()
                .WithSubsections("cuentas", "retenciones", "1 seleccion cuenta")
                .WithProductType("cuentas")
                .WithProductCode(CuentaSeleccionada?.NumCuenta)
                .WithProductName("retenciones")
                .WithProcessType("operativa cliente")
                .WithProcessName("retenciones")
                .WithProcessStatus("iniciado")
                .WithProcessStep("1")
                .WithEvent(1, _flat?.TransactionId)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build();
            TrackState(d);
        }

    }
}
