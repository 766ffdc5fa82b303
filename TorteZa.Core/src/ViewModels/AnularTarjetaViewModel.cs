/*
 * Drives a two-step card cancellation wizard: Initialize loads the user's cards through
 * ITarjetaManager, the user picks one card, then picks Extravio or Robo, and ContinuarCommand
 * hands the result to AnularTarjetaDetalleViewModel. The two panels are shown through
 * TarjetaExpanded and SolicitudBloqueoExpanded, and setting either to true switches the other off.
 * Each step's Siguiente command records an analytics state through TrackState using _flat.
 * Property setters re-raise CanExecuteChanged, so ContinuarCommand enables only once a card, a
 * reason and a confirmed reason title all exist. A matching card number in the input arguments
 * makes the first step run by itself.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class AnularTarjetaViewModel : BaseReturnableWizardViewModel<AnularTarjetaViewModelArgs>
    {
        /// <summary>
        /// Analytics properties for the whole flow. Initialize takes them from the input arguments
        /// or creates them, step one fills in the product and process name, and ContinuarCommand
        /// passes them to the detail screen.
        /// </summary>
        private PropiedadesFlat _flat;

        #region ViewModel Parameters & Properties

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        public AnularTarjetaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Falls back to a new object when there are no arguments or no Flat, so later
                // steps can write to _flat without a null check.
                _flat = InputParameter?.Flat ?? new() { ProcessOrigin = "todas las operativas" };

                TarjetaExpanded = true;

                // Loading runs inside the try block, so a failure in the manager calls goes to
                // HandleTalvotixError and IsBusy is still cleared in finally.
                await LoadTarjetas();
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
        /// Fetches the cards and maps them to item view models. When the arguments name a card
        /// number found in the list, it selects that card and advances to the reason step as if the
        /// user had tapped it. When the fetch or the mapping gives null or nothing, Tarjetas is
        /// left unassigned, the SinTarjetas alert is shown and the app returns to the root view.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var _tarjetasManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaManager>();
            var misTarjetas = await _tarjetasManager.GetMisTarjetas(true);
            if (misTarjetas != null && misTarjetas.Any())
            {
                var tarjetas = await _tarjetasManager.MappingTarjetas(misTarjetas.ToList());
                if (tarjetas != null && tarjetas.Any())
                {
                    Tarjetas = tarjetas;

                    var tarjeta = tarjetas.Where(t => t.Numero == InputParameter?.NumeroTarjeta).FirstOrDefault();
                    if (tarjeta != null)
                    {
                        // Selection must come before SiguienteTarjetaCommand, because that step
                        // writes the selected card's Nombre into _flat for analytics.
                        await SeleccionarTarjetaCommand.ExecuteAsync(tarjeta);
                        await SiguienteTarjetaCommand.ExecuteAsync();
                    }
                }
            }
            // Checked outside the nested ifs so it covers both an empty fetch and an empty mapping
            // result.
            if (Tarjetas == null || !Tarjetas.Any())
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"), "", "OK");

                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }

        }

        #region ViewModel Exposed Properties & Commands

        public List<TarjetasItemViewModel> Tarjetas
        {
            get => _tarjetas;
            set
            {
                SetProperty(ref _tarjetas, value);
            }
        }
        private List<TarjetasItemViewModel> _tarjetas;

        /// <summary>
        /// A new selection re-evaluates SiguienteTarjetaCommand, which needs a card, and
        /// ContinuarCommand, which needs a card and a reason.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get => _TarjetaSeleccionada;
            set
            {
                SetProperty(ref _TarjetaSeleccionada, value);
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        private TarjetasItemViewModel _TarjetaSeleccionada;

        /// <summary>
        /// Setting true collapses the reason panel, while false leaves it alone, so both panels can
        /// end up collapsed, as after the reason step. The two setters do not recurse into each
        /// other, because each reacts only to true.
        /// </summary>
        public bool TarjetaExpanded
        {
            get => _TarjetaExpanded;
            set
            {
                SetProperty(ref _TarjetaExpanded, value);
                if (value)
                {
                    SolicitudBloqueoExpanded = false;
                }
            }
        }
        private bool _TarjetaExpanded;

        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand
        {
            get
            {
                _seleccionarTarjetaCommand = _seleccionarTarjetaCommand ?? new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) => await ExecuteSeleccionarTarjetaCommand(tarjeta));
                return _seleccionarTarjetaCommand;
            }
        }
        private IMvxAsyncCommand<TarjetasItemViewModel> _seleccionarTarjetaCommand;
        /// <summary>
        /// Marks each item whose Numero matches the chosen card as Seleccionada, clears the rest,
        /// then stores the selection. Picking the card that is already selected does nothing.
        /// Matching is by number, so any item with an equal number is highlighted even if it is a
        /// different instance.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaSeleccionada != tarjeta)
                {
                    foreach (TarjetasItemViewModel card in this.Tarjetas)
                    {
                        if (card.Numero == tarjeta.Numero)
                        {
                            card.Seleccionada = true;
                        }
                        else
                        {
                            card.Seleccionada = false;
                        }
                    }
                    tarjeta.Seleccionada = true;
                    TarjetaSeleccionada = tarjeta;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand SiguienteTarjetaCommand
        {
            get
            {
                _siguienteTarjetaCommand = _siguienteTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteSiguienteTarjetaCommand(), CanExecuteSiguienteTarjetaCommand);
                return _siguienteTarjetaCommand;
            }
        }
        private IMvxAsyncCommand _siguienteTarjetaCommand;
        /// <summary>
        /// Opens the reason panel, which collapses the card panel, and sends the step-one analytics
        /// state.
        /// </summary>
        private async Task ExecuteSiguienteTarjetaCommand()
        {
            try
            {
                SolicitudBloqueoExpanded = true;
                SeleccionTarjetaFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSiguienteTarjetaCommand()
        {
            return TarjetaSeleccionada != null;
        }

        public IMvxCommand SeleccionarExtravioCommand
        {
            get
            {
                _seleccionarExtravioCommand = _seleccionarExtravioCommand ?? new MvxCommand(ExecuteSeleccionarExtravioCommand);
                return _seleccionarExtravioCommand;
            }
        }
        private IMvxCommand _seleccionarExtravioCommand;
        /// <summary>
        /// Setting both flags each time keeps Extravio and Robo mutually exclusive.
        /// SolicitudBloqueoSeleccionada only records that a reason was picked.
        /// </summary>
        private void ExecuteSeleccionarExtravioCommand()
        {
            this.ExtravioSeleccionado = true;
            this.SolicitudBloqueoSeleccionada = true;
            this.RoboSeleccionado = false;
        }

        public IMvxCommand SeleccionarRoboCommand
        {
            get
            {
                _seleccionarRoboCommand = _seleccionarRoboCommand ?? new MvxCommand(ExecuteSeleccionarRoboCommand);
                return _seleccionarRoboCommand;
            }
        }
        private IMvxCommand _seleccionarRoboCommand;
        private void ExecuteSeleccionarRoboCommand()
        {
            this.ExtravioSeleccionado = false;
            this.SolicitudBloqueoSeleccionada = true;
            this.RoboSeleccionado = true;
        }

        /// <summary>
        /// Any change clears SolicitudBloqueoTitulo, so a confirmed reason is dropped whenever the
        /// choice changes. Example: confirm Extravio and the title holds its localized text, so
        /// Continuar is enabled. Tap Robo and the title becomes empty, so Continuar stays disabled
        /// until SiguienteSolicitudBloqueoCommand runs again.
        /// </summary>
        public bool ExtravioSeleccionado
        {
            get => _ExtravioSeleccionado;
            set
            {
                SetProperty(ref _ExtravioSeleccionado, value);
                this.SolicitudBloqueoTitulo = string.Empty;
                SiguienteSolicitudBloqueoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _ExtravioSeleccionado;

        public bool RoboSeleccionado
        {
            get => _RoboSeleccionado;
            set
            {
                SetProperty(ref _RoboSeleccionado, value);
                this.SolicitudBloqueoTitulo = string.Empty;
                SiguienteSolicitudBloqueoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _RoboSeleccionado;

        public IMvxAsyncCommand MarcarDocumentoIdentificativoCommand
        {
            get
            {
                _marcarDocumentoIdentificativoCommand = _marcarDocumentoIdentificativoCommand ?? new MvxAsyncCommand(async () => await ExecuteMarcarDocumentoIdentificativoCommand(), CanExecuteMarcarDocumentoIdentificativoCommand);
                return _marcarDocumentoIdentificativoCommand;
            }
        }
        private IMvxAsyncCommand _marcarDocumentoIdentificativoCommand;
        /// <summary>
        /// Toggles DocumentoIdentificativoMarcado. The command can always run, so the flag is
        /// optional for continuing and is only forwarded to the detail screen.
        /// </summary>
        private async Task ExecuteMarcarDocumentoIdentificativoCommand()
        {
            try
            {
                DocumentoIdentificativoMarcado = !DocumentoIdentificativoMarcado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteMarcarDocumentoIdentificativoCommand()
        {
            return true; //permitimos indistintamente que lo marque o no
        }
        public bool DocumentoIdentificativoMarcado
        {
            get => _DocumentoIdentificativoMarcado;
            set
            {
                SetProperty(ref _DocumentoIdentificativoMarcado, value);
            }
        }
        private bool _DocumentoIdentificativoMarcado;

        public bool SolicitudBloqueoExpanded
        {
            get => _SolicitudBloqueoExpanded;
            set
            {
                SetProperty(ref _SolicitudBloqueoExpanded, value);
                if (value)
                {
                    TarjetaExpanded = false;
                }
            }
        }
        private bool _SolicitudBloqueoExpanded;

        /// <summary>
        /// Stays empty until the reason step is confirmed. Because ContinuarCommand needs it
        /// non-empty, pressing the reason step's Siguiente is required before continuing.
        /// </summary>
        public string SolicitudBloqueoTitulo
        {
            get => _SolicitudBloqueoTitulo;
            set
            {
                SetProperty(ref _SolicitudBloqueoTitulo, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        private string _SolicitudBloqueoTitulo;

        public IMvxAsyncCommand SiguienteSolicitudBloqueoCommand
        {
            get
            {
                _siguienteSolicitudBloqueoCommand = _siguienteSolicitudBloqueoCommand ?? new MvxAsyncCommand(async () => await ExecuteSiguienteSolicitudBloqueoCommand(), CanExecuteSiguienteSolicitudBloqueoCommand);
                return _siguienteSolicitudBloqueoCommand;
            }
        }
        private IMvxAsyncCommand _siguienteSolicitudBloqueoCommand;
        /// <summary>
        /// Stores the localized Extravio text, or the Robo text whenever Extravio is not selected,
        /// then collapses the reason panel and sends step-two analytics. The title must be set
        /// before SolicitudBloqueoFlat runs, because that step sends the title as its event detail.
        /// </summary>
        private async Task ExecuteSiguienteSolicitudBloqueoCommand()
        {
            try
            {
                SolicitudBloqueoTitulo = ExtravioSeleccionado ? GetLocalizedText("Extravio") : GetLocalizedText("Robo");
                SolicitudBloqueoExpanded = false;
                SolicitudBloqueoFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSiguienteSolicitudBloqueoCommand()
        {
            return ExtravioSeleccionado || RoboSeleccionado;
        }

        public bool SolicitudBloqueoSeleccionada
        {
            get => _SolicitudBloqueoSeleccionada;
            set
            {
                SetProperty(ref _SolicitudBloqueoSeleccionada, value);
            }
        }
        private bool _SolicitudBloqueoSeleccionada;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), CanExecuteContinuarCommand);
                return _continuarCommand;
            }
        }
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Only ExtravioSeleccionado is passed on. When the reason comes from the two select
        /// commands, which set the flags exclusively, false here means Robo.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                AnularTarjetaDetalleViewModelArgs viewModelArgs = new()
                {
                    TarjetaSeleccionada = TarjetaSeleccionada,
                    ExtravioSeleccionado = ExtravioSeleccionado,
                    DocumentoIdentificativoMarcado = DocumentoIdentificativoMarcado,
                    Flat = _flat
                };
                await this._navigationService.Navigate<AnularTarjetaDetalleViewModel, AnularTarjetaDetalleViewModelArgs>(viewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return TarjetaSeleccionada != null && (ExtravioSeleccionado || RoboSeleccionado) && !string.IsNullOrEmpty(SolicitudBloqueoTitulo);
        }

        /// <summary>
        /// Produces no data layer of its own. This screen's analytics are sent from
        /// SeleccionTarjetaFlat and SolicitudBloqueoFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Step-one analytics. Writes the selected card's name and the process name into _flat
        /// before building the state, so step two and the detail screen see the same product name.
        /// TransactionId serves as both the transaction ID and the value of event 1.
        /// </summary>
        private void SeleccionTarjetaFlat()
        {
            _flat.ProductName = TarjetaSeleccionada?.Nombre;
            _flat.ProcessName = "anulacion tarjeta";

            TrackState(new DataLayerBuilder()
                    .WithSubsections("tarjetas", "anular tarjeta", "1 tarjeta", string.Empty, string.Empty, string.Empty)
                    .WithProductType("tarjetas")
                    .WithProductName(_flat?.ProductName)
                    .WithProcessStep("1")
                    .WithProductArea("particulares")
                    .WithProcessType("anulacion")
                    .WithProcessName("anulacion tarjeta")
                    .WithProcessStatus("iniciado")
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                    .WithEvent(1, _flat?.TransactionId)
                    .Build()
                );
        }
        /// <summary>
        /// Step-two analytics. Reuses the product name saved in step one and adds
        /// SolicitudBloqueoTitulo as event detail, with status en curso and event 2.
        /// </summary>
        private void SolicitudBloqueoFlat()
        {
            TrackState(new DataLayerBuilder()
                    .WithSubsections("tarjetas", "anular tarjeta", "2 solicitud bloqueo", string.Empty, string.Empty, string.Empty)
                    .WithProductType("tarjetas")
                    .WithProductName(_flat?.ProductName)
                    .WithProcessStep("2")
                    .WithProductArea("particulares")
                    .WithProcessType("anulacion")
                    .WithProcessName("anulacion tarjeta")
                    .WithProcessStatus("en curso")
                    .WithEventDetail(SolicitudBloqueoTitulo)
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessOrigin(_flat?.ProcessOrigin)
                    .WithEvent(2, _flat?.TransactionId)
                    .Build()
                );
        }

        #endregion
    }
}
