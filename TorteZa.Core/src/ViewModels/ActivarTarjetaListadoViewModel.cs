/*
 * Loads the items returned by ITarjetaManager.GetMisTarjetas and keeps those that can be
 * activated. The user picks one, and after a confirmation dialog the screen opens
 * ActivarTarjetaCVVViewModel with it. Initialize drives LoadTarjetas, which calls
 * MappingTarjetasPendientesActivar to filter and enrich the list; when nothing survives, an alert
 * is shown and the navigation service receives a RootViewPresentationHint. The Tarjetas list, the
 * Seleccionada flags on its items and TarjetaSeleccionada hold the selection state, and
 * ContinuarCommand stays disabled until SeleccionarTarjetaCommand sets TarjetaSeleccionada.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ActivarTarjetaListadoViewModel : BaseReturnableWizardViewModel<ActivarTarjetaListadoViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        private List<TarjetasItemViewModel> _tarjetas;
        private TarjetasItemViewModel _TarjetaSeleccionada;

        public override bool UsarAspaParaCancelar => true;

        public ActivarTarjetaListadoViewModel()
        {
        }

        public override async Task Initialize()
        {
            // The base initialization runs outside the try, so a failure there does not reach
            // HandleTalvotixError in this method.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadTarjetas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Cleared in finally, so the busy state ends whether loading succeeded, threw or
                // ended with the empty-list alert.
                IsBusy = false;
            }
        }

        private async Task LoadTarjetas()
        {
            var _tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();

            IEnumerable<TarjetaManagerModel> misTarjetas = await _tarjetaManager.GetMisTarjetas(true);

            // Tarjetas is assigned only when the filtered list has items, so on an empty result it
            // keeps its previous value, which is null on first load.
            if (misTarjetas != null && misTarjetas.Any())
            {
                var cardlist = await MappingTarjetasPendientesActivar(misTarjetas.ToList());

                if (cardlist != null && cardlist.Any())
                {
                    Tarjetas = cardlist;
                }
            }

            // Covers both a null or empty manager result and a list that the filter emptied
            // completely: the user is told nothing is pending and the navigation service receives
            // RootViewPresentationHint(false).
            if (Tarjetas == null || !Tarjetas.Any())
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("SinTarjetasPendientesActivar"), "", "OK");
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
        }

        public async Task<List<TarjetasItemViewModel>> MappingTarjetasPendientesActivar(List<TarjetaManagerModel> tarjetaManagerModels)
        {
            var _tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            List<TarjetasItemViewModel> card = null;
            // An item is kept only when it is EsOperable and EsConsultable, its Situacion lowered
            // with ToLower is neither "activa" nor "bloqueada", and
            // DebeMostrarTarjetaPendienteDeActivar accepts its Numero. For example, "ACTIVA"
            // lowers to "activa" and is dropped. A null input yields null through the
            // null-conditional chain.
            var tarjetasTemp = tarjetaManagerModels
                ?.Where(t => t.EsOperable
                             && t.EsConsultable
                             && t.InformacionGeneral.Situacion.ToLower() != "activa"
                             && t.InformacionGeneral.Situacion.ToLower() != "bloqueada"
                             && _tarjetaManager.DebeMostrarTarjetaPendienteDeActivar(t.Numero)
                )
                ?.Select(t => new TarjetasItemViewModel(t))
                ?.ToList();

            // A null or empty filtered list makes the method return null rather than an empty
            // list; LoadTarjetas treats both the same way.
            if (tarjetasTemp != null && tarjetasTemp.Any())
            {
                card = new List<TarjetasItemViewModel>();
                foreach (var item in tarjetasTemp)
                {
                    // GetPlasticoTarjeta is awaited once per kept item, one after another, so the
                    // total wait grows with the list length. Each item is updated in place with
                    // Plastico.Imagen, Bin and the localized Pendiente text as Estado.
                    var plastico = await _tarjetaManager.GetPlasticoTarjeta(item.Numero);
                    item.Plastico = plastico.Plastico.Imagen;
                    item.Bin = plastico.Bin;
                    item.Estado = GetLocalizedText("Pendiente");
                }
                card = tarjetasTemp;
            }

            return card;
        }

        public List<TarjetasItemViewModel> Tarjetas
        {
            get => _tarjetas;
            set => SetProperty(ref _tarjetas, value);
        }

        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get => _TarjetaSeleccionada;
            set
            {
                SetProperty(ref _TarjetaSeleccionada, value);
                // Re-evaluating after every assignment lets the bound Continuar control enable as
                // soon as a selection exists.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<TarjetasItemViewModel> _seleccionarTarjetaCommand;
        /// <summary>
        /// The command is created on first access and cached so that every binding shares one
        /// instance. It has no can-execute predicate, and concurrent executions are not allowed.
        /// </summary>
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand =>
            _seleccionarTarjetaCommand ?? (_seleccionarTarjetaCommand = new MvxAsyncCommand<TarjetasItemViewModel>(async (TarjetasItemViewModel tarjeta) => { await ExecuteSeleccionarTarjetaCommand(tarjeta); }, null, false));

        /// <summary>
        /// Entries whose Numero equals the tapped item's Numero are marked Seleccionada and all
        /// others are cleared, then the tapped item is recorded. Tapping the current selection
        /// again does nothing, so this command never clears a selection.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaSeleccionada != tarjeta)
                {
                    foreach (var item in Tarjetas)
                    {
                        if (item.Numero == tarjeta.Numero)
                        {
                            item.Seleccionada = true;
                        }
                        else
                        {
                            item.Seleccionada = false;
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

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
            => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand() , () => CanExecuteContinuarCommand()));

        /// <summary>
        /// Only a positive answer navigates; declining leaves the screen and the selection as they
        /// were.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var confirmUpdate = await _navigationService.ShowConfirmationDialogAsync(
                  GetLocalizedText("MensajeActivacionTarjeta"),
                  GetLocalizedText("ActivacionTarjeta"),
                  GetLocalizedSharedText("SI"),
                  GetLocalizedSharedText("NO")
                  );

                if (confirmUpdate)
                {
                    // Only Nombre (as Alias), Numero, Pan and Tipo are copied into a fresh
                    // TarjetaManagerModel, so no other field of the selection is passed on. Flat
                    // carries a fixed ProcessOrigin string.
                    ActivarTarjetaCVVViewModelArgs activarTarjetaCVVViewModelArgs = new ActivarTarjetaCVVViewModelArgs()
                    {
                        TarjetaProduct = new TarjetaManagerModel()
                        {
                            Alias = TarjetaSeleccionada.Nombre,
                            Numero = TarjetaSeleccionada.Numero,
                            Pan = TarjetaSeleccionada.Pan,
                            Tipo = TarjetaSeleccionada.Tipo
                        },
                        Flat = new PropiedadesFlat()
                        {
                            ProcessOrigin = "todas las operativas"
                        }
                    };

                    await _navigationService.Navigate<ActivarTarjetaCVVViewModel, ActivarTarjetaCVVViewModelArgs>(activarTarjetaCVVViewModelArgs);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return TarjetaSeleccionada != null;
        }
    }
}
