/*
 * Holds the state behind a feed of account and card movements grouped by calendar day, together
 * with the filter and search flags and commands the view binds to. Movements arrive in pages as a
 * FeedMovimientosInformeResponse. CreateFromResponse builds the first page, and
 * AñadirMovimientosAInforme merges each later page into the same grouped collection. Both wrap
 * each response item in a PfmFeedMovimientoViewModel with the user's accounts and cards, sort
 * newest first, group by the day text in the current culture and flag the last item of each group.
 * Every command except ActivarBuscadorFiltroCommand is a settable property whose value is assigned
 * from outside the class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using TorteZa.Core.Models;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class InformeFinanzasFeedMovimientosViewModel : ModuloHomeBaseViewModel
    {
        #region Filtrado

        private bool _filtradoVisible = false;
        private string _textoFiltrado = string.Empty;
        private bool filtroVisible;
        private IMvxCommand filtroVisibleCommand;
        private IMvxCommand _activarBuscadorFiltroCommand;
        IMvxAsyncCommand<string> _filtradoBasicoCommand;
        IMvxCommand _borrarTextoFiltradoCommand;
        IEnumerable<string> _filtrosAplicados;
        IMvxAsyncCommand<string> _borrarFiltroAplicado;

        public bool FiltradoVisible
        {
            get { return _filtradoVisible; }
            // Raising CanExecuteChanged here lets the clear-all command re-check its availability
            // whenever the filter bar is shown or hidden. The null check covers the time before
            // that command has been assigned.
            set {
                SetProperty(ref _filtradoVisible, value);
                BorrarTodosFiltrosCommand?.RaiseCanExecuteChanged();
            }
        }
        public string TextoFiltrado
        {
            get { return _textoFiltrado; }
            set { SetProperty(ref _textoFiltrado, value); }
        }

        public bool FiltroVisible
        {
            get { return filtroVisible; }
            set
            {
                SetProperty(ref filtroVisible, value);
                // Hiding the filter also clears its text, so reopening it starts from an empty
                // search.
                if (!value)
                    this.TextoFiltrado = string.Empty;
            }
        }

        public IMvxCommand FiltroVisibleCommand
        {
            get { return this.filtroVisibleCommand; }
            set { this.SetProperty(ref this.filtroVisibleCommand, value); }
        }

        public IMvxCommand ActivarBuscadorFiltroCommand
        {
            get
            {
                // The command is created on first read and the same instance is returned
                // afterwards, so bindings keep one command object.
                _activarBuscadorFiltroCommand = _activarBuscadorFiltroCommand ?? new MvxCommand(() => ExecuteActivarBuscadorFiltroCommand());
                return _activarBuscadorFiltroCommand;
            }
        }
        void ExecuteActivarBuscadorFiltroCommand()
        {
            FiltradoVisible = true;
        }

        public IMvxAsyncCommand<string> FiltradoBasicoCommand
        {
            get { return _filtradoBasicoCommand; }
            set { SetProperty(ref _filtradoBasicoCommand, value); }
        }
        public IMvxCommand BorrarTodosFiltrosCommand
        {
            get { return _borrarTextoFiltradoCommand; }
            set { SetProperty(ref _borrarTextoFiltradoCommand, value); }
        }
        public IEnumerable<string> FiltrosAplicados
        {
            get { return _filtrosAplicados; }
            set { SetProperty(ref _filtrosAplicados, value); }
        }
        public IMvxAsyncCommand<string> BorrarFiltroAplicado
        {
            get { return _borrarFiltroAplicado; }
            set { SetProperty(ref _borrarFiltroAplicado, value); }
        }

        private bool _excluidosDePresupuestoSeleccionado = false;
        public bool ExcluidosDePresupuestoSeleccionado
        {
            get { return _excluidosDePresupuestoSeleccionado; }
            set { SetProperty(ref _excluidosDePresupuestoSeleccionado, value); }
        }
        private IMvxAsyncCommand _seleccionarExcluidoDePresupuestoCommand;
        public IMvxAsyncCommand SeleccionarExcluidoDePresupuestoCommand
        {
            get { return _seleccionarExcluidoDePresupuestoCommand; }
            set { SetProperty(ref _seleccionarExcluidoDePresupuestoCommand, value); }
        }
        #endregion

        #region Movimientos
        private ObservableCollection<ItemGroup<PfmFeedMovimientoViewModel>> _movimientos;
        public ObservableCollection<ItemGroup<PfmFeedMovimientoViewModel>> Movimientos
        {
            get { return _movimientos; }
            // The setter also keeps NoDataStr in step. An empty collection shows the localized
            // "NoData" text, and any content clears it. The value is read back through the
            // property right after SetProperty, so it must not be null.
            set
            {
                SetProperty(ref _movimientos, value);
                if (!Movimientos.Any())
                    NoDataStr = GetLocalizedText("NoData");
                else
                    NoDataStr = string.Empty;
            }
        }
        private string _noDataStr = string.Empty;
        public string NoDataStr
        {
            get { return _noDataStr; }
            // The setter is private, so only the Movimientos setter changes this text.
            private set { SetProperty(ref _noDataStr, value); }
        }
        private string _noHayMasDatosStr = string.Empty;
        public string NoHayMasDatosStr
        {
            get { return _noHayMasDatosStr; }
            // Only the factory methods and the page-merging method set this text, based on whether
            // the response reports more movements.
            private set { SetProperty(ref _noHayMasDatosStr, value); }
        }

        IMvxAsyncCommand<object> _seleccionarMovimientoFeedCommand;
        public IMvxAsyncCommand<object> SeleccionarMovimientoFeedCommand
        {
            get { return _seleccionarMovimientoFeedCommand; }
            set { SetProperty(ref _seleccionarMovimientoFeedCommand, value); }
        }

        IMvxAsyncCommand _cargarMasMovimientosFeedCommand;
        public IMvxAsyncCommand CargarMasMovimientosFeedCommand
        {
            get { return _cargarMasMovimientosFeedCommand; }
            set { SetProperty(ref _cargarMasMovimientosFeedCommand, value); }
        }

        IMvxAsyncCommand _navegarABusquedaAvanzadaCommand;
        public IMvxAsyncCommand NavegarABusquedaAvanzadaCommand
        {
            get { return _navegarABusquedaAvanzadaCommand; }
            set { SetProperty(ref _navegarABusquedaAvanzadaCommand, value); }
        }

        IMvxAsyncCommand _configurarFiltroGlobalCommand;
        public IMvxAsyncCommand ConfigurarFiltroGlobalCommand
        {
            get { return _configurarFiltroGlobalCommand; }
            set { SetProperty(ref _configurarFiltroGlobalCommand, value); }
        }

        IMvxAsyncCommand _refrescarMovimientosCommand;
        public IMvxAsyncCommand RefrescarMovimientosCommand
        {
            get { return _refrescarMovimientosCommand; }
            set { SetProperty(ref _refrescarMovimientosCommand, value); }
        }

        IMvxAsyncCommand _navegarAMiDiaADiaCommand;
        public IMvxAsyncCommand NavegarAMiDiaADiaCommand
        {
            get { return _navegarAMiDiaADiaCommand; }
            set { SetProperty(ref _navegarAMiDiaADiaCommand, value); }
        }
        #endregion

        #region Constructors
        public static async Task<InformeFinanzasFeedMovimientosViewModel> CreateFromResponse(FeedMovimientosInformeResponse response)
        {
            // With no user logged in, an empty report is returned and no accounts, cards or
            // movements are processed.
            if(App.Usuario == null)
                return CreateEmpty();

            var localizationService = MvvmCross.Mvx.IoCProvider.Resolve<ILocalizationService>();
            // The culture chosen here decides the group key text. Movements are grouped by the day
            // text it produces, so both methods must use the same culture for page merging to find
            // matching keys.
            System.IFormatProvider format = new System.Globalization.CultureInfo(localizationService.GetCurrentCulture());
            var cuentasJaltatixManager = MvvmCross.Mvx.IoCProvider.Resolve<ICuentasManager>();
            var _tarjetasJaltatixManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaManager>();
            // The accounts and cards are passed into every movement view model, which receives
            // them with its model.
            var cuentas = await cuentasJaltatixManager.GetMisCuentas();
            var tarjetas = await _tarjetasJaltatixManager.GetMisTarjetas(false);
            // Sorting newest first before grouping matters because GroupBy keeps the order in
            // which keys first appear and the element order inside each group. Three movements,
            // two today and one yesterday, give two groups: today first with its later movement on
            // top, then yesterday.
            List<PfmFeedMovimientoViewModel> listaMovimientos = response.Movimientos
                .Select(model => new PfmFeedMovimientoViewModel(model,
                                                                cuentas,
                                                                tarjetas))
                .OrderByDescending(mov => mov.Fecha)
                .ToList();
            int orden = 0;
            // The "dd MMMM yyyy" key drops the time of day, so all movements of one day share a
            // group. orden numbers the groups in the order the query produces them.
            var movimientos = listaMovimientos.GroupBy(mov => mov.Fecha.ToString("dd MMMM yyyy", format)).ToList()?.Select(m =>  new MovimientoFeedGroup(orden++, m.Key, m.AsEnumerable()));
            // The last item of each group is the oldest movement of that day, and it is the only
            // one flagged as closing the period.
            foreach (var item in movimientos)
                item.Select(x => x).Last().UltimoDelPeriodo = true;

            var informeFinanzas = new InformeFinanzasFeedMovimientosViewModel()
            {
                Movimientos = new ObservableCollection<ItemGroup<PfmFeedMovimientoViewModel>>(movimientos)
            };
            // The "no more data" text is only considered when there are movements. An empty result
            // keeps it empty and relies on NoDataStr instead.
            if (informeFinanzas.Movimientos.Any())
                informeFinanzas.NoHayMasDatosStr = response.HayMasMovimientos ? string.Empty : informeFinanzas.GetLocalizedText("NoHayMasDatos");
            // An empty list rather than null gives bindings an empty set of applied filters from
            // the start.
            informeFinanzas.FiltrosAplicados = new List<string>();
            
            return informeFinanzas;
        }

        public static InformeFinanzasFeedMovimientosViewModel CreateEmpty()
        {
            var informeFinanzas = new InformeFinanzasFeedMovimientosViewModel()
            {
                Movimientos = new ObservableCollection<ItemGroup<PfmFeedMovimientoViewModel>>()
            };
            // An empty report always shows the "no more data" text, and the Movimientos setter
            // above has already set the "NoData" text.
            informeFinanzas.NoHayMasDatosStr = informeFinanzas.GetLocalizedText("NoHayMasDatos");
            informeFinanzas.FiltrosAplicados = new List<string>();

            return informeFinanzas;
        }

        /// <summary>
        /// An empty report marked with the module's load error. As in the other finance reports,
        /// the user sees the generic PFM access message, not the exception's.
        /// </summary>
        public static InformeFinanzasFeedMovimientosViewModel CreateWithError(Exception error)
        {
            var informeFinanzas = CreateEmpty();
            informeFinanzas.ErrorCargaModulo = true;
            informeFinanzas.ErrorCargaModuloTexto = informeFinanzas.GetLocalizedSharedText("ErrorAccesoPFM");
            return informeFinanzas;
        }

        public async Task AñadirMovimientosAInforme(FeedMovimientosInformeResponse response)
        {
            var   localizationService = MvvmCross.Mvx.IoCProvider.Resolve<ILocalizationService>();
            System.IFormatProvider format = new System.Globalization.CultureInfo(localizationService.GetCurrentCulture());
            var cuentasJaltatixManager = MvvmCross.Mvx.IoCProvider.Resolve<ICuentasManager>();
            var _tarjetasJaltatixManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetaManager>();
            var cuentas = await cuentasJaltatixManager.GetMisCuentas();
            var tarjetas = await _tarjetasJaltatixManager.GetMisTarjetas(false);
            // Every existing flag is cleared first. When new movements extend the day that closed
            // the previous page, the old last item of that group would otherwise keep its flag.
            Movimientos?.SelectMany(x => x).ToList().ForEach(x => x.UltimoDelPeriodo = false);
            List<PfmFeedMovimientoViewModel> listaMovimientos = response.Movimientos
                .Select(model => new PfmFeedMovimientoViewModel(model,
                                                                cuentas,
                                                                tarjetas))
                .OrderByDescending(mov => mov.Fecha)
                .ToList();

            int orden = 0;
            // Grouping repeats the rules of CreateFromResponse, so the keys here can match keys
            // already in Movimientos.
            var movimientos = listaMovimientos.GroupBy(mov => mov.Fecha.ToString("dd MMMM yyyy", format)).ToList().Select(m => new MovimientoFeedGroup(orden++, m.Key, m.AsEnumerable()))?.ToList();
            if (Movimientos == null)
                Movimientos = new ObservableCollection<ItemGroup<PfmFeedMovimientoViewModel>>();
            foreach (var movimiento in movimientos)
            {
                // Groups are matched by key text. A page that starts on the same day the previous
                // page ended adds its movements to that existing group, so the day appears under
                // one header.
                var grupoMovimientos = Movimientos.FirstOrDefault(item => item.Key == movimiento.Key);
                // A matching group that is empty is not reused. The new group is then added
                // alongside it with the same key.
                if (grupoMovimientos != null && grupoMovimientos.Any())
                {
                    foreach (var mov in movimiento)
                        grupoMovimientos.Add(mov);
                }
                else
                {
                    Movimientos.Add(movimiento);
                }
            }

            // After merging, the last item of every group, old or new, is flagged again. Only the
            // oldest movement of each day ends up marked.
            foreach (var item in Movimientos)
                item.Select(x => x).Last().UltimoDelPeriodo = true;

            // Unlike CreateFromResponse, this sets the "no more data" text even when the
            // collection is empty.
            if (!response.HayMasMovimientos)
                NoHayMasDatosStr = GetLocalizedText("NoHayMasDatos");
            else
                NoHayMasDatosStr = string.Empty;
        }
        #endregion
    }

    /// <summary>
    /// Plain holder with one settable list, which stays null until a caller assigns it.
    /// </summary>
    public class MisFinanzasFiltrarDiaADiaCategoriasViewModelArgs 
    {
        public List<PfmCategoriaItemViewModel> OmitirCategoriasRepetidas { get; set; }
    }
}
