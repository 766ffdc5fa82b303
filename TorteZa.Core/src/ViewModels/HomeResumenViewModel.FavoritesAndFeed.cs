/*
 * Backs the home summary's favorite accounts and cards, marketing and contract tiles, in-app
 * banner, special PFM category and daily movements feed, mostly by turning taps into navigation.
 * Each command is built on first read, cached in a backing field, and wired to an Execute method
 * and usually a CanExecute guard. Most Execute methods fill an args object from the tapped item,
 * the shared user profile or the current report state, call _navigationService, and pass failures
 * to HandleTalvotixError. Tile builders attach the cached commands to each favorite item, so every
 * tile of a kind shares one command instance. Feed selection stores the tapped item in mov,
 * fetches the full movement, and then the detail builders read mov to fill the args.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.PFM;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Vista de resumen de los productos y movimientos del cliente.
    /// </summary>
    public partial class HomeResumenViewModel : BaseOperativesViewModel
    {
        /// <summary>
        /// The categoria argument is never read; the category id comes from
        /// InformeFinanzasPorCategoria at the time of the tap, and the date and periodicity come
        /// from _currentState, so the detail matches what the report shows at that moment.
        /// </summary>
        private async Task ExecuteSeleccionarCategoriaEspecialCommand(ChartCategoriaPfm categoria)
        {
            try
            {
                // The detail opens with subcategories included and marked as excluded, for the
                // date and periodicity currently selected in the report.
                var request = new MisFinanzasDetalleCategoriaConMovimientosViewModelArgs
                {
                    CategoriaId = this.InformeFinanzasPorCategoria.CategoriaEspecial.CategoriaId,
                    IncluirSubcategorias = true,
                    FechaSeleccionada = _currentState.FechaSeleccionada,
                    Periodicidad = _currentState.Periodicidad,
                    TipoSerie = MisFinanzasTipoSerieEnum.CategoriaEspecial,
                    IsExcluido = true
                };
                // Nos piramos hacia la navegacion del detalle de categoria del pfm
                await _navigationService.Navigate<MisFinanzasDetalleCategoriaConMovimientosViewModel, MisFinanzasDetalleCategoriaConMovimientosViewModelArgs>(request);
            }
            catch (Exception ex)
            {
                // Any failure while building the arguments or navigating goes to the shared error
                // handler, so the command's task does not fault.
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarCategoriaEspecialCommand(ChartCategoriaPfm categoria)
        {
            // A special category is only selectable when the finance report has one with a
            // positive id; the chart category passed in is ignored and the report's special
            // category is always used.
            return this.InformeFinanzasPorCategoria?.CategoriaEspecial != null && this.InformeFinanzasPorCategoria.CategoriaEspecial.CategoriaId > 0;
        }
        /// <summary>
        /// Tiles for the favorite accounts; SetProperty raises a change notification only when the
        /// new sequence differs from the stored one, so the view refreshes when the whole sequence
        /// is replaced.
        /// </summary>
        public IEnumerable<ModuloHomeProductoFavoritoCuentaViewModel> CuentasFavoritas
        {
            get => _cuentasFavoritas;
            set => SetProperty(ref _cuentasFavoritas, value);
        }

        /// <summary>
        /// Tiles for the favorite cards, each built by CrearProductoFavoritoTarjeta, with the same
        /// change-notification behaviour as the account tiles.
        /// </summary>
        public IEnumerable<ModuloHomeProductoFavoritoTarjetaViewModel> TarjetasFavoritas
        {
            get => _tarjetasFavoritas;
            set => SetProperty(ref _tarjetasFavoritas, value);
        }

        /// <summary>
        /// Marketing tiles shown next to the favorites; nothing in this class reads or sets them
        /// beyond this property.
        /// </summary>
        public IEnumerable<ModuloHomeProductoMarketingViewModel> ProductosMarketing
        {
            get => _productosMarketing;
            set => SetProperty(ref _productosMarketing, value);
        }


        /// <summary>
        /// Built on first read and reused afterwards, so every card tile holds the same instance;
        /// its guard only rejects a null card.
        /// </summary>
        public IMvxAsyncCommand<TarjetaManagerModel> NavegarACarruselProductoFavoritoTarjetaSeleccionadoCommand => _navegarACarruselProductoFavoritoTarjetaSeleccionadoCommand ??= new MvxAsyncCommand<TarjetaManagerModel>(async (producto) => await ExecuteNavegarACarruselProductoFavoritoTarjetaSeleccionadoCommand(producto), (producto) => CanExecuteNavegarACarruselProductoFavoritoTarjetaSeleccionadoCommand(producto));

        /// <summary>
        /// Opens the cards carousel on the tapped card, identified only by its number.
        /// </summary>
        private async Task ExecuteNavegarACarruselProductoFavoritoTarjetaSeleccionadoCommand(TarjetaManagerModel producto)
        {
            try
            {
                // Reads producto.Numero directly and relies on the guard having rejected a null
                // card.
                TarjetasViewModelArgs request = new TarjetasViewModelArgs { NumeroProducto = producto.Numero };
                await _navigationService.Navigate<TarjetasViewModel, TarjetasViewModelArgs>(request);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        public bool CanExecuteNavegarACarruselProductoFavoritoTarjetaSeleccionadoCommand(TarjetaManagerModel producto)
        {
            return producto != null;
        }


        /// <summary>
        /// The account counterpart of the card carousel command, cached the same way and attached
        /// to every account tile.
        /// </summary>
        public IMvxAsyncCommand<CuentaManagerModel> NavegarACarruselProductoFavoritoCuentaSeleccionadoCommand => _NavegarACarruselProductoFavoritoCuentaSeleccionadoCommand ??= new MvxAsyncCommand<CuentaManagerModel>(async (producto) => await ExecuteNavegarACarruselProductoFavoritoCuentaSeleccionadoCommand(producto), (producto) => CanExecuteNavegarACarruselProductoFavoritoCuentaSeleccionadoCommand(producto));

        /// <summary>
        /// Chooses the destination by checking the tapped account's IBAN against cuentasJaltatix:
        /// savings-goal accounts go to personal finance, all other accounts go to the accounts
        /// carousel.
        /// </summary>
        private async Task ExecuteNavegarACarruselProductoFavoritoCuentaSeleccionadoCommand(CuentaManagerModel producto)
        {
            try
            {
                // Savings-goal accounts do not open the account carousel: they go to the goals tab
                // of personal finance, and only when finance is enabled in the user's PFM profile
                // and the login is a normal one.
                if (CuentasHelper.EsCuentaMetas(producto.Iban, cuentasJaltatix))
                {
                    // When App.Usuario is null the null-conditional chain gives false and the &&
                    // stops, so App.Usuario.TipoUsuario is only read once the user is known to be
                    // non-null.
                    if ((App.Usuario?.Perfil?.Configuracion?.Pfm?.Finanzas?.Activado ?? false) && App.Usuario.TipoUsuario == TipoDeLogin.Normal)
                    {
                        // Only the goals tab flag is set; the other MisFinanzasViewModelArgs
                        // values keep their defaults.
                        MisFinanzasViewModelArgs myfinanzasParameters = new MisFinanzasViewModelArgs()
                        {
                            TabMetaSeleccionado = true
                        };
            
                        await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(myfinanzasParameters);
                        // For a goals account with finance disabled or a non-normal login nothing
                        // happens: the else branch is skipped and no screen opens.
                        return;
                    }
                }
                else
                {
                    // ProcessOrigin tags where the account screen was opened from; the value is a
                    // fixed label.
                    CuentasViewModelArgs request = new CuentasViewModelArgs
                    {
                        NumeroProducto = producto.Numero,
                        Flat = new PropiedadesFlat
                        {
                            ProcessOrigin = "menu operativas"
                        }
                    };
                    // Opens the accounts carousel on the tapped account, tagged with the menu
                    // origin label.
                    await _navigationService.Navigate<CuentasViewModel, CuentasViewModelArgs>(request);
                }
            }
            catch (Exception e)
            {
                // Covers failures in the goals check as well as in either navigation.
                await HandleTalvotixError(e);
            }
        }

        public bool CanExecuteNavegarACarruselProductoFavoritoCuentaSeleccionadoCommand(CuentaManagerModel producto)
        {
            return producto != null;
        }


        /// <summary>
        /// Cached with a ?? assignment, which has the same lazy, create-once behaviour as the ??=
        /// used elsewhere in this class.
        /// </summary>
        public IMvxAsyncCommand<TarjetaManagerModel> VerDetalleProductoFavoritoTarjetaCommand
        {
            get => _verDetalleProductoFavoritoTarjetaCommand ?? (_verDetalleProductoFavoritoTarjetaCommand = new MvxAsyncCommand<TarjetaManagerModel>(async (productoFavorito) => await ExecuteVerDetalleProductoFavoritoTarjetaCommand(productoFavorito), (productoFavorito) => CanExecuteVerDetalleProductoFavoritoTarjetaCommand(productoFavorito)));
        }

        /// <summary>
        /// Skips the carousel and opens the card detail screen directly on the tapped card's
        /// number.
        /// </summary>
        private async Task ExecuteVerDetalleProductoFavoritoTarjetaCommand(TarjetaManagerModel productoFavorito)
        {
            try
            {
                TarjetaDetailViewModelArgs request = new TarjetaDetailViewModelArgs { NumeroTarjetaSeleccionada = productoFavorito.Numero };
                await _navigationService.Navigate<TarjetaDetailViewModel, TarjetaDetailViewModelArgs>(request);
            }
            catch (Exception ex)
            {
                // Navigation errors are passed to the shared handler, as in the other commands.
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerDetalleProductoFavoritoTarjetaCommand(TarjetaManagerModel productoFavorito)
        {
            return productoFavorito != null;
        }

        /// <summary>
        /// Account detail command, shared by every account tile through
        /// CrearProductoFavoritoCuenta.
        /// </summary>
        public IMvxAsyncCommand<CuentaManagerModel> VerDetalleProductoFavoritoCuentaCommand
        {
            get => _verDetalleProductoFavoritoCuentaCommand ?? (_verDetalleProductoFavoritoCuentaCommand = new MvxAsyncCommand<CuentaManagerModel>(async (productoFavorito) => await ExecuteVerDetalleProductoFavoritoCuentaCommand(productoFavorito), (productoFavorito) => CanExecuteVerDetalleProductoFavoritoCuentaCommand(productoFavorito)));
        }

        /// <summary>
        /// The account number is passed on as ProductoId, the identifier the account detail screen
        /// receives.
        /// </summary>
        private async Task ExecuteVerDetalleProductoFavoritoCuentaCommand(CuentaManagerModel productoFavorito)
        {
            try
            {
                CuentaDetailViewModelArgs request = new CuentaDetailViewModelArgs { ProductoId = productoFavorito.Numero };
                await _navigationService.Navigate<CuentaDetailViewModel, CuentaDetailViewModelArgs>(request);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerDetalleProductoFavoritoCuentaCommand(CuentaManagerModel productoFavorito)
        {
            return productoFavorito != null;
        }

        /// <summary>
        /// Builds one favorite-account tile. The balance comes from SaldoCapital converted to
        /// double with the account's own currency symbol. When App.OcultarInfoSensibleGeneral is
        /// null the discreet-amount flag is off, so amounts show unless that setting is explicitly
        /// true.
        /// </summary>
        private ModuloHomeProductoFavoritoCuentaViewModel CrearProductoFavoritoCuenta(TorteZa.Core.JaltatixManagers.CuentaManagerModel cuenta)
        {
            var favoritoCuenta = new ModuloHomeProductoFavoritoCuentaViewModel()
            {
                Nombre = cuenta.Alias,
                Numero = cuenta.Numero,
                Saldo = new AmountViewModel(Convert.ToDouble(cuenta.SaldoCapital),cuenta.SimboloMoneda),
                TarjetaSeleccionadaCommand = NavegarACarruselProductoFavoritoCuentaSeleccionadoCommand,
                ProductoFavorito = cuenta,
                ImporteDiscreto= cuenta.ImporteDiscreto,
                ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false,
                VerDetalleProductoCommand = VerDetalleProductoFavoritoCuentaCommand
            };
            
            return favoritoCuenta;
        }

        /// <summary>
        /// Builds one favorite-card tile from the card model and the plastic value supplied by the
        /// caller. The tap command and the detail command are the shared cached instances.
        /// </summary>
        private ModuloHomeProductoFavoritoTarjetaViewModel CrearProductoFavoritoTarjeta(TarjetaManagerModel tarjeta, string plastico)
        {
            // Card amounts are always shown in euros, unlike accounts, which take the symbol from
            // the account itself.
            var moneda = "€";

            // TarjetaApagada is true only when all three channels are closed. For example, a card
            // with ATM and merchant operations at NingunEntorno but internet still allowed is not
            // marked as switched off. Only prepaid cards show the balance (SaldoVisible), while
            // credit cards are flagged through EsTarjetaCredito.
            ModuloHomeProductoFavoritoTarjetaViewModel favoritoTarjeta = new ModuloHomeProductoFavoritoTarjetaViewModel()
            {
                Nombre = tarjeta.Alias,
                Numero = tarjeta.Numero,
                ProductoFavorito = tarjeta,
                Saldo = new AmountViewModel(Convert.ToDouble(tarjeta.Saldo), moneda),
                Disponible = new AmountViewModel(Convert.ToDouble(tarjeta.Disponible), moneda),
                EsTarjetaCredito = tarjeta?.IsCreditCard ?? false,
                Limite = new AmountViewModel(Convert.ToDouble(tarjeta.Limite), moneda),
                Gastado = new AmountViewModel(Convert.ToDouble(tarjeta.Gastado), moneda),
                SaldoVisible = tarjeta?.IsPrepaidCard ?? false,
                TarjetaSeleccionadaCommand = NavegarACarruselProductoFavoritoTarjetaSeleccionadoCommand,
                Plastico = plastico,

                VerDetalleProductoCommand = VerDetalleProductoFavoritoTarjetaCommand,
                TarjetaApagada = tarjeta.InformacionGeneral.OperatoriaCajero == EnumOperatoriaCajeroServiceResponse.NingunEntorno &&
                             tarjeta.InformacionGeneral.OperatoriaComercio == EnumOperatoriaComercioServiceResponse.NingunEntorno &&
                             tarjeta.InformacionGeneral.OperatoriaInternet == EnumOperatoriaInternetServiceResponse.NoAdmitido,
                ImporteDiscreto = tarjeta.ImporteDiscreto,
                ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false
            };
            return favoritoTarjeta;
        }

        /// <summary>
        /// Has no guard, so it is always executable, and opens the products list with no arguments.
        /// </summary>
        public IMvxAsyncCommand NavegarAMisProductosCommand => _navegarAMisProductosCommand ?? (_navegarAMisProductosCommand = new MvxAsyncCommand(async () => await ExecuteNavegarAMisProductosCommand()));


        private async Task ExecuteNavegarAMisProductosCommand()
        {
            try
            {
                await _navigationService.Navigate<MisProductosViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Feed report for the daily-movements module. Its setter is private, so only this class
        /// replaces it.
        /// </summary>
        public InformeFinanzasFeedMovimientosViewModel InformeFeedMovimientos
        {
            get => _informeFeedMovimientos;
            // Setting the feed re-evaluates NavegarMiDiaDiaCommand, whose availability depends on
            // the feed existing and not being busy.
            private set { SetProperty(ref _informeFeedMovimientos, value); NavegarMiDiaDiaCommand.RaiseCanExecuteChanged(); }
        }

        /// <summary>
        /// The parameter is typed as object so the view can bind any list item; the guard narrows
        /// it to feed movements.
        /// </summary>
        public IMvxAsyncCommand<object> SeleccionarMovimientoFeedCommand => _seleccionarMovimientoFeedCommand ??
            (_seleccionarMovimientoFeedCommand = new MvxAsyncCommand<object>(
                async (movimiento) => await ExecuteSeleccionarMovimientoFeedCommand(movimiento), (movimiento) => CanExecuteSeleccionarMovimientoFeedCommand(movimiento)));

        /// <summary>
        /// Last feed item selected, kept so ShowDetalleMovimiento and ShowDetalleTransaccion can
        /// read its product data. Each selection overwrites it.
        /// </summary>
        PfmFeedMovimientoViewModel mov { get; set; }
        private async Task ExecuteSeleccionarMovimientoFeedCommand(object movimiento)
        {
            try
            {
                // IsBusy stays true through the fetch and the navigation and is reset in finally,
                // so a failed lookup does not leave the screen blocked.
                IsBusy = true;

                // The cast is guarded by CanExecuteSeleccionarMovimientoFeedCommand, which only
                // allows a PfmFeedMovimientoViewModel; the value is kept in mov because both
                // detail builders read the associated product number, IBAN, alias and type from
                // it.
                mov = (PfmFeedMovimientoViewModel)movimiento;
                // Both locals start null and are assigned before use. Only the fetched movement
                // and the feed's PFM id leave this method.
                Movimiento response = null;
                string talvotixPfmId = null;

                // The feed item only carries its PFM id, so the full movement is fetched here
                // before choosing a detail screen; the same id is passed on so the detail screen
                // can refer back to the feed entry.
                response = await _productsManager.GetMovimientoFakeTalvotixPfmById(mov.TalvotixPfmId);
                talvotixPfmId = mov.TalvotixPfmId;

                // A movement with other PFM transactions besides the main one opens the movement
                // detail; otherwise the single main transaction opens the transaction detail,
                // which needs PFMTransaccionPrincipal.Id.
                if (response.PFMRestoTransacciones.Any() == true)
                {
                    // For example, a movement split into a main transaction plus two others has
                    // two entries in PFMRestoTransacciones and goes to the movement detail.
                    await ShowDetalleMovimiento(response, talvotixPfmId);
                }
                else
                {
                    // The transaction detail is used when the main transaction is the only one.
                    await ShowDetalleTransaccion(response, talvotixPfmId);
                }
            }
            catch (Exception ex)
            {
                // Calls the base class handler directly, so any override of HandleTalvotixError in
                // this class is bypassed here.
                await base.HandleTalvotixError(ex);
            }

            finally
            {
                // Runs after success, failure or navigation, so the busy flag never stays set.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Only PfmFeedMovimientoViewModel instances enable selection; null or any other bound
        /// object disables the command.
        /// </summary>
        private bool CanExecuteSeleccionarMovimientoFeedCommand(object movimiento)
        {
            return movimiento != null && movimiento is PfmFeedMovimientoViewModel pfmFeedMovimiento;
        }

        /// <summary>
        /// NumeroOperacion is left null. The account number comes from the selected feed item in
        /// mov, not from the fetched movement.
        /// </summary>
        private async Task ShowDetalleMovimiento(Movimiento movimiento, string pfmId)
        {
            PfmDetalleMovimientoViewModelArgs request = new PfmDetalleMovimientoViewModelArgs
            {
                Movimiento = movimiento,
                NumeroOperacion = null,
                NumeroCuenta = mov.NumeroProductoAsociado,
                MovimientoPfmId = pfmId
            };

            await _navigationService.Navigate<PfmDetalleMovimientoViewModel, PfmDetalleMovimientoViewModelArgs>(request);
        }

        /// <summary>
        /// Carries more context than the movement detail: the main transaction id plus the
        /// associated product's IBAN, alias and type, all read from mov.
        /// </summary>
        private async Task ShowDetalleTransaccion(Movimiento movimiento, string pfmId)
        {
            PfmDetalleTransaccionViewModelArgs request = new PfmDetalleTransaccionViewModelArgs
            {
                NumeroOperacion = null,
                NumeroCuenta = mov.NumeroProductoAsociado,
                MovimientoPfmId = pfmId,
                Movimiento = movimiento,
                TransaccionId = movimiento.PFMTransaccionPrincipal.Id,
                IbanProductoAsociado = mov?.IbanProductoAsociado,
                AliasProductoAsociado = mov?.AliasProductoAsociado,
                TipoProducto = mov.TipoProducto
            };

            await _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(request);
        }

        /// <summary>
        /// Its guard always returns true, so the view can toggle excluded movements even before a
        /// feed is loaded.
        /// </summary>
        public IMvxAsyncCommand NavegarMiDiaDiaExcluidosDesactivadosCommand => _navegarMiDiaDiaExcluidosDesactivadosCommand ?? (_navegarMiDiaDiaExcluidosDesactivadosCommand = new MvxAsyncCommand(async () => await ExecuteNavegarMiDiaDiaExcluidosDesactivadosCommand(), () => CanExecuteNavegarMiDiaDiaExcluidosDesactivadosCommand()));


        private async Task ExecuteNavegarMiDiaDiaExcluidosDesactivadosCommand()
        {
            try
            {
                // The command toggles whether excluded movements are included in the feed by
                // flipping the flag on the shared user profile, then rebuilds the feed so the
                // change shows at once; the change is made in memory on the profile object.
                App.Usuario.Perfil.Configuracion.Pfm.Feed.Excluido = !App.Usuario.Perfil.Configuracion.Pfm.Feed.Excluido;
                await InicializarInformePfmFeed();
            }
                        catch (Exception ex)
            {
                // Catches failures from the toggle and from the feed rebuild. If the rebuild
                // fails, the profile flag stays flipped.
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always enabled.
        /// </summary>
        private bool CanExecuteNavegarMiDiaDiaExcluidosDesactivadosCommand()
        {
            return true;
        }

        /// <summary>
        /// Opens personal finance directly in advanced search of the daily tab; the guard requires
        /// a loaded feed and a PFM login.
        /// </summary>
        public IMvxAsyncCommand NavegarMiDiaDiaBusquedaAvanzadaCommand => _navegarMiDiaDiaBusquedaAvanzadaCommand ?? (_navegarMiDiaDiaBusquedaAvanzadaCommand = new MvxAsyncCommand(async () => await ExecuteNavegarMiDiaDiaBusquedaAvanzadaCommand(), () => CanExecuteNavegarMiDiaDiaBusquedaAvanzadaCommand()));


        private async Task ExecuteNavegarMiDiaDiaBusquedaAvanzadaCommand()
        {
            // This navigation is not wrapped in error handling, so a navigation failure propagates
            // to the command.
            MisFinanzasViewModelArgs myfinanzasParameters = new MisFinanzasViewModelArgs
            {
                TabMiDiaDiaSeleccionado = true,
                MiDiaDiaNavegarBusquedaAvanzada = true,
                MiDiaDiaTextoBusqueda = null,
                NavegoDesdeFiltros = false
            };

            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(myfinanzasParameters);
        }

        private bool CanExecuteNavegarMiDiaDiaBusquedaAvanzadaCommand()
        {
            // All feed navigations require a loaded feed and a user logged into PFM.
            return InformeFeedMovimientos != null && App.Usuario != null && App.Usuario.PfmLogado;
        }

        /// <summary>
        /// Basic text search over the daily tab, taking the typed text as the command parameter.
        /// </summary>
        public IMvxAsyncCommand<string> NavegarMiDiaDiaFiltradoBasicoCommand => _navegarMiDiaDiaFiltradoBasicoCommand ?? (_navegarMiDiaDiaFiltradoBasicoCommand = new MvxAsyncCommand<string>(async (texto) => await ExecuteNavegarMiDiaDiaFiltradoBasicoCommand(texto), (texto) => CanExecuteNavegarMiDiaDiaFiltradoBasicoCommand(texto)));


        /// <summary>
        /// The text is trimmed before navigating, for example "  cafe " becomes "cafe". Like
        /// advanced search, this method has no error handling.
        /// </summary>
        private async Task ExecuteNavegarMiDiaDiaFiltradoBasicoCommand(string texto)
        {
            MisFinanzasViewModelArgs myfinanzasParameters = new MisFinanzasViewModelArgs
            {
                TabMiDiaDiaSeleccionado = true,
                MiDiaDiaNavegarBusquedaAvanzada = false,
                MiDiaDiaTextoBusqueda = !string.IsNullOrWhiteSpace(texto) ? texto.Trim() : "",
                NavegoDesdeFiltros = false
            };

            // Advanced search is turned off, so the destination applies the text as a simple
            // filter.
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(myfinanzasParameters);
        }

        private bool CanExecuteNavegarMiDiaDiaFiltradoBasicoCommand(string texto)
        {
            // Empty text disables the basic search, so the trimming above only ever sees non-empty
            // input; whitespace-only text still passes and becomes an empty search.
            return InformeFeedMovimientos != null && App.Usuario != null && App.Usuario.PfmLogado && !string.IsNullOrEmpty(texto);
        }

        /// <summary>
        /// A synchronous command with no guard; it toggles the visibility of the feed's filter
        /// panel in place, without navigating.
        /// </summary>
        public IMvxCommand FiltroVisibleCommand => filtroVisibleCommand ?? (filtroVisibleCommand = new MvxCommand(() => ExecuteFiltroVisibleCommand()));

        private void ExecuteFiltroVisibleCommand()
        {
            // Assumes the feed has been loaded; with no feed this throws, as the command has no
            // can-execute guard.
            InformeFeedMovimientos.FiltroVisible = !InformeFeedMovimientos.FiltroVisible;
        }

        /// <summary>
        /// Clears the feed's search text in place instead of navigating; its guard always returns
        /// true.
        /// </summary>
        public IMvxAsyncCommand BorrarTextoBusquedaFeedCommand => _borrarTextoBusquedaCommand ?? (_borrarTextoBusquedaCommand = new MvxAsyncCommand(async () => await ExecuteBorrarTextoBusquedaFeedCommand(), () => CanExecuteBorrarTextoBusquedaFeedCommand()));


        private async Task ExecuteBorrarTextoBusquedaFeedCommand()
        {
            try
            {
                // If no feed is loaded, this throws a NullReferenceException, which the catch
                // below sends to the error handler.
                InformeFeedMovimientos.TextoFiltrado = string.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteBorrarTextoBusquedaFeedCommand()
        {
            return true;
        }

        /// <summary>
        /// Has no guard, so a refresh can start even while a previous one is running.
        /// </summary>
        public IMvxAsyncCommand RefrescarMovimientosCommand
        {
            get => _refrescarMovimientosCommand ?? (_refrescarMovimientosCommand = new MvxAsyncCommand(async () => await ExecuteRefrescarMovimientosCommand()));
        }

        /// <summary>
        /// Errors from any step of the appearing sequence are caught here, not only errors from the
        /// feed.
        /// </summary>
        private async Task ExecuteRefrescarMovimientosCommand()
        {
            try
            {
                // Refreshing reruns the whole appearing sequence, not only the movement feed.
                await ViewAppearingCore();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }



        /// <summary>
        /// Re-evaluated each time InformeFeedMovimientos is replaced, through the private setter.
        /// </summary>
        public IMvxAsyncCommand NavegarMiDiaDiaCommand => _navegarMiDiaDiaCommand ?? (_navegarMiDiaDiaCommand = new MvxAsyncCommand(async () => await ExecuteNavegarMiDiaDiaCommand(), () => CanExecuteNavegarMiDiaDiaCommand()));


        private async Task ExecuteNavegarMiDiaDiaCommand()
        {
            try
            {
                // Opens the daily tab plainly: no advanced search and a null search text, unlike
                // the basic search, which passes trimmed text.
                MisFinanzasViewModelArgs myfinanzasParameters = new MisFinanzasViewModelArgs
                {
                    TabMiDiaDiaSeleccionado = true,
                    MiDiaDiaNavegarBusquedaAvanzada = false,
                    MiDiaDiaTextoBusqueda = null,
                    NavegoDesdeFiltros = false
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(myfinanzasParameters);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteNavegarMiDiaDiaCommand()
        {
            // Navigation is also blocked while the feed module is loading.
            return InformeFeedMovimientos != null && App.Usuario != null && App.Usuario.PfmLogado && !InformeFeedMovimientos.IsBusyModulo;
        }

        /// <summary>
        /// Tiles for the product-contract sections shown on the home screen.
        /// </summary>
        public IEnumerable<ModuloHomeContratacionProductosViewModel> TarjetaContratacionProductos
        {
            get => _tarjetaContratacionProductos;
            set => SetProperty(ref _tarjetaContratacionProductos, value);
        }

        /// <summary>
        /// Receives the tapped section tile; the guard only rejects null.
        /// </summary>
        public IMvxAsyncCommand<ModuloHomeContratacionProductosViewModel> SeleccionarCategoriaContratacionCommand => _seleccionarCategoriaContratacionCommand ?? (_seleccionarCategoriaContratacionCommand = new MvxAsyncCommand<ModuloHomeContratacionProductosViewModel>(async (indice) => await ExecuteSeleccionarCategoriaContratacionCommand(indice), (indice) => CanExecuteSeleccionarCategoriaContratacionCommand(indice)));

        /// <summary>
        /// Passes the section title, the stored previous-page name and a fixed "dashboard" origin.
        /// Navigation errors are not caught here.
        /// </summary>
        private async Task ExecuteSeleccionarCategoriaContratacionCommand(ModuloHomeContratacionProductosViewModel seccion)
        {
            var request = new ContratarProductosViewModelArgs()
            {
                Title = seccion.Title,
                PreviousPage = currentPageNameForContratarParaTi,
                ProcessOrigin = "dashboard"
            };

            await _navigationService.Navigate<ContratarProductosViewModel, ContratarProductosViewModelArgs>(request);
        }

        private bool CanExecuteSeleccionarCategoriaContratacionCommand(ModuloHomeContratacionProductosViewModel seccion)
        {
            return seccion != null;
        }

        /// <summary>
        /// Has no guard and opens the contract screen with no section, so all contractable products
        /// are listed.
        /// </summary>
        public IMvxAsyncCommand VerTodosProductosContratablesCommand => _verTodosProductosContratablesCommand ?? (_verTodosProductosContratablesCommand = new MvxAsyncCommand(async () => await ExecuteVerTodosProductosContratablesCommand()));


        private async Task ExecuteVerTodosProductosContratablesCommand()
        {
            await _navigationService.Navigate<ContratarProductosViewModel>();
        }

        /// <summary>
        /// Current in-app banner; setting it to null, as the hide command does, removes it from the
        /// bound view.
        /// </summary>
        public BannerInAppViewModel BannerInApp
        {
            get => _bannerInApp;
            set => SetProperty(ref _bannerInApp, value);
        }

        public IMvxAsyncCommand<BannerInAppViewModel> OcultarBannerCommand => _ocultarBannerCommand ?? (_ocultarBannerCommand = new MvxAsyncCommand<BannerInAppViewModel>(async (banner) => await ExecuteOcultarBannerCommand(banner), (banner) => CanExecuteOcultarBannerCommand(banner)));

        private bool CanExecuteOcultarBannerCommand(BannerInAppViewModel banner)
        {
            // A banner without a code cannot be hidden.
            return !string.IsNullOrEmpty(banner?.Codigo);
        }

        private async Task ExecuteOcultarBannerCommand(BannerInAppViewModel banner)
        {
            // The code is read from the tapped banner, which the guard ensures is non-null and has
            // a non-empty code.
            var codigo = banner.Codigo;
            // The banner is hidden only if it is still the one being shown, compared by code, so a
            // stale tap on a replaced banner does not remove the new one.
            if (BannerInApp?.Codigo == codigo)
            {
                BannerInApp = null;
            }
        }
    }
}
