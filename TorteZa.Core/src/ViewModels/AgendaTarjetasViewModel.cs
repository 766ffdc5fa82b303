/*
 * The list screen for saved prepaid cards. Initialize loads the cards from the injected manager
 * and wraps each one in a row model that shares this screen's commands. It keeps the full list and
 * a filtered list that the search text narrows. Initialize then starts loading the available
 * operations without waiting for them. The row commands pass the tapped row to the detail, edit or
 * delete screens, or toggle that row's menu for three seconds.
 */
using System;
using MvvmCross;
using MvvmCross.Commands;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasViewModelArgs : BaseViewModelArgs{}

    public class AgendaTarjetasViewModel : BaseOperativesViewModel<AgendaTarjetasViewModelArgs>
    {

        /// <summary>
        /// This manager is the only source of card data for this screen.
        /// </summary>
        private readonly IAgendaTarjetasManager _agendasTarjetasManager;


        /// <summary>
        /// This is the full unfiltered list. Every search filters from it, so clearing the search
        /// restores every card.
        /// </summary>
        private IList<AgendaTarjetasItemViewModel>? _allAgendaTarjetas;
        private IList<AgendaTarjetasItemViewModel>? _agendaTarjetas;
        private bool _noData;
        private string? _searchText;

        private IMvxAsyncCommand? _nuevaTarjetaCommand;
        private IMvxAsyncCommand<AgendaTarjetasItemViewModel>? _editarTarjetaCommand;
        private IMvxAsyncCommand<AgendaTarjetasItemViewModel>? _eliminarTarjetaCommand;
        private IMvxAsyncCommand<AgendaTarjetasItemViewModel>? _verDetalleCommand;
        private IMvxAsyncCommand<AgendaTarjetasItemViewModel>? _mostrarMenuCommand;


        public AgendaTarjetasViewModel(IAgendaTarjetasManager agendasTarjetasManager)
        {
            _agendasTarjetasManager = agendasTarjetasManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The cards are awaited before the operations start loading.
                await LoadTarjetas();

                // The returned Task is not awaited. Initialize therefore ends, and IsBusy becomes
                // false, while the operations are still loading; failures are handled inside that
                // method.
                InicializaOperaciones();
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

        private async Task LoadTarjetas()
        {
            // A null response, null Registros or an empty Registros list all lead to an empty list
            // rather than an exception.
            GetAgendaTarjetasPrepagoResponse response = await _agendasTarjetasManager.GetAgendaTarjetasPrepago();
            List<AgendaTarjetasItemViewModel> agendatarjetas = new List<AgendaTarjetasItemViewModel>();

            if (response != null && response.Registros != null && response.Registros.Any())
            {
                foreach (var item in response.Registros)
                {
                    // Every row receives the same command instances, which take the row as their
                    // parameter. An empty or null alias is replaced by the localized "SinAlias"
                    // text, and each row's menu starts hidden.
                    var tarjetaAgenda = new AgendaTarjetasItemViewModel()
                    {
                        Id = item.Id,
                        Nombre = item.Nombre,
                        Alias = string.IsNullOrEmpty(item.Alias) ? GetLocalizedText("SinAlias") : item.Alias,
                        NumeroTarjeta = item.NumeroTarjeta,
                        FechaUltimaModificacion = item.FechaUltimaModificacion,
                        VerDetalleCommand = VerDetalleCommand,
                        EditarTarjetaCommand = EditarTarjetaCommand,
                        EliminarTarjetaCommand = EliminarTarjetaCommand,
                        MostrarMenuCommand = MostrarMenuCommand,
                        MenuVisible = false,
                        VerDetalle = GetLocalizedText("VerDetalle"),
                        Eliminar = GetLocalizedText("Eliminar"),
                        Editar = GetLocalizedText("Editar"),
                    };
                    agendatarjetas.Add(tarjetaAgenda);
                }
            }

            // Both fields initially point at the same list instance.
            _allAgendaTarjetas = AgendaTarjetas = agendatarjetas;
            // With three cards NoDataStr becomes "" and NoData becomes true. With no cards
            // NoDataStr gets the localized "NoData" text and NoData becomes false.
            NoDataStr = (AgendaTarjetas == null || !AgendaTarjetas.Any()) ? GetLocalizedText("NoData") : string.Empty;
            NoData = string.IsNullOrEmpty(NoDataStr);
        }

        private async Task InicializaOperaciones()
        {
            try
            {
                // Operations is cleared, then after a 1.5 s wait it is fetched again. Any failure
                // leaves Operations null instead of surfacing an error.
                Operations = null;
                await Task.Delay(1500);
                // IProductsManager is resolved from the container at call time rather than
                // injected through the constructor.
                Operations = await Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(TorteZa.Core.Models.ContextoOperacion.MovimientosAgendaTarjeta, true, true);
            }
            catch
            {
                Operations = null;
            }
        }

        public IList<AgendaTarjetasItemViewModel>? AgendaTarjetas
        {
            get { return _agendaTarjetas; }
            // With no name given, SetProperty uses the calling member name, here AgendaTarjetas.
            set { SetProperty(ref _agendaTarjetas, value); }
        }

        public bool NoData
        {
            get { return _noData; }
            set { SetProperty(ref _noData, value); }
        }

        public string? SearchText
        {
            get { return _searchText; }
            set
            {
                SetProperty(ref _searchText, value);
                // The returned Task is not awaited. The filtering path contains no await, so the
                // list is already updated when this setter returns, and errors are handled inside.
                ActualizarAgendaTarjetas(value);
            }
        }
        private async Task ActualizarAgendaTarjetas(string? textToSearch)
        {
            try
            {
                if (string.IsNullOrEmpty(textToSearch))
                {
                    AgendaTarjetas = _allAgendaTarjetas;
                }
                else
                {
                    // Both sides are lowercased, so matching ignores case. A search for "ca" keeps
                    // a card whose name, alias or number contains "ca", such as the name "Carlos".
                    // Searching the "SinAlias" text also matches cards that have no alias.
                    var search = textToSearch.ToLower();
                    // If any of the three fields is null, the exception goes to the catch and
                    // AgendaTarjetas keeps its previous value.
                    var list = _allAgendaTarjetas
                        .Where(tarjeta => tarjeta.Nombre.ToLower().Contains(search) ||
                                          tarjeta.Alias.ToLower().Contains(search) ||
                                          tarjeta.NumeroTarjeta.ToLower().Contains(search)).ToList();
                    AgendaTarjetas = list;
                }

                // The same NoData rule as after loading is applied here, this time to the filtered
                // result.
                NoDataStr = (AgendaTarjetas == null || !AgendaTarjetas.Any()) ? GetLocalizedText("NoData") : string.Empty;
                NoData = string.IsNullOrEmpty(NoDataStr);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand NuevaTarjetaCommand
        {
            get
            {
                // This command has no can-execute check, so it is always enabled.
                _nuevaTarjetaCommand = _nuevaTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteNuevaTarjetaCommand());
                return _nuevaTarjetaCommand;
            }
        }
        private async Task ExecuteNuevaTarjetaCommand()
        {
            try
            {
                // This passes the list as currently shown, which may be a filtered subset rather
                // than every card.
                var args = new AgendaTarjetasNuevaTarjetaViewModelArgs { AgendaTarjetas = this.AgendaTarjetas };
                await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaViewModel, AgendaTarjetasNuevaTarjetaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand<AgendaTarjetasItemViewModel> EditarTarjetaCommand
        {
            get
            {
                _editarTarjetaCommand = _editarTarjetaCommand ?? new MvxAsyncCommand<AgendaTarjetasItemViewModel>(async (tarjeta) => await ExecuteEditarTarjetaCommand(tarjeta),
                                                                                                                  (tarjeta) => CanExecuteEditarTarjetaCommand(tarjeta));
                return _editarTarjetaCommand;
            }
        }

        private async Task ExecuteEditarTarjetaCommand(AgendaTarjetasItemViewModel tarjeta)
        {
            try
            {
                // The placeholder alias is cleared on the row object itself, which is shared with
                // both lists, so that row shows an empty alias from then on.
                if (tarjeta.Alias == GetLocalizedText("SinAlias"))
                    tarjeta.Alias = string.Empty; //Si viene con el valor de "Sin alias" en el campo Alias, lo vaciamos
                var args = new AgendaTarjetasEditarViewModelArgs { AgendaTarjeta = tarjeta };
                await _navigationService.Navigate<AgendaTarjetasEditarViewModel, AgendaTarjetasEditarViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteEditarTarjetaCommand(AgendaTarjetasItemViewModel tarjeta)
        {
            // A null parameter disables the command.
            return tarjeta != null;
        }

        public IMvxAsyncCommand<AgendaTarjetasItemViewModel> EliminarTarjetaCommand
        {
            get
            {
                _eliminarTarjetaCommand = _eliminarTarjetaCommand ?? new MvxAsyncCommand<AgendaTarjetasItemViewModel>(async (tarjeta) => await ExecuteEliminarTarjetaCommand(tarjeta),
                                                                                                                       (tarjeta) => CanExecuteEliminarTarjetaCommand(tarjeta));
                return _eliminarTarjetaCommand;
            }
        }

        private async Task ExecuteEliminarTarjetaCommand(AgendaTarjetasItemViewModel tarjeta)
        {
            try
            {
                // This is the same placeholder handling as for edit, and it also changes the
                // shared row object.
                if (tarjeta.Alias == GetLocalizedText("SinAlias"))
                    tarjeta.Alias = string.Empty; //Si viene con el valor de "Sin alias" en el campo Alias, lo vaciamos
                var args = new AgendaTarjetasEliminarViewModelArgs { AgendaTarjeta = tarjeta };
                await _navigationService.Navigate<AgendaTarjetasEliminarViewModel, AgendaTarjetasEliminarViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteEliminarTarjetaCommand(AgendaTarjetasItemViewModel tarjeta)
        {
            return tarjeta != null;
        }

        public IMvxAsyncCommand<AgendaTarjetasItemViewModel> VerDetalleCommand
        {
            get
            {
                _verDetalleCommand = _verDetalleCommand ?? new MvxAsyncCommand<AgendaTarjetasItemViewModel>(async (tarjeta) => await ExecuteVerDetalleCommand(tarjeta),
                                                                                                            (tarjeta) => CanExecuteVerDetalleCommand(tarjeta));
                return _verDetalleCommand;
            }
        }

        private async Task ExecuteVerDetalleCommand(AgendaTarjetasItemViewModel tarjeta)
        {
            try
            {
                // The row is passed unchanged, so the detail screen receives the placeholder alias
                // text when the card has no alias.
                var args = new AgendaTarjetasDetalleViewModelArgs { AgendaTarjeta = tarjeta };
                await _navigationService.Navigate<AgendaTarjetasDetalleViewModel, AgendaTarjetasDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVerDetalleCommand(AgendaTarjetasItemViewModel tarjeta)
        {
            return tarjeta != null;
        }

        public IMvxAsyncCommand<AgendaTarjetasItemViewModel> MostrarMenuCommand
        {
            get
            {
                // There is no can-execute check here, so a null row reaches Execute and its
                // exception goes to the catch.
                _mostrarMenuCommand = _mostrarMenuCommand ?? new MvxAsyncCommand<AgendaTarjetasItemViewModel>(async (tarjeta) => await ExecuteMostrarMenuCommand(tarjeta));
                return _mostrarMenuCommand;
            }
        }

        private async Task ExecuteMostrarMenuCommand(AgendaTarjetasItemViewModel tarjeta)
        {
            try
            {
                // The toggle acts only on the row passed in, so each row's menu closes on its own
                // three seconds after its own tap.
                tarjeta.MenuVisible = !tarjeta.MenuVisible;
                await Task.Delay(3000);
                tarjeta.MenuVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
    }
}
