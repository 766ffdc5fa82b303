/*
 * First step of the PIN lookup. It loads the user's cards, keeps the operable, active ones that
 * the manager allows for PIN lookup, fetches each one's image and Bin, and lets the user pick one.
 * If no card qualifies, it shows an alert and returns to the root view. Picking a card marks it in
 * the list, collapses the list and enables SiguienteCommand. That command builds the analytics
 * Flat data, tracks step 1 and navigates to ConsultarPinDetalleViewModel with the card and Flat.
 */
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
namespace TorteZa.Core.ViewModels
{
    public class ConsultarPinSeleccionarTarjetaViewModel : BaseReturnableWizardViewModel
    {
        /// <summary>
        /// Rebuilt by RegistrarConsultarPinTarjeta on each Next and passed to the later steps; only
        /// ProcessOrigin and ProductName are assigned here.
        /// </summary>
        private PropiedadesFlat _flat;

        private IList<TarjetasItemViewModel> _tarjetas;
        private TarjetasItemViewModel _tarjetaSeleccionada;
        private bool _isTarjetasExpanded;
        private IMvxCommand<TarjetasItemViewModel> seleccionarTarjetaCommand;
        private MvxAsyncCommand _siguienteCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public ConsultarPinSeleccionarTarjetaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                await LoadTarjetasAsync();

                // Covers both a null list and an empty one, since LoadTarjetasAsync leaves
                // Tarjetas unassigned when no card passes the filter.
                if (this.Tarjetas == null || !Tarjetas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"), "", "OK");
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadTarjetasAsync()
        {
            var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();

            // A card must be operable, active and allowed by DebeMostrarTarjetaConsultarPin for
            // its number; each card that passes is wrapped in a TarjetasItemViewModel.
            var tarjetasTemp = (await _tarjetasManager.GetMisTarjetas(true)).Where(t => t.EsOperable && t.InformacionGeneral.Activa && _tarjetasManager.DebeMostrarTarjetaConsultarPin(t.Numero)).Select(t => new TarjetasItemViewModel(t)).ToList();

            if (tarjetasTemp != null && tarjetasTemp.Any())
            {
                foreach (var tarjeta in tarjetasTemp)
                {
                    // One plastic request per card, done one after another; a response without
                    // Plastico leaves that card without an image.
                    var plasticoInfo = await _tarjetasManager.GetPlasticoTarjeta(tarjeta.Numero);
                    if (plasticoInfo?.Plastico != null)
                        tarjeta.Plastico = plasticoInfo.Plastico.Imagen;
                    // Bin is taken whenever a response exists, even one without a Plastico.
                    if (plasticoInfo != null)
                        tarjeta.Bin = plasticoInfo.Bin;
                }

                // Assigned only when at least one card passed, so on first load Tarjetas stays
                // null otherwise.
                this.Tarjetas = tarjetasTemp;
            }
        }

        public IList<TarjetasItemViewModel> Tarjetas
        {
            get { return _tarjetas; }
            set { SetProperty(ref _tarjetas, value); }
        }

        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get { return _tarjetaSeleccionada; }
            set
            {
                // After every assignment the Next command's enablement is re-evaluated, so Next
                // turns on as soon as a card is chosen.
                SetProperty(ref _tarjetaSeleccionada, value);

                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand
        {
            get
            {
                seleccionarTarjetaCommand = seleccionarTarjetaCommand ?? new MvxCommand<TarjetasItemViewModel>(tarjeta => ExecuteSeleccionarTarjetaCommand(tarjeta), tarjeta => CanExecuteSeleccionarTarjetaCommand(tarjeta));
                return seleccionarTarjetaCommand;
            }
        }

        private void ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            // Picking the card that is already selected does nothing. Otherwise every card is
            // marked by comparing Numero with the tapped card's number, for example tapping card B
            // when A was selected sets A false and B true, and then the list collapses.
            if (TarjetaSeleccionada != tarjeta)
            {
                foreach (var navView in this.Tarjetas)
                {
                    navView.Seleccionada = navView.Numero == tarjeta.Numero;
                }

                tarjeta.Seleccionada = true;

                TarjetaSeleccionada = tarjeta;
                IsTarjetasExpanded = false;
            }
        }

        private bool CanExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            // A null parameter disables selection.
            return tarjeta != null;
        }

        public bool IsTarjetasExpanded
        {
            get { return _isTarjetasExpanded; }
            set { SetProperty(ref _isTarjetasExpanded, value); }
        }

        public IMvxAsyncCommand SiguienteCommand
        {
            get
            {
                _siguienteCommand = _siguienteCommand ?? new MvxAsyncCommand(async () => await ExecuteSiguienteCommand(), () => CanExecuteSiguienteCommand());
                return _siguienteCommand;
            }
        }
        private async Task ExecuteSiguienteCommand()
        {
            try
            {
                RegistrarConsultarPinTarjeta();

                ConsultarPinDetalleViewModelArgs arg = new ConsultarPinDetalleViewModelArgs
                {
                    Tarjeta = TarjetaSeleccionada,
                    Flat = _flat
                };

                await _navigationService.Navigate<ConsultarPinDetalleViewModel, ConsultarPinDetalleViewModelArgs>(arg);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        /// <summary>
        /// Next stays disabled until a card is selected.
        /// </summary>
        private bool CanExecuteSiguienteCommand() => TarjetaSeleccionada != null;

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        public void RegistrarConsultarPinTarjeta()
        {
            // ProcessOrigin is fixed to "todas las operativas" and ProductName comes from the
            // selected card; TransactionId is not assigned here, so step 1 reports whatever
            // PropiedadesFlat holds for it.
            _flat = new PropiedadesFlat
            {
                ProcessOrigin = "todas las operativas",
                ProductName = TarjetaSeleccionada?.Nombre,
            };

            TrackState(new DataLayerBuilder().WithSubsections("tarjetas", "consultar pin", "1 selector tarjeta", "", "", "")
                    .WithProductType("tarjetas")
                    .WithProcessType("operativa cliente")
                    .WithProductName(_flat?.ProductName)
                    .WithProcessName("consultar pin")
                    .WithProcessStatus("iniciado")
                    .WithProcessStep("1")
                    .WithEvent(1, _flat?.TransactionId)
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                    .WithTransactionID(_flat?.TransactionId)
                    .Build());
        }
    }
}
