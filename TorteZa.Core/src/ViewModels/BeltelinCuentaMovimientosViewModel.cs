using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Beltelin;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinCuentaMovimientosViewModel : BaseViewModel<BeltelinCuentaMovimientosViewModelArgs>
    {
        /// <summary>
        /// Page size: the first load maps this many movements, and each "see more" appends up to
        /// this many more.
        /// </summary>
        private const int NumMovimientosSolicitar = 20;

        /// <summary>
        /// Tutorial key checked through AyudaLeida and also handed to the help dialog as its
        /// TutorialKey.
        /// </summary>
        private const string KeyTutorial = "cuentas_movimientos_deslizar";

        private readonly IBeltelinMovimientosManager _beltelinMovimientosManager;

        private readonly ILocalizationService _localizationService;

        private readonly IBeltelinManager _beltelinManager;

        /// <summary>
        /// Full list from the single server call; pages are taken from it by position, so its order
        /// decides which movements appear first. Stays null if the response carries no list.
        /// </summary>
        private IEnumerable<PMMovimientoCuenta> todosMovimientos;

        /// <summary>
        ///     Campo para <see cref="CargandoMovimientos" />.
        /// </summary>
        private bool _cargandoMovimientos;

        /// <summary>
        /// Campo para <see cref="Cuenta" />.
        /// </summary>
        private ModuloHomeProductoFavoritoCuentaViewModel _cuenta;

        /// <summary>
        /// Campo para <see cref="VerDetalleCommand"/>.
        /// </summary>
        private IMvxAsyncCommand _verDetalleCommand;

        /// <summary>
        /// Campo para <see cref="Movimientos" />.
        /// </summary>
        private IList<ItemGroup<BeltelinMovimientoViewModel>> _movimientos;

        /// <summary>
        ///     Campo para <see cref="PaginacionDisponible" />.
        /// </summary>
        private bool _paginacionDispoible;

        /// <summary>
        ///     Campo para <see cref="VerMasMovimientosCommand" />.
        /// </summary>
        private IMvxAsyncCommand _verMasMovimientosCommand;

        /// <summary>
        ///     Inicializa una instancia de <see cref="BeltelinCuentaMovimientosViewModel" />.
        /// </summary>
        public BeltelinCuentaMovimientosViewModel()
        {
            // Dependencies are resolved from the MvvmCross container at construction, so they must
            // already be registered when this view model is created.
            _beltelinMovimientosManager = Mvx.IoCProvider.Resolve<IBeltelinMovimientosManager>();
            _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            _beltelinManager = Mvx.IoCProvider.Resolve<IBeltelinManager>();

        }

        /// <inheritdoc />
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // A missing argument or account aborts initialization; the exception reaches the
                // catch, which calls HandleTalvotixError with navigateBack set to true.
                if (InputParameter == null || InputParameter.CuentaSeleccionada == null) throw new ArgumentNullException();

                // The header is set before the movements request, so it is already filled in if
                // that request throws.
                LoadInfoCuenta();

                await LoadMovimientosIniciales();

                // The help dialog opens only if the tutorial is unread and this view model is
                // still the current one, so it is not pushed over another screen the user reached
                // during the load.
                if (!_beltelinManager.AyudaLeida(KeyTutorial) && Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel == this)
                {
                    var parameters = new BeltelinDialogoAyudaViewModelArgs
                    {
                        NombreIcono = "icon_hand_scroll",
                        TextoAyuda = GetLocalizedText("BeltelinAyuda"),
                        TutorialKey = KeyTutorial,

                    };

                    await _navigationService.Navigate<BeltelinDialogoAyudaViewModel, BeltelinDialogoAyudaViewModelArgs>(parameters);
                }


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Cleared in finally so the busy state ends after errors as well.
                IsBusy = false;
            }
        }

        /// <summary>
        ///     Carga la información de la cuenta seleccionada en <see cref="Cuenta"/>.
        /// </summary>
        private void LoadInfoCuenta()
        {
            Cuenta = new ModuloHomeProductoFavoritoCuentaViewModel
            {
                Nombre = InputParameter?.CuentaSeleccionada?.Alias,
                Numero = InputParameter?.CuentaSeleccionada?.Numero,
                ProductoFavorito = InputParameter?.CuentaSeleccionada,
                Saldo = new AmountViewModel(Convert.ToDouble(InputParameter?.CuentaSeleccionada?.SaldoCapital), InputParameter?.CuentaSeleccionada?.SimboloMoneda)
            };
        }

        /// <summary>
        /// Fetches every movement for the account number, maps the first page, groups it by month
        /// and sets whether more pages remain.
        /// </summary>
        private async Task LoadMovimientosIniciales()
        {
            var response = await _beltelinMovimientosManager.GetMovimientosCuentaBeltelin(InputParameter.CuentaSeleccionada.Numero);
            todosMovimientos = response.Movimientos;

            if (todosMovimientos != null && todosMovimientos.Any())
            {
                var movimientos = todosMovimientos.Take(NumMovimientosSolicitar).Select(mov => new BeltelinMovimientoViewModel
                {
                    // Consultar la propiedad del contract de TextoLinea1 porque se ha añadido posteriormente y en algunos casos (movs viejos) no están rellenadas.
                    // Cuando el valor de la propiedad está relleno se muestra el valor de esta propiedad.
                    Concepto = !string.IsNullOrEmpty(mov.TextoLinea1) ? mov.TextoLinea1 : mov.ConceptoMovimiento,
                    Importe = new AmountViewModel(mov.Importe, mov.Moneda),
                    FechaOperacion = mov.FechaOperacion
                });

                // Group key is the month name and four-digit year in the user's current culture
                // with its first letter capitalized, for example "March" plus the year under an
                // English culture.
                var culture = new CultureInfo(_localizationService.GetCurrentCulture());
                // GroupBy keeps groups in order of first appearance, so months follow the
                // service's order, and movements of one month merge into one group even when not
                // adjacent.
                var queryMovimientos = from p in movimientos
                                       group p by p.FechaOperacion.ToString("MMMM yyyy", culture).CapitalizeFirst()
                    into newGroup
                                       select newGroup;

                var listaGrupos = new List<ItemGroup<BeltelinMovimientoViewModel>>();

                // The loop index is passed as each group's first constructor argument, giving 0,
                // 1, 2 in display order.
                for (int i = 0; i < queryMovimientos.Count(); i++)
                {
                    var grupo = queryMovimientos.ElementAt(i);
                    listaGrupos.Add(new ItemGroup<BeltelinMovimientoViewModel>(i, grupo.Key, grupo.AsEnumerable()));
                }

                Movimientos = listaGrupos.Any() ? listaGrupos : null;
            }
            else
            {
                Movimientos = null;
            }

            // Worked example: with 45 movements, 45 > 20 gives true; with exactly 20 it gives
            // false and "see more" stays disabled.
            PaginacionDisponible = todosMovimientos != null && todosMovimientos.Any() && todosMovimientos.Count() > NumMovimientosSolicitar;
        }

        /// <inheritdoc cref="CargandoMovimientos" />
        public bool CargandoMovimientos
        {
            get => _cargandoMovimientos;
            set => SetProperty(ref _cargandoMovimientos, value);
        }

        /// <inheritdoc cref="_cuenta"/>
        public ModuloHomeProductoFavoritoCuentaViewModel Cuenta
        {
            get => _cuenta;
            set => SetProperty(ref _cuenta, value);
        }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public IMvxAsyncCommand VerDetalleCommand => _verDetalleCommand ?? (_verDetalleCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVerDetalleCommand();
        }));

        private async Task ExecuteVerDetalleCommand()
        {
            try
            {
                var parameters = new BeltelinCuentaDetailViewModelArgs
                {
                    CuentaSeleccionada = InputParameter.CuentaSeleccionada
                };

                // The audit event is awaited before navigation, and the detail screen receives the
                // same selected account.
                await Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.VerDetalleSaldoBeltelin).LogExceptions();

                await _navigationService.Navigate<BeltelinCuentaDetailViewModel, BeltelinCuentaDetailViewModelArgs>(parameters);

            }
            catch (Exception ex)
            {
                // Errors here keep the user on this screen because navigateBack is false.
                await HandleTalvotixError(ex, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <inheritdoc cref="Movimientos" />
        public IList<ItemGroup<BeltelinMovimientoViewModel>> Movimientos
        {
            get => _movimientos;
            set
            {
                // The setter also sets NoDataStr: empty when there is at least one group, and the
                // localized NoHayMovimientos text when the value is null or empty.
                SetProperty(ref _movimientos, value);
                if (Movimientos != null && Movimientos.Any())
                {
                    NoDataStr = string.Empty;
                }
                else
                {
                    NoDataStr = GetLocalizedText("NoHayMovimientos");
                }
            }
        }

        /// <inheritdoc cref="PaginacionDisponible" />
        public bool PaginacionDisponible
        {
            get => _paginacionDispoible;
            set
            {
                SetProperty(ref _paginacionDispoible, value);
                // Raising CanExecuteChanged makes bound controls re-query
                // CanExecuteVerMasMovimientosCommand each time availability is set.
                VerMasMovimientosCommand.RaiseCanExecuteChanged();
            }
        }

        /// <inheritdoc cref="VerMasMovimientosCommand" />
        public IMvxAsyncCommand VerMasMovimientosCommand => _verMasMovimientosCommand ?? (_verMasMovimientosCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVerMasMovimientosCommand();
        }, () =>
        {
            return CanExecuteVerMasMovimientosCommand();
        }));

        private async Task ExecuteVerMasMovimientosCommand()
        {
            try
            {
                // Drives the loading placeholder during the delay and regrouping; the finally
                // block always resets it.
                CargandoMovimientos = true;
                //Esperamos 300 milisegundos para que se muestre el skeletor
                await Task.Delay(300);
                //Realizamos esta comprobación para poder cargar mas movimientos
                var lastGroupHistory = Movimientos.SelectMany(x => x).ToList();

                if (todosMovimientos != null && todosMovimientos.Any() && lastGroupHistory.Any())
                {
                    // Worked example with 45 movements: after the first page Skip(20).Take(20)
                    // adds items 21 to 40, and the next call Skip(40) adds only the last 5.
                    lastGroupHistory.AddRange(todosMovimientos.Skip(lastGroupHistory.Count).Take(NumMovimientosSolicitar).Select(mov => new BeltelinMovimientoViewModel
                    {
                        // Consultar la propiedad del contract de TextoLinea1 porque se ha añadido posteriormente y en algunos casos (movs viejos) no están rellenadas.
                        // Cuando el valor de la propiedad está relleno se muestra el valor de esta propiedad.
                        Concepto = !string.IsNullOrEmpty(mov.TextoLinea1) ? mov.TextoLinea1 : mov.ConceptoMovimiento,
                        Importe = new AmountViewModel(mov.Importe, mov.Moneda),
                        FechaOperacion = mov.FechaOperacion
                    }));

                    var culture = new CultureInfo(_localizationService.GetCurrentCulture());
                    var queryHistory = from p in lastGroupHistory
                                       group p by p.FechaOperacion.ToString("MMMM yyyy", culture).CapitalizeFirst()
                        into newGroup
                                       select newGroup;

                    var items = new List<ItemGroup<BeltelinMovimientoViewModel>>();

                    // Groups are rebuilt from the whole flattened list, so a month split across
                    // two pages ends up as a single group.
                    for (var i = 0; i < queryHistory.Count(); i++)
                    {
                        var group = queryHistory.ElementAt(i);
                        items.Add(new ItemGroup<BeltelinMovimientoViewModel>(i, group.Key,
                            group.AsEnumerable()));
                    }

                    Movimientos = items.Any() ? items : null;
                }

                // Continuing the example: 40 shown of 45 gives 45 != 40, true; once all 45 are
                // shown it becomes false and the command disables.
                PaginacionDisponible = todosMovimientos != null && todosMovimientos.Any() && (todosMovimientos.Count() != lastGroupHistory.Count);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                CargandoMovimientos = false;
            }
        }

        /// <summary>
        /// Paging is allowed only while PaginacionDisponible is true.
        /// </summary>
        private bool CanExecuteVerMasMovimientosCommand()
        {
            return PaginacionDisponible;
        }
    }
}
