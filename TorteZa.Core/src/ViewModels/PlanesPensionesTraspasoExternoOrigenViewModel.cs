/*
 * Lets the user pick one origin pension plan or insurer from a list fetched at start, filter it by
 * name, page through it ten at a time, and return the choice on accept. Initialize loads either
 * PPA insurers or external plans through IPlanesPensionesManager, depending on
 * InputParameter.IsPPA, then records an analytics state. The full list stays in
 * planesPensionesOrigen, while search rebuilds planesPensionesPaginadoTemp. Every Page change
 * re-slices that list into PlanesPensiones, whose setter refreshes the paging commands and the
 * row-range text. Selecting an item toggles its Seleccionado flag and re-evaluates AceptarCommand,
 * which closes the view model with the chosen item as its result.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Messages;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    public class PlanesPensionesTraspasoExternoOrigenViewModel : BaseReturnableWizardViewModel<PlanesPensionesTraspasoExternoOrigenViewModelArgs,PlanesPensionesTraspasoExternoItemViewModel>
    {
        /// <summary>
        /// Full list as loaded. It is never filtered, so clearing the search can restore it.
        /// </summary>
        private IList<PlanesPensionesTraspasoExternoItemViewModel> planesPensionesOrigen;
        /// <summary>
        /// Current working list, either a copy of the full list or the search result. Paging,
        /// selection clearing and the Mas check all read from it.
        /// </summary>
        private IList<PlanesPensionesTraspasoExternoItemViewModel> planesPensionesPaginadoTemp;
        #region Commands
        IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> _seleccionarPlanPensionesOrigenCommand;
        IMvxAsyncCommand aceptarCommand;
        IMvxCommand masCommand;
        IMvxCommand menosCommand;
        #endregion
        #region Private properties
        PlanesPensionesTraspasoExternoItemViewModel _planPensionesOrigenSeleccionado;
        IEnumerable<PlanesPensionesTraspasoExternoItemViewModel> _planesPensiones;
        string textoBusqueda;
        /// <summary>
        /// Zero-based page index. Page 0 shows items 0 to 9 when paginador is 10.
        /// </summary>
        int page;
        int paginador = 10;
        string placeHolder;
        string selecciona;
        string filasTotal;
        bool filasVisibles;
        string noDataStr;
        #endregion


        #region StateMachine
        protected override bool IsNonReturnableCheckpoint { get { return false; } }
        #endregion

        public PlanesPensionesTraspasoExternoOrigenViewModel()
        {
            
        }

        /// <summary>
        /// IsBusy is reset in finally, so it is cleared even when loading or analytics throws.
        /// Analytics registration runs only if LoadData succeeded.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                this.IsBusy = true;

                this.Title = GetLocalizedText("Title");

                await LoadData();

                this.RegistrarBuscarPlanOrigenFlat();

            }
            catch (Exception ex)
            {
              
                await this.HandleTalvotixError(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private async Task LoadData()
        {
            var planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();

            IEnumerable<PlanesPensionesTraspasoExternoItemViewModel> planesPensionesOrigenService;
            // A null InputParameter falls to the external-plans branch.
            // RegistrarBuscarPlanOrigenFlat later dereferences InputParameter without a null
            // check, though.
            if (InputParameter != null && InputParameter.IsPPA)
            {
                PlaceHolder = GetLocalizedText("PlaceHolderPPA");
                Selecciona= GetLocalizedText("SeleccionaPPA");

                planesPensionesOrigenService = await planesPensionesManager.AseguradorasPPA(new AseguradorasPPARequest());
                planesPensionesOrigen = new List<PlanesPensionesTraspasoExternoItemViewModel>(planesPensionesOrigenService);

            }
            else
            {
                PlaceHolder = GetLocalizedText("PlaceHolderPlan");
                Selecciona = GetLocalizedText("SeleccionaPlan");

                planesPensionesOrigenService = await planesPensionesManager.PlanesPensionesExternos(new PlanesPensionesExternosRequest());
                planesPensionesOrigen = new List<PlanesPensionesTraspasoExternoItemViewModel>(planesPensionesOrigenService);
            }

            // Restores a previous choice passed back in, so returning to this step shows the same
            // item ticked.
            if(InputParameter != null && InputParameter.PlanPensionesOrigenSeleccionado != null && InputParameter.PlanPensionesOrigenSeleccionado.Seleccionado)
            {
                // Select is used only for its side effect of setting the flag. ToList forces the
                // lazy query to run, and without it no item would be marked. Matching is by Id,
                // and the argument's object, not the matched list element, becomes the selection.
                planesPensionesOrigen.Where(p => p.Id == InputParameter.PlanPensionesOrigenSeleccionado.Id).Select(p => p.Seleccionado = true).ToList();

                PlanPensionesOrigenSeleccionado = InputParameter.PlanPensionesOrigenSeleccionado;
            }

            planesPensionesPaginadoTemp = new List<PlanesPensionesTraspasoExternoItemViewModel>(planesPensionesOrigen);

            if (planesPensionesPaginadoTemp != null && planesPensionesPaginadoTemp.Count() > 0)
            {
                this.PlanesPensiones = PlanesPensionesPaginacion(planesPensionesPaginadoTemp);
                this.NoDataStr = string.Empty;
            }
            else
            {
                this.PlanesPensiones = null;
                NoDataStr = GetLocalizedText("NoDataStr");
            }
        }

        IList<PlanesPensionesTraspasoExternoItemViewModel> PlanesPensionesPaginacion(IList<PlanesPensionesTraspasoExternoItemViewModel> planes)
        {
            // Example with 23 items and paginador 10: page 2 skips 20 and takes the remaining 3. A
            // page past the end yields an empty list, not null.
            return planes.Skip(page * paginador).Take(paginador).ToList();
        }

        #region Public commands
        /// <summary>
        /// MvxCommand runs the async lambda without awaiting it, so errors must be caught inside
        /// the Execute method.
        /// </summary>
        public IMvxCommand<PlanesPensionesTraspasoExternoItemViewModel> SeleccionarPlanPensionesOrigenCommand => _seleccionarPlanPensionesOrigenCommand ?? (_seleccionarPlanPensionesOrigenCommand = new MvxCommand<PlanesPensionesTraspasoExternoItemViewModel>(async plan => await ExecuteSeleccionarPlanPensionesOrigenCommand(plan), plan => CanExecuteSeleccionarPlanPensionesOrigenCommand(plan)));

        /// <summary>
        /// Clears the flag only on items in the current filtered list, then flips the tapped item.
        /// Tapping a ticked item unticks it but still leaves it as PlanPensionesOrigenSeleccionado,
        /// and that is why CanExecuteAceptarCommand also checks Seleccionado.
        /// </summary>
        private async Task ExecuteSeleccionarPlanPensionesOrigenCommand(PlanesPensionesTraspasoExternoItemViewModel plan)
        {
            try
            {
                bool estaSeleccionado = plan.Seleccionado;

                foreach (var p in planesPensionesPaginadoTemp)
                {
                    p.Seleccionado = false;
                }

                plan.Seleccionado = !estaSeleccionado;
                PlanPensionesOrigenSeleccionado = plan;
            }
            catch (Exception ex)
            {
               
                await this.HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarPlanPensionesOrigenCommand(PlanesPensionesTraspasoExternoItemViewModel plan)
        {
            return true;
        }

        public IMvxAsyncCommand AceptarCommand => aceptarCommand ?? (aceptarCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), () => CanExecuteAceptarCommand()));

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // MvvmCross Close hands the selected item back as the navigation result to
                // whichever caller awaited this view model.
                await this._navigationService.Close(this, this.PlanPensionesOrigenSeleccionado, new System.Threading.CancellationToken());
            }
            catch (Exception ex)
            {
               
                await this.HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteAceptarCommand()
        {
            return this.PlanPensionesOrigenSeleccionado != null && this.PlanPensionesOrigenSeleccionado.Seleccionado;
        }

        public IMvxCommand MasCommand => masCommand ?? (masCommand = new MvxCommand(ExecuteMasCommand, CanExecuteMasCommand));

        private void ExecuteMasCommand()
        {
            this.Page++;
        }

        private bool CanExecuteMasCommand()
        {
            // A next page exists only while the count exceeds the items shown up to this page.
            // With 23 items, page 1 gives 23 > 20, so Mas is allowed; page 2 gives 23 <= 30, so it
            // is not.
            if (planesPensionesPaginadoTemp == null || planesPensionesPaginadoTemp.Count() <= (this.page + 1) * this.paginador)
                return false;
            else
                return true;
        }

        public IMvxCommand MenosCommand => menosCommand ?? (menosCommand = new MvxCommand(ExecuteMenosCommand, CanExecuteMenosCommand));

        private void ExecuteMenosCommand()
        {
            this.Page--;
        }

        private bool CanExecuteMenosCommand()
        {
            return this.page > 0;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// The private setter re-evaluates AceptarCommand after every change of selection.
        /// </summary>
        public PlanesPensionesTraspasoExternoItemViewModel PlanPensionesOrigenSeleccionado
        {
            get { return _planPensionesOrigenSeleccionado; }
            private set
            {
                SetProperty(ref _planPensionesOrigenSeleccionado, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }

        public IEnumerable<PlanesPensionesTraspasoExternoItemViewModel> PlanesPensiones
        {
            get { return _planesPensiones; }
            // Raises CanExecuteChanged on the paging commands after each slice change. The
            // row-range label appears only when the working list has 10 or more items, a fixed
            // threshold of 9 independent of Paginador.
            private set
            {
                SetProperty(ref _planesPensiones, value);
                MasCommand.RaiseCanExecuteChanged();
                MenosCommand.RaiseCanExecuteChanged();
                if (planesPensionesPaginadoTemp != null && planesPensionesPaginadoTemp.Any() && planesPensionesPaginadoTemp.Count() > 9)
                {
                    // The range shown is first through last item on the page, then the total. With
                    // 23 items: page 1 gives 11, 20, 23; the last page (page 2) caps the upper
                    // bound at the count, giving 21, 23, 23.
                    if (planesPensionesPaginadoTemp.Count() > Paginador * (Page + 1))
                    { FilasTotal = string.Format(GetLocalizedText("FilasTotal"), Paginador * Page + 1, Paginador * (Page + 1), planesPensionesPaginadoTemp.Count()); }
                    else
                    { FilasTotal = string.Format(GetLocalizedText("FilasTotal"), Paginador * Page + 1, planesPensionesPaginadoTemp.Count(), planesPensionesPaginadoTemp.Count()); }
                    FilasVisibles = true;
                }
                else
                    FilasVisibles = false;
            }
        }
        public string TextoBusqueda
        {
            get => textoBusqueda;
            // SetProperty runs first, so BuscarPlanesFiltro reads the new value from the
            // textoBusqueda field.
            set { SetProperty(ref textoBusqueda, value); BuscarPlanesFiltro(value); }
        }

        void BuscarPlanesFiltro(string value)
        {
            // value must be non-null because Trim is called on it. Trimming only decides whether
            // to filter; the match itself uses the untrimmed field, so surrounding spaces take
            // part in the Contains test.
            if (!string.IsNullOrEmpty(value.Trim()))
            {
                // Setting Page first re-slices the old working list. The slice is recomputed once
                // the list is replaced just below.
                this.Page = 0;
                // Case-insensitive substring match on Nombre against the full list, not the
                // previous result, so shortening the text widens the result again.
                this.planesPensionesPaginadoTemp = new List<PlanesPensionesTraspasoExternoItemViewModel>(this.planesPensionesOrigen.Where(p => p.Nombre.ToLower().Contains(textoBusqueda.ToLower())));
                
                if (planesPensionesPaginadoTemp != null && planesPensionesPaginadoTemp.Count() > 0)
                {
                    this.PlanesPensiones = PlanesPensionesPaginacion(planesPensionesPaginadoTemp);
                    this.NoDataStr = string.Empty;
                }
                else
                {
                    PlanesPensiones = null;
                    NoDataStr = GetLocalizedText("NoDataStr");
                }
            }
            else
            {
                this.Page = 0;
                this.planesPensionesPaginadoTemp = new List<PlanesPensionesTraspasoExternoItemViewModel>(this.planesPensionesOrigen);
                PlanesPensiones = PlanesPensionesPaginacion(planesPensionesPaginadoTemp);
                NoDataStr = string.Empty;
            }
        }

        public int Page
        {
            get { return this.page; }
            set
            {
                // The page field is updated before re-slicing, so PlanesPensionesPaginacion and
                // the row-range text both use the new index.
                SetProperty(ref page, value);
                if (planesPensionesPaginadoTemp != null && planesPensionesPaginadoTemp.Count() > 0)
                {
                    this.PlanesPensiones = PlanesPensionesPaginacion(planesPensionesPaginadoTemp);
                    this.NoDataStr = string.Empty;
                }
                else
                {
                    this.PlanesPensiones = null;
                    NoDataStr = GetLocalizedText("NoDataStr");
                }
                // Raised again here because an empty working list skips the PlanesPensiones
                // setter's paging logic only when the list is null. Raising keeps both buttons
                // consistent in either branch.
                MasCommand.RaiseCanExecuteChanged();
                MenosCommand.RaiseCanExecuteChanged();
            }
        }

        public int Paginador
        {
            get { return this.paginador; }
            set
            {
                SetProperty(ref paginador, value);
            }
        }

        public string PlaceHolder
        {
            get { return this.placeHolder; }
            set
            {
                SetProperty(ref placeHolder, value);
            }
        }

        public string Selecciona
        {
            get { return this.selecciona; }
            set
            {
                SetProperty(ref selecciona, value);
            }
        }

        public string FilasTotal
        {
            get { return this.filasTotal; }
            set
            {
                SetProperty(ref filasTotal, value);
            }
        }

        public bool FilasVisibles
        {
            get { return this.filasVisibles; }
            set
            {
                SetProperty(ref filasVisibles, value);
            }
        }

        public string NoDataStr
        {
            get { return this.noDataStr; }
            set
            {
                SetProperty(ref noDataStr, value);
            }
        }
        #endregion

        //Analytics
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Requires InputParameter and its Flat to be non-null, since ProcessTerm is written on
        /// Flat directly. Any exception is caught by Initialize.
        /// </summary>
        private void RegistrarBuscarPlanOrigenFlat()
        {
            // Must be set before the builder below reads Flat.ProcessTerm, which then carries
            // "PPA" or "Plan de pensiones".
            InputParameter.Flat.ProcessTerm = InputParameter.IsPPA ? "PPA": "Plan de pensiones";

            this.TrackState(
            new DataLayerBuilder()
            .WithSubsections("planes de pensiones", "traspaso externo de planes", "3 buscar plan origen", "", "", "")
           .WithProductType("planes de pensiones")
           .WithProcessStep("3")
           .WithProcessType("contratacion")
           .WithProcessStatus("en curso")
           .WithProcessName("traspaso externo de planes")
           .WithTransactionID(InputParameter?.Flat?.TransactionId)
           .WithProductCode("")
           .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
           .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
           .WithProductName("traspaso externo de planes")
           .WithEvent(3, InputParameter?.Flat?.TransactionId)
           .Build()
        );
        }
    }
}
