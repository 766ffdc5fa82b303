/*
 * Keeps a page counter and a running list of every message fetched so far. Each load asks the
 * correspondence manager for the page in _pagina grouped by month, appends that page to the
 * running list and regroups the whole list into Correspondencia. Loading more advances the counter
 * first. Removing a filter resets both the counter and the running list before loading.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The bank's letters grouped by month, a page at a time: each page is added to those loaded
    /// and the grouping is rebuilt. Dropping an applied filter loads the list again from its first
    /// page.
    /// </summary>
    public class CorrespondenciaViewModel : BaseViewModel
    {
        /// <summary>
        /// Page numbers start at 1 and are sent as PaginaAMostrar.
        /// </summary>
        private int _pagina = 1;
        private readonly List<CorrespondenciaMensajeDto> _mensajes = new List<CorrespondenciaMensajeDto>();

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText(nameof(Title));
            // CargarMensajes catches its own errors, so Initialize completes even when the first
            // page fails.
            await CargarMensajes();
        }

        private async Task CargarMensajes()
        {
            try
            {
                IsBusy = true;
                var respuesta = await Mvx.IoCProvider.Resolve<ICorrespondenciaManager>().GetCorrespondencia(new GetCorrespondenciaRequest
                {
                    Agrupacion = new() { AgrupacionCorrespondenciaEnumDto.Mes },
                    PaginaAMostrar = _pagina
                });
                // With page 2 of 3 loaded this is true; once page 3 is loaded it becomes false,
                // turning off further loading. A null response throws here and goes to the catch.
                PermitirPaginacion = _pagina < respuesta.TotalPaginasTodos;
                // A null Mensajes list counts as an empty page, so the regrouping below still
                // runs.
                _mensajes.AddRange(respuesta.Mensajes ?? new List<CorrespondenciaMensajeDto>());

                var culture = new CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());
                // The collection is rebuilt from every accumulated message, not just the new page,
                // and assigned as a new instance; groups follow the order in which each month
                // first appears. In a Spanish culture a March 2024 letter is keyed from "marzo
                // 2024" passed through CapitalizeFirst.
                Correspondencia = new ObservableCollection<ItemGroup<BuzonItemViewModel>>(_mensajes
                    .GroupBy(m => m.Fecha.ToString("MMMM yyyy", culture).CapitalizeFirst())
                    .Select(g => new ItemGroup<BuzonItemViewModel>(0, g.Key, g.Select(m => new BuzonItemViewModel(m)))));
                // Empty while any group exists, otherwise the localized NoData text.
                NoDataStr = Correspondencia.Any() ? string.Empty : GetLocalizedText("NoData");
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

        private IList<ItemGroup<BuzonItemViewModel>> _correspondencia;
        public IList<ItemGroup<BuzonItemViewModel>> Correspondencia
        {
            get => _correspondencia;
            set => SetProperty(ref _correspondencia, value);
        }

        private bool _permitirPaginacion;
        public bool PermitirPaginacion
        {
            get => _permitirPaginacion;
            set => SetProperty(ref _permitirPaginacion, value);
        }

        private IMvxAsyncCommand _cargarMasMensajesCommand;
        public IMvxAsyncCommand CargarMasMensajesCommand => _cargarMasMensajesCommand ??= new MvxAsyncCommand(async () =>
        {
            // The counter moves before the load, and allowConcurrentExecutions false keeps two
            // taps from running this handler in parallel.
            _pagina++;
            await CargarMensajes();
        }, allowConcurrentExecutions: false);

        private ObservableCollection<KeyValueString> _filtrosAplicados = new ObservableCollection<KeyValueString>();
        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get => _filtrosAplicados;
            set => SetProperty(ref _filtrosAplicados, value);
        }

        private IMvxAsyncCommand<KeyValueString> _eliminarFiltroCommand;
        public IMvxAsyncCommand<KeyValueString> EliminarFiltroCommand => _eliminarFiltroCommand ??= new MvxAsyncCommand<KeyValueString>(async filtro =>
        {
            FiltrosAplicados.Remove(filtro);
            // The counter and the running list are reset before the reload; otherwise the first
            // page would be appended after the messages already held.
            _pagina = 1;
            _mensajes.Clear();
            await CargarMensajes();
        });
    }
}
