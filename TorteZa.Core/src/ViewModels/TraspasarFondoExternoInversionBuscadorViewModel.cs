/*
 * Lets the user search external investment funds by name or by ISIN code, page through the results
 * and pick one fund to hand back to the wizard step that opened this screen. A search resets
 * Pagina to 0 and asks IFondosManager for that page. Each non-empty response is mapped into
 * FondoItemViewModel items and moves Pagina forward, so Pagina names the next page to fetch. "Show
 * more" appends that page to Fondos, and "show less" steps Pagina back and trims the list. The
 * last response is kept in result, whose VerMas flag gates "show more", and property setters
 * re-raise CanExecute on the commands whose state they feed.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The FondoItemViewModel type argument is the result type, and ExecuteContinuarCommand passes
    /// the chosen item to Close.
    /// </summary>
    public class TraspasarFondoExternoInversionBuscadorViewModel : BaseReturnableWizardViewModel<TraspasarFondoExternoInversionBuscadorViewModelArgs, FondoItemViewModel>

    {
        /// <summary>
        /// Holds the last response from a search or a "show more". It stays null until the first
        /// search, and while it is null CanExecuteMostrarMasCommand returns false.
        /// </summary>
        private GetFondosExternosResponse result;
        private IEnumerable<FondoItemViewModel> fondos;
        /// <summary>
        /// Holds the item the user ticked. A non-null value enables ContinuarCommand and is what
        /// the screen returns.
        /// </summary>
        private FondoItemViewModel fondoSeleccionado;
        private string nombreISIN;
        /// <summary>
        /// Index of the next page to request. Each search resets it to 0, and it goes up by one
        /// after every non-empty page.
        /// </summary>
        private int pagina;
        private IMvxAsyncCommand _seleccionarNombreCommand;
        private IMvxAsyncCommand _seleccionarISINCommand;
        /// <summary>
        /// True sends the search text as Denominacion and false sends it as CodigoISIN. Initialize
        /// starts in name mode.
        /// </summary>
        private bool nombreSeleccionado;
        private IMvxAsyncCommand _buscarCommand;
        private IMvxAsyncCommand<FondoItemViewModel> _seleccionarFondoCommand;
        private string filasTotal;
        private IMvxAsyncCommand _mostrarMasCommand;
        /// <summary>
        /// Page size used only when FondosExternosPaginacion trims the list, so "show less" counts
        /// on every loaded page holding this many items.
        /// </summary>
        private int paginador = 10;
        private IMvxAsyncCommand _mostrarMenosCommand;
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Starts empty, and an empty value is one of the conditions for PaginadorVisible.
        /// </summary>
        private string _noDataStr = string.Empty;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true; 

        public TraspasarFondoExternoInversionBuscadorViewModel()
        {
        }

        /// <summary>
        /// Runs SeleccionarNombreCommand so the screen opens in name mode with an empty search box,
        /// and no request is sent until BuscarCommand runs. The NoDataEntrada text fills NoDataStr
        /// before the first search, which keeps the paginator hidden. Errors here are passed to
        /// HandleTalvotixError with true, while the commands pass no flag.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                NoDataStr = GetLocalizedText("NoDataEntrada");
                await SeleccionarNombreCommand.ExecuteAsync();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadFondosExternos()
        {
            var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
            var peticion = new GetFondosExternosRequest()

            {
                CodigoISIN = "",
                Denominacion = "",
                Pagina = this.Pagina
            };

            result = await fondosManager.GetFondosExternos(peticion);
            var fondosCopia = result?.FondosExternos?.ToList();

            if (fondosCopia != null && fondosCopia.Any())
            {
                this.Fondos = GetMappingFondos(fondosCopia);
                this.Pagina++;
            }
            else
            {
                this.Fondos = null;
                NoDataStr = GetLocalizedText("NoDataStr");
            }
        }


        /// <summary>
        /// Builds one unselected item per DTO, in input order, and returns an empty list for empty
        /// input. Every item gets this view model's SeleccionarFondoCommand, so a tap on any row
        /// comes back to ExecuteSeleccionarFondoCommand. RequiereNIFComercializadora is true only
        /// when Tipo is the string "4" or "8".
        /// </summary>
        private List<FondoItemViewModel> GetMappingFondos(List<FondoExternoDto> fondoFamiliasDtos)
        {
            List<FondoItemViewModel> listaFondos = new List<FondoItemViewModel>();
            foreach (var fondo in fondoFamiliasDtos)
            {
                FondoItemViewModel itemViewModel = new FondoItemViewModel()
                {
                    ClaveValor = fondo.CodigoCNMVGestora,
                    CodigoISIN = fondo.CodigoIsin,
                    Nombre = fondo.Denominacion,
                    Seleccionado = false,
                    SeleccionarFondoCommand = SeleccionarFondoCommand,
                    RequiereNIFComercializadora = fondo.Tipo == "4" || fondo.Tipo == "8",
                    Entidad = fondo.Entidad,
                    NombreGestora = fondo.NombreGestora

                };

                listaFondos.Add(itemViewModel);
            }
            return listaFondos;
        }

        public IEnumerable<FondoItemViewModel> Fondos
        {
            get => fondos;
            // PaginadorVisible depends on the item count, so it is re-raised on every assignment,
            // including null. Every caller in this class assigns a new list rather than changing
            // the old one, so SetProperty sees a new reference and notifies.
            set
            {
                SetProperty(ref fondos, value);
                RaisePropertyChanged(() => PaginadorVisible);
            }
        }

        public FondoItemViewModel FondoSeleccionado
        {
            get => fondoSeleccionado;
            set
            {
                // ContinuarCommand is enabled only when a selection exists, so the button state is
                // refreshed whenever the selection changes.
                SetProperty(ref fondoSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string NombreISIN
        {
            get => nombreISIN;
            // BuscarCommand needs more than two characters, so it is re-evaluated on every change
            // to the search text.
            set
            {
                SetProperty(ref nombreISIN, value);
                BuscarCommand.RaiseCanExecuteChanged();
            }
        }

        public int Pagina
        {
            get => pagina;
            // MostrarMenosCommand reads Pagina directly. Each fetch assigns result just before it
            // moves Pagina, so this is also where the "show more" button picks up the new VerMas
            // value.
            set
            {
                SetProperty(ref pagina, value);
                MostrarMasCommand.RaiseCanExecuteChanged();
                MostrarMenosCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Commands are created lazily on first access. The false argument, used for every command
        /// here, turns off concurrent executions, so the command reports itself unavailable while a
        /// run is pending.
        /// </summary>
        public IMvxAsyncCommand SeleccionarNombreCommand => _seleccionarNombreCommand
            ?? (_seleccionarNombreCommand = new MvxAsyncCommand(
                async () => { await ExecuteSeleccionarNombreCommand(); },
                () => { return CanExecuteSeleccionarNombreCommand(); },
                false));

        /// <summary>
        /// Switches to name mode and clears the search text, which disables BuscarCommand until
        /// three characters are typed again. Results already listed are left in place.
        /// </summary>
        private async Task ExecuteSeleccionarNombreCommand()
        {
            try
            {
                NombreSeleccionado = true;
                NombreISIN = string.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarNombreCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SeleccionarISINCommand => _seleccionarISINCommand
            ?? (_seleccionarISINCommand = new MvxAsyncCommand(
                async () => { await ExecuteSeleccionarISINCommand(); },
                () => { return CanExecuteSeleccionarISINCommand(); },
                false));

        /// <summary>
        /// Switches to ISIN mode and clears the search text, leaving Fondos and Pagina as they are.
        /// </summary>
        private async Task ExecuteSeleccionarISINCommand()
        {
            try
            {
                NombreSeleccionado = false;
                NombreISIN = string.Empty;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarISINCommand()
        {
            return true;
        }

        public bool NombreSeleccionado
        {
            get => nombreSeleccionado;
            set => SetProperty(ref nombreSeleccionado, value);
        }


        public IMvxAsyncCommand BuscarCommand => _buscarCommand
            ?? (_buscarCommand = new MvxAsyncCommand(
                async () => { await ExecuteBuscarCommand(); },
                () => { return CanExecuteBuscarCommand(); },
                false));

        /// <summary>
        /// Starts a fresh search. NoDataStr is cleared first so PaginadorVisible can become true,
        /// and the text goes into Denominacion or CodigoISIN according to the mode, with the other
        /// field empty. For example, "ABC" in ISIN mode sends CodigoISIN "ABC", Denominacion "" and
        /// Pagina 0.
        /// </summary>
        private async Task ExecuteBuscarCommand()
        {
            try
            {
                IsBusy = true;
                NoDataStr = string.Empty;
                // Without this reset the request would continue from the page reached by the
                // previous search.
                Pagina = 0;
                var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                var peticion = new GetFondosExternosRequest()
                {
                    Pagina = this.Pagina
                };

                if (NombreSeleccionado)
                {
                    peticion.Denominacion = NombreISIN;
                    peticion.CodigoISIN = string.Empty;
                }
                else
                {
                    peticion.CodigoISIN = NombreISIN;
                    peticion.Denominacion = string.Empty;
                }

                result = await fondosManager.GetFondosExternos(peticion);
                var fondosCopia = result?.FondosExternos?.ToList();

                // A null response, a null list and an empty list all lead to the no-data branch. A
                // non-empty page replaces Fondos and moves Pagina from 0 to 1.
                if (fondosCopia != null && fondosCopia.Any())
                {
                    this.Fondos = GetMappingFondos(fondosCopia);
                    this.Pagina++;
                }
                else
                {
                    this.Fondos = null;
                    NoDataStr = GetLocalizedText("NoDataStr");
                }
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
        /// Requires at least three characters, so "AB" is disabled and "ABC" is enabled. When
        /// NombreISIN is null the lifted comparison yields false.
        /// </summary>
        private bool CanExecuteBuscarCommand()
        {
            return NombreISIN?.Length > 2;
        }

        public IMvxAsyncCommand<FondoItemViewModel> SeleccionarFondoCommand => _seleccionarFondoCommand
            ?? (_seleccionarFondoCommand = new MvxAsyncCommand<FondoItemViewModel>(
                async (FondoItemViewModel fondo) => { await ExecuteSeleccionarFondoCommand(fondo); },
                (FondoItemViewModel fondo) => { return CanExecuteSeleccionarFondoCommand(); },
                false));

        /// <summary>
        /// Clears the flag on every listed item before setting it on the tapped one, so at most one
        /// listed item shows as selected. Assigning FondoSeleccionado then enables
        /// ContinuarCommand.
        /// </summary>
        private async Task ExecuteSeleccionarFondoCommand(FondoItemViewModel fondo)
        {
            try
            {
                foreach (var f in this.Fondos)
                {
                    f.Seleccionado = false;
                }
                fondo.Seleccionado = true;
                FondoSeleccionado = fondo;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarFondoCommand()
        {
            return true;
        }

        public string FilasTotal
        {
            get => filasTotal;
            set => SetProperty(ref filasTotal, value);
        }

        public string NoDataStr
        {
            get => _noDataStr;
            set 
            { 
                SetProperty(ref _noDataStr, value);
                RaisePropertyChanged(() => PaginadorVisible);
            }
        }
        
        /// <summary>
        /// Shown only when there is data, no no-data message, and at least 10 items are loaded.
        /// </summary>
        public bool PaginadorVisible => string.IsNullOrEmpty(NoDataStr) && this.Fondos != null && this.Fondos.Count() >= 10;

        public IMvxAsyncCommand MostrarMasCommand => _mostrarMasCommand
           ?? (_mostrarMasCommand = new MvxAsyncCommand(
               async () => { await ExecuteMostrarMasCommand(); },
               () => { return CanExecuteMostrarMasCommand(); },
               false));

        private async Task ExecuteMostrarMasCommand()
        {
            try
            {
                // Pagina already points at the next page after a load, and RefreshFondosExternos
                // advances it once per successful "show more".
                await RefreshFondosExternos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Repeats the search with the current Pagina, appends the returned items to a copy of
        /// Fondos and assigns the copy. For example, after a search leaves Pagina at 1 with 10
        /// items, this requests page 1, Fondos grows to 20 items and Pagina becomes 2. A null or
        /// empty response leaves Fondos and Pagina unchanged.
        /// </summary>
        private async Task RefreshFondosExternos()
        {

            var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
            var peticion = new GetFondosExternosRequest()
            {
                Pagina = this.Pagina
            };
            // The request is built from the current NombreSeleccionado and NombreISIN values, not
            // from those of the search that filled the list.
            if (NombreSeleccionado)
            {
                peticion.Denominacion = NombreISIN;
                peticion.CodigoISIN = string.Empty;
            }
            else
            {
                peticion.CodigoISIN = NombreISIN;
                peticion.Denominacion = string.Empty;
            }

            result = await fondosManager.GetFondosExternos(peticion);
            var fondosCopia = result?.FondosExternos?.ToList();

            if (fondosCopia != null && fondosCopia.Any())
            {
                var listFondos = new List<FondoItemViewModel>(this.Fondos);
                listFondos.AddRange(GetMappingFondos(fondosCopia));
                this.Fondos = listFondos;
                this.Pagina++;
            }
        }

        /// <summary>
        /// Enabled only when the last response set VerMas. Before any search, result is null and
        /// this returns false.
        /// </summary>
        private bool CanExecuteMostrarMasCommand()
        {
            return result?.VerMas ?? false;
        }

        public IMvxAsyncCommand MostrarMenosCommand => _mostrarMenosCommand
           ?? (_mostrarMenosCommand = new MvxAsyncCommand(
               async () => { await ExecuteMostrarMenosCommand(); },
               () => { return CanExecuteMostrarMenosCommand(); },
               false));

        /// <summary>
        /// Pagina goes down before the trim so the trim uses the new value. For example, Pagina 3
        /// with 30 items becomes 2 and keeps 20 items, and the next "show more" requests page 2
        /// again. The result field is not changed.
        /// </summary>
        private async Task ExecuteMostrarMenosCommand()
        {
            try
            {
                this.Pagina--;
                var listFondos = new List<FondoItemViewModel>(this.Fondos);
                this.Fondos = FondosExternosPaginacion(listFondos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IList<FondoItemViewModel> FondosExternosPaginacion(IList<FondoItemViewModel> fondos)
        {
            // Keeps the first pagina pages of the current list. For example, with pagina 1 and
            // paginador 10 it keeps items 0 to 9.
            return fondos.Take(pagina * paginador).ToList();
        }
        /// <summary>
        /// At Pagina 1 only the first page is loaded, so there is nothing to trim.
        /// </summary>
        private bool CanExecuteMostrarMenosCommand()
        {
            return Pagina > 1;
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand
           ?? (_continuarCommand = new MvxAsyncCommand(
               async () => { await ExecuteContinuarCommand(); },
               () => { return CanExecuteContinuarCommand(); },
               false));

        /// <summary>
        /// Closes the screen and hands FondoSeleccionado back as the wizard result. The local
        /// variable hides the result field.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var result = FondoSeleccionado;

                await _navigationService.Close(this, result);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return FondoSeleccionado != null;
        }
    }
}
