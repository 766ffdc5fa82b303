/*
 * Loads the customer's accounts, keeps the operable and consultable ones, and lets the user pick
 * one from a list. Initialize must run first, because the select command cannot execute until
 * Cuentas holds at least one item. CuentaSeleccionada is the shared state: setting it refreshes
 * the enabled state of SiguienteCommand and AltaCuentaCommand, and both require it to be non-null.
 * AltaCuentaCommand opens the plan account with the selected account's number. It then deletes
 * private data and forwards the incoming simulation amount and alias to the extraordinary
 * contribution screen.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Both values are passed on unchanged to AportacionExtraordinariaPensionesViewModelArgs; this
    /// screen never reads them otherwise.
    /// </summary>
    public class AltaCuentaPlanesPensionesViewModelArgs : BaseViewModelArgs
    {
        public string ImporteSimulacion { get; set; }
        public string AliasGestora { get; set; }
    }

    /// <summary>
    /// Wizard step that opens a pension plan account charged to one of the customer's accounts,
    /// then moves on to the extraordinary contribution with the simulation amount and fund manager
    /// alias it received.
    /// </summary>
    public class AltaCuentaPlanesPensionesViewModel : BaseWizardViewModel<AltaCuentaPlanesPensionesViewModelArgs>
    {
        private readonly IPlanesPensionesManager _planesPensionesManager;
        private readonly IFileService _fileService;
        private List<CuentaItemViewModel> cuentas;
        private bool _cuentasExpanded;
        private CuentaItemViewModel cuentaSeleccionada;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxCommand _siguienteCommand;
        private IMvxAsyncCommand _altaCuentaCommand;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// The two services are resolved once here, while ICuentasManager is resolved again on each
        /// LoadCuentas call.
        /// </summary>
        public AltaCuentaPlanesPensionesViewModel()
        {
            _planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
            _fileService = Mvx.IoCProvider.Resolve<IFileService>();
        }

        public override async Task Initialize()
        {
            // The base initialisation runs outside the try, so its exceptions are not handled by
            // this method's catch.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                await LoadCuentas();
            }
            catch (Exception ex)
            {
                // Unlike the command handlers, this call leaves navigateBack at the default of
                // HandleTalvotixError.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadCuentas()
        {
            // If the manager returns null or no accounts, Cuentas stays null; the select command
            // then cannot execute.
            IEnumerable<CuentaManagerModel> cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

            if (cuentas != null && cuentas.Any())
            {
                // Only accounts that are both operable and consultable are offered.
                Cuentas = MappingCuentas(cuentas.Where(c => c.EsOperable && c.EsConsultable).ToList());
            }
        }

        /// <summary>
        /// Each kept account becomes an unselected item whose balance is wrapped with its currency
        /// symbol. An empty input gives an empty list rather than null. For example, three filtered
        /// accounts, one of them recognised by EsCuentaMetas, give two items.
        /// </summary>
        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            List<CuentaItemViewModel> listaCuentas = new List<CuentaItemViewModel>();

            foreach (var c in cuentaManagerModels)
            {
                // Accounts recognised by EsCuentaMetas against the same filtered list are
                // excluded.
                if (!c.Iban.EsCuentaMetas(cuentaManagerModels))
                {
                    CuentaItemViewModel newitem = new CuentaItemViewModel
                    {
                        Alias = c.Alias,
                        CodigoMoneda = c.CodigoMoneda,
                        Iban = c.Iban,
                        NumCuenta = c.Numero,
                        IbanFormateado = c.IbanFormateado,
                        IdBanco = c.IdBanco,
                        IdInternoCuenta = c.IdInternoCuenta,
                        IsSelected = false,
                        SaldoCapital = new AmountViewModel(c.SaldoCapital, c.SimboloMoneda),
                        SimboloMoneda = c.SimboloMoneda
                    };

                    listaCuentas.Add(newitem);
                }
            }

            return listaCuentas;
        }

        /// <summary>
        /// Null until LoadCuentas finds accounts; assigning a new list raises the change for the
        /// view.
        /// </summary>
        public List<CuentaItemViewModel> Cuentas
        {
            get { return cuentas; }
            set { SetProperty(ref cuentas, value); }
        }

        /// <summary>
        /// Within this view model it is only ever set to false, by SiguienteCommand.
        /// </summary>
        public bool CuentasExpanded
        {
            get { return _cuentasExpanded; }
            set { SetProperty(ref _cuentasExpanded, value); }
        }

        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set
            {
                // The value is stored first and then both commands re-query CanExecute, so the
                // buttons enable as soon as a non-null account is set.
                SetProperty(ref cuentaSeleccionada, value);

                (AltaCuentaCommand as IMvxCommand).RaiseCanExecuteChanged();
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // Created once and cached by ??=; CanExecute ignores the argument and only checks
                // that the list has items.
                return _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(async (CuentaItemViewModel cuenta) =>
                {
                    await ExecuteSeleccionarCuentaCommand(cuenta);
                }, (CuentaItemViewModel cuenta) => CanExecuteSeleccionarCuentaCommand());
            }
        }

        /// <summary>
        /// A null argument throws at the IsSelected assignment. The catch then handles it without
        /// navigating back, and the previous selection stays as it was.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // Clears every flag first so at most one account shows as selected.
                foreach (var c in Cuentas)
                {
                    c.IsSelected = false;
                }

                cuenta.IsSelected = true;
                // Going through the property, rather than the field, is what refreshes the two
                // dependent commands.
                CuentaSeleccionada = cuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        public IMvxCommand SiguienteCommand
        {
            get
            {
                // A synchronous command whose enabled state follows CuentaSeleccionada through the
                // setter above.
                return _siguienteCommand ??= new MvxCommand(() => ExecuteSiguienteCommand(),
                    () => CanExecuteSiguienteCommand());
            }
        }

        private void ExecuteSiguienteCommand()
        {
            // Only collapses the account list; it does not navigate.
            CuentasExpanded = false;
        }

        private bool CanExecuteSiguienteCommand()
        {
            return CuentaSeleccionada != null;
        }

        public IMvxAsyncCommand AltaCuentaCommand
        {
            get
            {
                // Cached like the other commands; the view sees it enabled only after a selection
                // exists.
                return _altaCuentaCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteAltaCuentaCommand();
                }, () => CanExecuteAltaCuentaCommand());
            }
        }

        private async Task ExecuteAltaCuentaCommand()
        {
            try
            {
                IsBusy = true;
                // The account is opened with the selected account's number; CanExecute guarantees
                // one is selected.
                await _planesPensionesManager.AperturaCuentaPlanesPensiones(CuentaSeleccionada.NumCuenta);
                // Private data is deleted only after the opening call succeeds; if it throws,
                // control goes to the catch and this is skipped.
                _fileService.DeletePrivateData();

                // A null InputParameter gives null amount and alias, and the process origin is
                // always this fixed tag.
                AportacionExtraordinariaPensionesViewModelArgs args = new AportacionExtraordinariaPensionesViewModelArgs()
                {
                    ImporteSimulacion = InputParameter?.ImporteSimulacion,
                    AliasGestora = InputParameter?.AliasGestora,
                    Flat = new PropiedadesFlat() { ProcessOrigin = "alta cuenta planes pensiones" }
                };

                // Navigation happens only after the account is opened and private data is deleted.
                await _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel, AportacionExtraordinariaPensionesViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                // Failures in opening or navigating leave the user on this screen with the
                // selection kept, so the command can be run again.
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                // Clears the busy flag whether the opening succeeded or failed.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Same condition as SiguienteCommand, so both commands enable and disable together.
        /// </summary>
        private bool CanExecuteAltaCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }
    }
}
