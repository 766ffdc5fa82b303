/*
 * Loads the saved payee accounts from the payee manager, turns each record into a row view model,
 * and keeps the full list apart from the list on screen so that text search and the account-type
 * filter can be applied again at any time. Initialize loads the list once. The search text setter,
 * the filter screen's result and the removal of a filter chip all run the same refresh over the
 * full list. Every row holds this view model's command instances, so each row action runs here
 * with the row as its parameter. The trusted-account limit read at load goes on to the create and
 * edit screens, and the full list goes on to the create screen.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.AgendaCuentas.Parcial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Lists the saved payee accounts, keeping the full loaded list apart from the filtered one
    /// shown, and opens the screens that act on a single entry.
    /// </summary>
    public class AgendaCuentasViewModel : BaseReturnableWizardViewModel
    {
        #region Campos privados
        // Usar private y exponer a través de propiedades públicas        
        private IList<AgendaCuentasProductViewModel> _allAgendaCuentas;
        /// <summary>
        /// Null until the filter screen has returned at least once, and while it is null no type
        /// filter applies.
        /// </summary>
        private AgendaCuentasFiltroItemViewModel _filtroItem;
        /// <summary>
        /// Taken from the payee response and handed unchanged to the create and edit screens.
        /// </summary>
        private decimal _importeLimiteDiarioCuentasConfianza;
        #endregion

        #region Constructor
        /// <summary>
        /// Does nothing, so the lists, the filter item and the limit stay null or zero until
        /// Initialize has run LoadCuentas.
        /// </summary>
        public AgendaCuentasViewModel()
        {
        }
        #endregion

        #region Inicialización
        /// <summary>
        /// Sets the title and loads the list with the busy flag on. An exception from the load
        /// skips the analytics step and goes straight to the catch block.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                // nameof gives the key "Title", so the localized text is looked up under that
                // literal key.
                Title = GetLocalizedText(nameof(Title));

                // Runs with IsBusy set, so the screen shows busy until the payee list is built or
                // the error is handled.
                await LoadCuentas();

                // Reached only when LoadCuentas did not throw, so a failed load is never tracked
                // as a visit to the main screen.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "agenda", "pantalla principal", "", "", "")
                .WithProductName("")
                .WithProductType("cuentas")
                .WithProductCode("")
                .Build());
            }
            catch (Exception ex)
            {
                // Unlike the command handlers, this call does not pass navigateBack: false, so the
                // handler's default for that argument applies to a failed first load.
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Cleared on both the success and the error path, so a failed load does not leave
                // the screen busy.
                IsBusy = false;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the whole list from the payee manager, sorted by recipient name, and resets
        /// what is shown to the full list, dropping any current search or filter result.
        /// </summary>
        public async Task LoadCuentas()
        {
            // The manager is resolved from the IoC container on each call instead of being kept in
            // a field.
            var getAgendaBeneficiarios = await Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().GetAgendaBeneficiarios();
            // This reads the limit before the null check below, so a null response throws here and
            // never reaches the empty-list branch.
            _importeLimiteDiarioCuentasConfianza = getAgendaBeneficiarios.ImporteLimiteDiarioCuentasConfianza;
            // Stays empty when the response has no records, and that empty list then drives the
            // empty-agenda state below.
            var cuentas = new List<AgendaCuentasProductViewModel>();

            // A null or empty Registros skips the loop, which gives an empty list, AgendaVacia set
            // to true and the SinDatos text.
            if (getAgendaBeneficiarios is not null && getAgendaBeneficiarios.Registros is not null && getAgendaBeneficiarios.Registros.Any())
            {
                // Sorting by Destinatario puts entries with a null recipient first, ahead of the
                // "Sin nombre" label they are given.
                getAgendaBeneficiarios.Registros = getAgendaBeneficiarios.Registros.OrderBy(x => x.Destinatario).ToList();

                foreach (var entrada in getAgendaBeneficiarios.Registros)
                {
                    // CuentaAgenda keeps the full record for the edit, delete and trust screens.
                    // Only the recipient name gets a fallback, and EsCuentaConfianza is true only
                    // for the CuentaConfianza beneficiary type.
                    var cuenta = new CuentaAgenda
                    {
                        Id = entrada.Id,
                        NombreBeneficiario = string.IsNullOrEmpty(entrada.Destinatario) ? "Sin nombre" : entrada.Destinatario,

                        NumeroCuenta = entrada.CuentaDestino,
                        Bic = entrada.Bic,
                        Pais = entrada.Pais,
                        Poblacion = entrada.Poblacion,
                        Domicilio = entrada.Domicilio,
                        IBAN = entrada.Iban,
                        EsIban = entrada.EsIban,
                        EsIbanSepa = entrada.EsIbanSepa,
                        CodigoPais = entrada.CodigoPais,
                        Alias = entrada.Alias,
                        EsCuentaConfianza = entrada.TipoBeneficiario == TipoBeneficiario.CuentaConfianza,
                        FechaUltimaModificacion = entrada.FechaUltimaModificacion,
                        ImporteMaximoCuentaConfianza = entrada.ImporteMaximoCuentaConfianza
                    };

                    // The row shows the IBAN when there is one and the plain destination account
                    // otherwise: an empty Iban with CuentaDestino 12345 shows 12345, which is also
                    // the text the search matches. Marking as trusted is offered only when
                    // EsIbanSepa is true and EsCuentaConfianza is false, so a trusted SEPA entry
                    // or any non-SEPA entry hides it. Every row gets the same command instances,
                    // created on first access.
                    var cuentaAgenda = new AgendaCuentasProductViewModel
                    {
                        Nombre = cuenta.NombreBeneficiario,
                        NumeroCuenta = string.IsNullOrEmpty(cuenta.IBAN) ? cuenta.NumeroCuenta : cuenta.IBAN,
                        Alias = cuenta.Alias,
                        EsCuentaConfianza = cuenta.EsCuentaConfianza,
                        CuentaAgenda = cuenta,
                        EditarCommand = EditarEntradaCommand,
                        EliminarCommand = EliminarEntradaCommand,
                        VerDetalleCommand = VerDetalleEntradaCommand,
                        DesMarcarEntradaConfianzaCommand = DesMarcarEntradaConfianzaCommand,
                        MarcarEntradaConfianzaCommand = MarcarEntradaConfianzaCommand,
                        MostrarMenuCommand = MostrarMenuCommand,
                        MenuVisible = false,
                        MarcarEntradaConfianzaVisible = cuenta.EsIbanSepa && !cuenta.EsCuentaConfianza,
                        VerDetalle = GetLocalizedText("VerDetalle"),
                        Eliminar = GetLocalizedText("Eliminar"),
                        Editar = GetLocalizedText("Editar"),
                        MarcarEntradaConfianza = GetLocalizedText("MarcarEntradaConfianza"),
                        DesmarcarEntradaConfianza = GetLocalizedText("DesmarcarEntradaConfianza"),
                        MarcarEntradaConfianzaHtml = GetLocalizedText("MarcarEntradaConfianzaHtml"),
                        DesmarcarEntradaConfianzaHtml = GetLocalizedText("DesmarcarEntradaConfianzaHtml")
                    };

                    cuentas.Add(cuentaAgenda);
                }
            }

            // Both fields point to the same list, and filtering always builds new lists, so the
            // full list stays unfiltered.
            _allAgendaCuentas = EntradasAgenda = cuentas;
            // Computed from the newly built list, so it is true only when the manager returned no
            // records.
            AgendaVacia = !EntradasAgenda.Any();

            // An empty result uses the SinDatos text here, while an empty search or filter result
            // uses NoData.
            if (EntradasAgenda.Any())
                NoDataStr = string.Empty;
            else
                NoDataStr = GetLocalizedText("SinDatos");
        }
        /// <summary>
        /// Starts true, so the screen is in its empty-agenda state until the first load finishes.
        /// </summary>
        private bool _agendaVacia = true;
        /// <summary>
        /// Set only by LoadCuentas and by each search or filter refresh, which keeps it tied to the
        /// current list.
        /// </summary>
        public bool AgendaVacia
        {
            get
            {
                return _agendaVacia;
            }
            private set
            {
                SetProperty(ref _agendaVacia, value);
            }
        }

        /// <summary>
        /// Replaced by a new list on every load, search or filter instead of being changed in
        /// place, so views learn of changes only through this property's change notice.
        /// </summary>
        private IList<AgendaCuentasProductViewModel> _entradasAgenda;
        public IList<AgendaCuentasProductViewModel> EntradasAgenda
        {
            get
            {
                return _entradasAgenda;
            }
            private set
            {
                SetProperty(ref _entradasAgenda, value);
            }
        }

        /// <summary>
        /// Null until the view first sets it. A null or empty value shows the full list with only
        /// the type filter applied.
        /// </summary>
        private string _searchText;
        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                SetProperty(ref _searchText, value);
                // The refresh is started and not awaited, so the setter returns before the list
                // changes; its errors are handled inside the method.
                ActualizarAgendaCuentas(value);
            }
        }

        /// <summary>
        /// Applies the text search and then the type filter to the full list, and resets the
        /// empty-list text and flag from the result.
        /// </summary>
        private async Task ActualizarAgendaCuentas(string textToSearch)
        {
            // Only the error path awaits, so when nothing throws, the list, the text and the flag
            // are already set by the time a caller that does not await gets control back.
            try
            {
                // Only null and "" count as no search. A text of spaces goes to the search branch
                // and matches rows whose name, alias or number contain those spaces.
                if (String.IsNullOrEmpty(textToSearch))
                {
                    // With no type filter, EntradasAgenda becomes the very same list object as
                    // _allAgendaCuentas. Before LoadCuentas has run this is null, which the NoData
                    // check below turns into the empty state.
                    var entradasAgenda = _allAgendaCuentas;

                    // The type filter applies only when exactly one of the two options is
                    // selected; both or neither show every entry.
                    if (_filtroItem is not null && _filtroItem.CuentasSeleccionado != _filtroItem.CuentasConfianzaSeleccionado)
                    {
                        // Example: with Cuentas selected and the trusted option not selected, only
                        // rows with EsCuentaConfianza false are kept, and the reverse keeps only
                        // trusted rows. The two flags differ here, so exactly one of these
                        // branches runs.
                        if (_filtroItem.CuentasSeleccionado)
                        {
                            entradasAgenda = entradasAgenda.Where(cuenta => cuenta.EsCuentaConfianza == false).ToList();
                        }

                        if (_filtroItem.CuentasConfianzaSeleccionado)
                        {
                            entradasAgenda = entradasAgenda.Where(cuenta => cuenta.EsCuentaConfianza == true).ToList();
                        }
                    }

                    EntradasAgenda = entradasAgenda;
                }
                else
                {
                    // Matching is case-insensitive by substring on name, alias and displayed
                    // account number, using the current culture's lowercasing.
                    var lowerCaseText = textToSearch.ToLower();
                    // Nombre is never null or empty because LoadCuentas substitutes "Sin nombre",
                    // so searching "sin" matches every unnamed entry. A null AliasStr or
                    // NumeroCuenta would throw here and reach the catch below, as would a null
                    // _allAgendaCuentas.
                    var entradasAgenda = _allAgendaCuentas.Where(cuenta =>
                                            cuenta.Nombre.ToLower().Contains(lowerCaseText) ||
                                            cuenta.AliasStr.ToLower().Contains(lowerCaseText) ||
                                            cuenta.NumeroCuenta.ToLower().Contains(lowerCaseText)).ToList();

                    // Same type filter as in the empty-search branch, run after the text match so
                    // that both narrow the list.
                    if (_filtroItem is not null && _filtroItem.CuentasSeleccionado != _filtroItem.CuentasConfianzaSeleccionado)
                    {
                        if (_filtroItem.CuentasSeleccionado)
                        {
                            entradasAgenda = entradasAgenda.Where(cuenta => cuenta.EsCuentaConfianza == false).ToList();
                        }

                        if (_filtroItem.CuentasConfianzaSeleccionado)
                        {
                            entradasAgenda = entradasAgenda.Where(cuenta => cuenta.EsCuentaConfianza == true).ToList();
                        }
                    }

                    EntradasAgenda = entradasAgenda;
                }

                // AgendaVacia follows NoDataStr, so it is true exactly when no entry passes the
                // search and filter.
                NoDataStr = (EntradasAgenda == null || !EntradasAgenda.Any()) ? GetLocalizedText("NoData") : string.Empty;
                AgendaVacia = !string.IsNullOrEmpty(NoDataStr);
            }
            catch (Exception ex)
            {
                // Errors are handled here and never reach callers, which matters because the
                // setter and the filter handlers call this without awaiting it.
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        #region Filtro

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Created on first access and reused after that. The CanExecute delegate never blocks it.
        /// </summary>
        private IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand
        {
            get => _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(
                                                                    async () => await ExecuteFiltrarCommand(),
                                                                    () => CanExecuteFiltrarCommand()));
        }

        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                IsBusy = true;
                // The one-second delay runs with IsBusy set, before the filter screen opens.
                await Task.Delay(1000);

                // Passes the current filter, which is null on the first visit, so the filter
                // screen can start from the earlier choice.
                var args = new AgendaCuentasFiltroViewModelArgs
                {
                    Filtros = _filtroItem,
                };

                // The filter screen gets the current filter and returns its result, which replaces
                // it; a null result removes the type filter.
                _filtroItem = await _navigationService
                   .Navigate<AgendaCuentasFiltroViewModel, AgendaCuentasFiltroViewModelArgs, AgendaCuentasFiltroItemViewModel>(args);

                // The chips share the collection held by the filter item, so removing a chip later
                // also changes _filtroItem.FiltrosAplicados. A null result clears the chips.
                FiltrosAplicados = _filtroItem?.FiltrosAplicados;
                // Reapplies the current search text with the new filter.
                ActualizarAgendaCuentas(SearchText);

                // Raised again explicitly because SetProperty sends no notice when the filter
                // screen returns the same collection instance that is already held.
                await RaisePropertyChanged(nameof(FiltrosAplicados));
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
        /// Always true, so this command never disables the filter button.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            return true;
        }

        #endregion

        #region Eliminar Filtro

        private IMvxCommand _eliminarFiltroCommand;
        public IMvxCommand EliminarFiltroCommand
        {
            // The MvxCommand takes an async lambda, so the command returns at the first await and
            // errors are handled inside the method.
            get => _eliminarFiltroCommand ?? (_eliminarFiltroCommand = new MvxCommand<KeyValueString>(
                                                                    async (KeyValueString filtro) => await ExecuteEliminarFiltroCommand(filtro), null));
        }

        /// <summary>
        /// Null when no chips are shown. Otherwise it holds the key/value pairs for the applied
        /// filters.
        /// </summary>
        private ObservableCollection<KeyValueString> _filtrosAplicados;
        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get => _filtrosAplicados;
            set => SetProperty(ref _filtrosAplicados, value);
        }

        /// <summary>
        /// Waits one second under the busy flag, removes the chip, turns off the matching filter
        /// option and reruns the search. Example: with only Cuentas selected, removing its chip
        /// leaves both options off, which the refresh treats as no type filter, so every entry that
        /// matches the search comes back.
        /// </summary>
        private async Task ExecuteEliminarFiltroCommand(KeyValueString filtro)
        {
            try
            {
                IsBusy = true;
                await Task.Delay(1000);

                // The chip is found by key and not by reference, so a KeyValueString passed from
                // the view only needs a matching Key.
                FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == filtro.Key));

                // When no chip has that key, FirstOrDefault yields null and nothing is removed,
                // but the option below is still turned off.
                if (!FiltrosAplicados.Any())
                {
                    // An empty collection becomes null, the same state as when no filter has been
                    // applied.
                    FiltrosAplicados = null;
                }

                // The filter item keeps the same collection as the chips, so the filter screen
                // starts from what is still applied.
                _filtroItem.FiltrosAplicados = FiltrosAplicados;

                // Any key other than "Cuentas" clears the trusted-accounts option.
                if (filtro.Key == "Cuentas")
                {
                    _filtroItem.CuentasSeleccionado = false;
                }
                else
                {
                    // Example: if both options were selected, which showed every entry, removing
                    // the Cuentas chip leaves only the trusted option on, and the list narrows to
                    // trusted rows.
                    _filtroItem.CuentasConfianzaSeleccionado = false;
                }

                // Not awaited. The refresh uses the flags just changed together with the current
                // search text.
                ActualizarAgendaCuentas(SearchText);

                // Raised explicitly because the collection may have changed in place without a new
                // reference being assigned.
                await RaisePropertyChanged(nameof(FiltrosAplicados));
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

        #endregion

        #region Nueva entrada
        private IMvxAsyncCommand _crearEntradaCommand;
        public IMvxAsyncCommand CrearEntradaCommand
        {
            // Reused instance with no CanExecute delegate, so it can always run.
            get => _crearEntradaCommand ?? (_crearEntradaCommand = new MvxAsyncCommand(
                                                                    async () => await ExecuteCrearEntradaCommand()));
        }
        private async Task ExecuteCrearEntradaCommand()
        {
            try
            {
                // Gives the new-entry screen the full loaded list, not the filtered one, along
                // with the trusted-account limit from the last load.
                var args = new AgendaCuentasNuevaEntradaViewModelArgs
                {
                    ImporteLimiteDiarioCuentasConfianza = _importeLimiteDiarioCuentasConfianza,
                    AgendaCuentas = _allAgendaCuentas
                };
                // The list is not reloaded here after the screen returns.
                await _navigationService
                        .Navigate<AgendaCuentasNuevaEntradaViewModel, AgendaCuentasNuevaEntradaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        #endregion

        #region Editar entrada
        private IMvxAsyncCommand<AgendaCuentasProductViewModel> _editarEntradaCommand;
        public IMvxAsyncCommand<AgendaCuentasProductViewModel> EditarEntradaCommand
        {
            get => _editarEntradaCommand ?? (_editarEntradaCommand = new MvxAsyncCommand<AgendaCuentasProductViewModel>(
                                                                    async (AgendaCuentasProductViewModel cuenta) => await ExecuteEditarEntradaCommand(cuenta),
                                                                    (AgendaCuentasProductViewModel cuenta) => CanExecuteEditarEntradaCommand(cuenta)));
        }
        /// <summary>
        /// Passes the stored CuentaAgenda record rather than the row, plus the limit from the last
        /// load. The CanExecute check rejects a null row.
        /// </summary>
        private async Task ExecuteEditarEntradaCommand(AgendaCuentasProductViewModel cuenta)
        {
            try
            {
                var args = new AgendaCuentasEditarViewModelArgs
                {
                    Cuenta = cuenta.CuentaAgenda,
                    ImporteLimiteDiarioCuentasConfianza = _importeLimiteDiarioCuentasConfianza
                };
                await _navigationService
                        .Navigate<AgendaCuentasEditarViewModel, AgendaCuentasEditarViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        /// <summary>
        /// All rows share this command, so the only check is that a row was passed.
        /// </summary>
        private bool CanExecuteEditarEntradaCommand(AgendaCuentasProductViewModel cuenta)
        {
            return cuenta is not null;
        }
        #endregion

        #region Eliminar entrada
        private IMvxAsyncCommand<AgendaCuentasProductViewModel> _eliminarEntradaCommand;
        public IMvxAsyncCommand<AgendaCuentasProductViewModel> EliminarEntradaCommand
        {
            get => _eliminarEntradaCommand ?? (_eliminarEntradaCommand = new MvxAsyncCommand<AgendaCuentasProductViewModel>(
                                                                    async (AgendaCuentasProductViewModel cuenta) => await ExecuteEliminarEntradaCommand(cuenta),
                                                                    (AgendaCuentasProductViewModel cuenta) => CanExecuteEliminarEntradaCommand(cuenta)));
        }
        /// <summary>
        /// Passes only the CuentaAgenda record. This handler leaves IsBusy alone, unlike the trust
        /// handlers.
        /// </summary>
        private async Task ExecuteEliminarEntradaCommand(AgendaCuentasProductViewModel cuenta)
        {
            try
            {
                var args = new AgendaCuentasEliminarDetalleViewModelArgs
                {
                    Cuenta = cuenta.CuentaAgenda
                };
                await _navigationService
                        .Navigate<AgendaCuentasEliminarDetalleViewModel, AgendaCuentasEliminarDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        private bool CanExecuteEliminarEntradaCommand(AgendaCuentasProductViewModel cuenta)
        {
            return cuenta is not null;
        }
        #endregion

        #region Detalle
        private IMvxAsyncCommand<AgendaCuentasProductViewModel> _VerDetalleEntradaCommand;
        public IMvxAsyncCommand<AgendaCuentasProductViewModel> VerDetalleEntradaCommand
        {
            get => _VerDetalleEntradaCommand ?? (_VerDetalleEntradaCommand = new MvxAsyncCommand<AgendaCuentasProductViewModel>(
                                                                    async (AgendaCuentasProductViewModel cuenta) => await ExecuteVerDetalleEntradaCommand(cuenta),
                                                                    (AgendaCuentasProductViewModel cuenta) => CanExecuteVerDetalleEntradaCommand(cuenta)));
        }
        /// <summary>
        /// Unlike the other entry screens, the detail screen receives the whole row view model, so
        /// it gets the display fields and the row's commands along with the record.
        /// </summary>
        private async Task ExecuteVerDetalleEntradaCommand(AgendaCuentasProductViewModel cuenta)
        {
            try
            {
                var args = new AgendaCuentasDetalleViewModelArgs
                {
                    Cuenta = cuenta
                };
                await _navigationService
                        .Navigate<AgendaCuentasDetalleViewModel, AgendaCuentasDetalleViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        private bool CanExecuteVerDetalleEntradaCommand(AgendaCuentasProductViewModel cuenta)
        {
            return cuenta is not null;
        }
        #endregion

        #region Marcar entrada como Confianza
        private IMvxAsyncCommand<AgendaCuentasProductViewModel> _MarcarEntradaConfianzaCommand;
        public IMvxAsyncCommand<AgendaCuentasProductViewModel> MarcarEntradaConfianzaCommand
        {
            get => _MarcarEntradaConfianzaCommand ?? (_MarcarEntradaConfianzaCommand = new MvxAsyncCommand<AgendaCuentasProductViewModel>(
                                                                    async (AgendaCuentasProductViewModel cuenta) => await ExecuteMarcarEntradaConfianzaCommand(cuenta),
                                                                    (AgendaCuentasProductViewModel cuenta) => CanExecuteMarcarEntradaConfianzaCommand(cuenta)));
        }
        /// <summary>
        /// Keeps IsBusy set for as long as the awaited navigation takes, and clears it once that
        /// call returns or throws.
        /// </summary>
        private async Task ExecuteMarcarEntradaConfianzaCommand(AgendaCuentasProductViewModel cuenta)
        {
            try
            {
                IsBusy = true;

                var args = new AgendaCuentasMarcarConfianzaDetalleViewModelArgs
                {
                    Cuenta = cuenta.CuentaAgenda
                };
                await _navigationService
                        .Navigate<AgendaCuentasMarcarConfianzaDetalleViewModel, AgendaCuentasMarcarConfianzaDetalleViewModelArgs>(args);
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
        private bool CanExecuteMarcarEntradaConfianzaCommand(AgendaCuentasProductViewModel cuenta)
        {
            return cuenta is not null;
        }
        #endregion

        #region DesMarcar entrada como Confianza
        private IMvxAsyncCommand<AgendaCuentasProductViewModel> _DesMarcarEntradaConfianzaCommand;
        public IMvxAsyncCommand<AgendaCuentasProductViewModel> DesMarcarEntradaConfianzaCommand
        {
            get => _DesMarcarEntradaConfianzaCommand ?? (_DesMarcarEntradaConfianzaCommand = new MvxAsyncCommand<AgendaCuentasProductViewModel>(
                                                                    async (AgendaCuentasProductViewModel cuenta) => await ExecuteDesMarcarEntradaConfianzaCommand(cuenta),
                                                                    (AgendaCuentasProductViewModel cuenta) => CanExecuteDesMarcarEntradaConfianzaCommand(cuenta)));
        }
        /// <summary>
        /// Works like the mark handler: only the record goes to the screen, and the busy flag
        /// covers the whole navigation.
        /// </summary>
        private async Task ExecuteDesMarcarEntradaConfianzaCommand(AgendaCuentasProductViewModel cuenta)
        {
            try
            {
                IsBusy = true;

                var args = new AgendaCuentasDesmarcarConfianzaDetalleViewModelArgs
                {
                    Cuenta = cuenta.CuentaAgenda
                };
                await _navigationService
                        .Navigate<AgendaCuentasDesmarcarConfianzaDetalleViewModel, AgendaCuentasDesmarcarConfianzaDetalleViewModelArgs>(args);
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
        private bool CanExecuteDesMarcarEntradaConfianzaCommand(AgendaCuentasProductViewModel cuenta)
        {
            return cuenta is not null;
        }
        #endregion

        #region Mostrar/Ocultar Menu Entrada Agenda
        private IMvxAsyncCommand<AgendaCuentasProductViewModel> _mostrarMenuCommand;
        public IMvxAsyncCommand<AgendaCuentasProductViewModel> MostrarMenuCommand
        {
            // Has no CanExecute delegate, so a null row reaches the handler, where reading
            // MenuVisible throws and goes to the error handler.
            get => _mostrarMenuCommand ?? (_mostrarMenuCommand = new MvxAsyncCommand<AgendaCuentasProductViewModel>(
                                                           async (AgendaCuentasProductViewModel cuenta) => await ExecuteMostrarMenuCommand(cuenta)));
        }
        /// <summary>
        /// Example: a tap at 0 s opens the menu, a second tap at 1 s closes it, and when the first
        /// call's delay ends at 3 s it sets the menu to hidden again.
        /// </summary>
        private async Task ExecuteMostrarMenuCommand(AgendaCuentasProductViewModel cuenta)
        {
            try
            {
                // The menu flips at once, then always hides after three seconds, even if it was
                // just closed or toggled again meanwhile.
                cuenta.MenuVisible = !cuenta.MenuVisible;

                await Task.Delay(3000); // = 3 segundos

                cuenta.MenuVisible = false; // ocultamos el menu
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        #endregion
    }
}
