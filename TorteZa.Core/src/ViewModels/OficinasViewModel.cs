/*
 * Drives an office map screen. It picks a map position, asks the resolved IOficinasManager for
 * every office around it, and exposes the result and an address search box to the view.
 * InitFirstTime seeds CurrentPosition from its caller. If that position is unusable, it falls back
 * to the one Initialize read from ultima_localizacion.txt, or else to fixed coordinates.
 * ViewDisappeared writes the position back to that file. Choosing a search result, or running the
 * near-me or region commands, recenters CurrentPosition and reloads through GetOffices. The
 * _isFirstLoad flag is set by InitFirstTime and cleared before each navigation away, and it
 * decides whether ViewAppearing reloads.
 */
using TorteZa.Core.JaltatixManagers.Oficinas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class OficinasViewModel : BaseViewModel<BaseViewModelArgs>
    {
        /// <summary>
        /// Supplied through the constructor and used only to read and write the last map position
        /// under one file name.
        /// </summary>
        IFileService _fileService;
        /// <summary>
        /// Set by InitFirstTime and cleared by the filter, list and detail navigations. While it is
        /// true, ViewAppearing does not reload offices, so only a return from one of those screens
        /// triggers a refresh.
        /// </summary>
        bool _isFirstLoad;
        public OficinasViewModel(IFileService fileService)
        {
            Title = GetLocalizedText("Title");
            if (App.IsAndroid())
                IsBusy = true;                      // En Android Mostramos el Loader inmediatamente.
            _fileService = fileService;
        }

        public override void Prepare()
        {
            base.Prepare();
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            // Reads the position saved by ViewDisappeared. InitFirstTime uses it as its fallback,
            // and if InitFirstTime runs before this line, UltimaLocalizacion is still null and the
            // fixed coordinates are used instead.
            UltimaLocalizacion = _fileService.ReadTextFile<MapaPosicion>("ultima_localizacion.txt");
        }

        public override async void ViewAppearing()
        {
            base.ViewAppearing();
            // On return to the screen, reloads offices for the current position without turning on
            // the loader. Nothing happens while no position exists or while _isFirstLoad is still
            // set.
            if (CurrentPosition != null && !_isFirstLoad)
                await GetOffices(CurrentPosition, false);
        }

        public override void ViewDisappeared()
        {
            // Saves under the same file name Initialize reads, so the next instance of this screen
            // can fall back to this position.
            _fileService.WriteTextFile("ultima_localizacion.txt", CurrentPosition);
            base.ViewDisappeared();
        }

        MapaPosicion _currentPosition;
        public MapaPosicion CurrentPosition {
            get { return _currentPosition; }
            set { SetProperty(ref _currentPosition, value); }
        }

        List<Oficina> _OfficeLocations;
        public List<Oficina> OfficeLocations {
            get { return _OfficeLocations; }
            set { SetProperty(ref _OfficeLocations, value); }
        }

        MapaPosicion _UltimaLocalizacion;
        public MapaPosicion UltimaLocalizacion {
            get { return _UltimaLocalizacion; }
            set { SetProperty(ref _UltimaLocalizacion, value); }
        }

        /// <summary>
        /// First-load entry point, called with a position that may be null. Both busy flags stay on
        /// for the whole operation and are cleared in finally, whether the office request succeeds
        /// or throws.
        /// </summary>
        public async Task InitFirstTime(MapaPosicion posicion)
        {
            try
            {
                _isFirstLoad = true;
                IsBusy = true;
                ExecutingAction = true;

                CurrentPosition = posicion;
                // A position of exactly 0,0 counts as no position. For example, Latitud 0 with
                // Longitud 0 falls back, while Latitud 0 with Longitud 5 is kept as given.
                if (CurrentPosition == null || (CurrentPosition.Latitud == 0 && CurrentPosition.Longitud == 0))
                {
                    // Si no recibo localización, puede que sea porque el Gps esté desactivado por sistema.
                    //      Compruebo última localizacion almacenda o bien ubicación frecuente de talvotix.
                    if (UltimaLocalizacion != null)
                    {
                        CurrentPosition = UltimaLocalizacion;
                    }
                    else
                    {
                        // Definimos Plaza España de Zaragoza por defecto.
                        MapaPosicion ultimaLocalizacion = new MapaPosicion { Latitud = 41.6464078, Longitud = -0.8870402 };
                        CurrentPosition = ultimaLocalizacion;
                    }
                }

                // Requests offices of every type near the chosen position. The list command and
                // NavigateToOficinaDetail later read this result.
                OfficeLocations = await Mvx.IoCProvider.Resolve<IOficinasManager>().GetOficinasPorArea(CurrentPosition, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas.TipoFiltroLocalizacionOficinas.Todas);
            }
            catch (Exception ex) 
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
            finally {
                IsBusy = false;
                ExecutingAction = false;
            }
        }

        //SearchBox
        List<LocationSearchResult> _SearchResult;
        public List<LocationSearchResult> SearchResult {
            get { return _SearchResult; }
            set { SetProperty(ref _SearchResult, value); }
        }
        IMvxCommand _SearchCommandCommand;
        public IMvxCommand SearchCommandCommand {
            get {
                // Created once and cached. Its CanExecute applies the minimum length rule to
                // SearchText.
                return _SearchCommandCommand ??= new MvxCommand(
                    async () => await SearchCommandExecute(),
                    () => SearchCommandCanExecute()
                );
            }
        }
        async Task SearchCommandExecute()
        {
            try
            {
                // The query is sent with ", Spain" appended, so typing "Gran Via" sends "Gran Via,
                // Spain".
                SearchResult = await Mvx.IoCProvider.Resolve<ILocationSuggestionService>().SearchAddress(SearchText + ", Spain");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
        }
        bool SearchCommandCanExecute()
        {
            // Requires at least four characters, so "Calle" (5) passes and "Sol" (3) does not. A
            // null SearchText also fails.
            return (SearchText != null && SearchText.Length > 3);
        }
        /// <summary>
        /// Runs the same suggestion lookup for any query, with no length check and no error
        /// handling. It stores the results in SearchResult as well as returning them.
        /// </summary>
        public async Task<List<LocationSearchResult>> GetSuggestionsForSearchQuery(string query)
        {
            SearchResult = await Mvx.IoCProvider.Resolve<ILocationSuggestionService>().SearchAddress(query + ", Spain");
            return SearchResult;
        }

        string _SearchText;
        public string SearchText {
            get { return _SearchText; }
            set {
                SetProperty(ref _SearchText, value);
                // The box is visible exactly when there is text, so clearing the text also hides
                // it.
                ShowSearchBox = !string.IsNullOrEmpty(value);

                // The lookup is started without being awaited, so the setter returns at once. This
                // call skips SearchCommandCanExecute, so even one character starts a lookup. Empty
                // text replaces the results with an empty list instead of leaving the old ones.
                if (!string.IsNullOrEmpty(value))
                    _ = SearchCommandExecute();
                else
                    SearchResult = new List<LocationSearchResult>();
            }
        }
        bool _ShowSearchBox;
        public bool ShowSearchBox {
            get { return _ShowSearchBox; }
            set { SetProperty(ref _ShowSearchBox, value); }
        }

        public IMvxCommand ShowSearchBoxCommand {
            get {
                return new MvxCommand(() =>
                {
                    ShowSearchBox = !ShowSearchBox;
                });
            }
        }

        IMvxCommand _ShowFiltrosCommand;
        public IMvxCommand ShowFiltrosCommand {
            get { return _ShowFiltrosCommand ?? (_ShowFiltrosCommand = new MvxCommand(ShowFiltrosExecute)); }
        }
        async void ShowFiltrosExecute()
        {
            try
            {
                // Cleared before leaving, so ViewAppearing reloads offices when the user comes
                // back from the filter screen.
                _isFirstLoad = false;
                await _navigationService.Navigate<FiltrosOficinaViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
        }

        IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());

        async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
        }

        IMvxCommand _GoToListadoOficinasCommand;
        public IMvxCommand GoToListadoOficinasCommand {
            get { return _GoToListadoOficinasCommand ?? (_GoToListadoOficinasCommand = new MvxCommand(GoToListadoOficinasExecute)); }
        }
        async void GoToListadoOficinasExecute()
        {
            try
            {
                if (App.IsiOS())
                {
                    Title = string.Empty;
                }

                // The current office list reaches the list screen as one JSON string inside its
                // args, not as objects.
                string listOficinas = JsonConvert.SerializeObject(OfficeLocations);
                _isFirstLoad = false;
                await _navigationService.Navigate<ListadoOficinasViewModel, ListadoOficinasViewModelArgs>(new ListadoOficinasViewModelArgs { listOficinas = listOficinas });
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
        }

        IMvxCommand _GoToOficinaDetailCommand;
        public IMvxCommand GoToOficinaDetailCommand {
            get { return _GoToOficinaDetailCommand ?? (_GoToOficinaDetailCommand = new MvxCommand<Oficina>(GoToOficinaDetailExecute)); }
        }
        async void GoToOficinaDetailExecute(Oficina office)
        {
            try
            {
                // The chosen office travels as JSON in SerializedOficina.
                string siracOficina = JsonConvert.SerializeObject(office);
                _isFirstLoad = false;
                await _navigationService.Navigate<OficinaDetailViewModel, OficinaDetailViewModelArgs>(new OficinaDetailViewModelArgs { SerializedOficina = siracOficina });
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
        }

        public void NavigateToOficinaDetail(string oficinaId)
        {
            // Ignores offices whose Id is null and takes the first exact match. The result goes to
            // the same routine the detail command uses.
            Oficina o = OfficeLocations.FirstOrDefault(x => x.Id != null && x.Id.Equals(oficinaId));
            this.GoToOficinaDetailExecute(o);
        }

        IMvxCommand _SearchResultSelectedCommand;
        public IMvxCommand SearchResultSelectedCommand {
            get { return _SearchResultSelectedCommand ?? (_SearchResultSelectedCommand = new MvxCommand<LocationSearchResult>(async (LocationSearchResult loc) => await SearchResultSelectedExecute(loc))); }
        }
        /// <summary>
        /// Hides the search box, recenters on the chosen suggestion's coordinates and reloads with
        /// the loader shown.
        /// </summary>
        async Task SearchResultSelectedExecute(LocationSearchResult loc)
        {
            try
            {
                ShowSearchBox = false;

                CurrentPosition = new MapaPosicion { Latitud = loc.Latitude, Longitud = loc.Longitude };
                if(CurrentPosition != null)
                    await GetOffices(CurrentPosition, true);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
        }

        IMvxCommand _NearMeOfficesCommand;
        public IMvxCommand NearMeOfficesCommand {
            // Clearing SearchText first goes through its setter, which hides the search box and
            // empties the suggestions before the reload.
            get { return _NearMeOfficesCommand ?? (_NearMeOfficesCommand = new MvxCommand(async () => { SearchText = string.Empty; await NearMeOfficesExecute(); })); }
        }
        async Task NearMeOfficesExecute()
        {
            try
            {
                // Only on platforms other than Android and iOS is a fresh position requested here.
                // On those two platforms, the value CurrentPosition already holds is reused.
                if (!App.IsAndroid() && !App.IsiOS())
                    CurrentPosition = await Mvx.IoCProvider.Resolve<IOficinasManager>().GetPosition();

                if (CurrentPosition != null)
                    await GetOffices(CurrentPosition, true);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
        }

        IMvxCommand _OfficesInMyRegionCommand;
        public IMvxCommand OfficesInMyRegionCommand {
            get { return _OfficesInMyRegionCommand ?? (_OfficesInMyRegionCommand = new MvxCommand(async () => { SearchText = string.Empty; await OfficesInMyRegion(); })); }
        }
        async Task OfficesInMyRegion()
        {
            try
            {
                if (!App.IsAndroid() && !App.IsiOS())
                    CurrentPosition = await Mvx.IoCProvider.Resolve<IOficinasManager>().GetPosition();

                // Same flow as NearMeOfficesExecute, except that the reload runs without turning
                // on the loader.
                if (CurrentPosition != null)
                    await GetOffices(CurrentPosition, false);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
        }

        /// <summary>
        /// Shared reload path. The flag only decides whether IsBusy is turned on, but finally
        /// clears IsBusy and ExecutingAction in every case. A null position leaves OfficeLocations
        /// unchanged.
        /// </summary>
        public async Task GetOffices(MapaPosicion currentPosition, bool includeLoadingScreenAnimation = false)
        {
            try
            {
                if (includeLoadingScreenAnimation)
                    IsBusy = true;

                if (currentPosition != null)
                { 
                    OfficeLocations = await Mvx.IoCProvider.Resolve<IOficinasManager>().GetOficinasPorArea(currentPosition, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas.TipoFiltroLocalizacionOficinas.Todas);
                }

                if (!App.IsAndroid()){
                    // Outside Android, a second change notification for OfficeLocations is raised
                    // here, on top of the one from its setter.
                    RaisePropertyChanged(() => OfficeLocations);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "");
            }
            finally
            {
                IsBusy = false;
                ExecutingAction = false;
            }
        }

        public void ShowUbicacionNoActiva()
        {
            // The alert call is not awaited, so this method returns before the user dismisses the
            // dialog.
            _navigationService.ShowAlertDialogAsync(GetLocalizedText("UbicacionNoDisponibleDescripcion"), GetLocalizedText("UbicacionNoDisponible"), GetLocalizedSharedText("Aceptar"));
        }
    }
}
