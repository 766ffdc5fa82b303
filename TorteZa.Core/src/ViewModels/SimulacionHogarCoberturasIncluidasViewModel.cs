/*
 * Drives one step of a home-insurance simulation wizard: it shows the fixed coverages for the
 * dwelling usage chosen earlier and asks the user to pick two insured amounts, one for aesthetic
 * repair and one for general civil liability. Initialize loads the coverages and the master data,
 * builds both picklists, restores any earlier picks from the shared DatosSegurosHogar object, and
 * then records an analytics state. Each selection setter re-evaluates ContinuarCommand, which is
 * enabled only when both picks are set to a real value. On continue, the picks are written back
 * into DatosSegurosHogar, and the same object goes to the optional-coverages step.
 */
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Receives its Flat data and DatosSegurosHogar through the wizard args in InputParameter.
    /// </summary>
    public class SimulacionHogarCoberturasIncluidasViewModel : BaseReturnableWizardViewModel<SimulacionHogarCoberturasIncluidasViewModelArgs>
    {
        /// <summary>
        /// Kept as a field but read only inside Initialize, right after it is assigned.
        /// </summary>
        GetCoberturasFijasHogarResponse responseCoberturas;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        public SimulacionHogarCoberturasIncluidasViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var _segurosHogarManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();

                // The key of the dwelling usage chosen in an earlier step selects which fixed
                // coverages are returned.
                responseCoberturas = await _segurosHogarManager.ObtenerCoberturasFijasSeguroHogar(InputParameter.DatosSegurosHogar.UsoVivienda.Value.Key);

                Coberturas = GenerarListadoCoberturas(responseCoberturas.Coberturas);

                var responseDatosMaestros = await _segurosHogarManager.ObtenerDatosMaestrosSeguroHogar();

                RecomposicionesEsteticas = GenerarListadoRecomposicionesEsteticas(responseDatosMaestros.DanyiosEsteticosContinente);

                ResponsabilidadesCivilGeneral = GenerarListadoResponsabilidadesCivilGeneral(responseDatosMaestros.ResponsabilidadesCiviles);

                // Runs after both dictionaries are built. Its setters raise CanExecuteChanged, so
                // a user returning to this step with both amounts already chosen finds Continue
                // enabled straight away.
                PrecargarDatos();

                // Sits inside the try, so the analytics state is sent only if every load above
                // succeeded.
                SimulacionHogarGarantiasFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Clears the busy flag whether loading succeeded or went through the error
                // handler.
                IsBusy = false;
            }
        }
        private void PrecargarDatos()
        {
            RecomposicionEsteticaSeleccionado = InputParameter.DatosSegurosHogar.GarantiasRecomposicionEsteticaCapitalAsegurado;
            ResponsabilidadCivilGeneralSeleccionado = InputParameter.DatosSegurosHogar.GarantiasResponsabilidadCivilGeneralCapitalAsegurado;
        }
        /// <summary>
        /// Maps the response DTOs to display items and returns them sorted for the view.
        /// </summary>
        private List<CoberturasHogar> GenerarListadoCoberturas(IEnumerable<InformacionCoberturasFijasDto> coberturas)
        {
            List<CoberturasHogar> tempCoberturasList = new List<CoberturasHogar>();
            foreach (var coberturaResponse in coberturas)
            {
                // Inactive entries are dropped, and so are entries whose Codigo is 3 or 6,
                // whatever their Activo flag.
                if (coberturaResponse.Activo && coberturaResponse.Codigo != 3 && coberturaResponse.Codigo != 6)
                {
                    var cobertura = new CoberturasHogar()
                    {
                        Codigo = coberturaResponse.Codigo,
                        Descripcion = coberturaResponse.Descripcion,
                        InformacionExtra = coberturaResponse.InformacionExtra,
                        Orden = coberturaResponse.Orden
                    };

                    tempCoberturasList.Add(cobertura);
                }
            }

            // The list is built locally, so the sort always runs. OrderBy is stable: for items
            // with Orden 2, 1, 1, the two items with Orden 1 keep their response order and come
            // before the item with Orden 2.
            return !(tempCoberturasList is null) ? tempCoberturasList.OrderBy(c => c.Orden).ToList(): null;
        }
        private Dictionary<DanyosEsteticosContinente, string> GenerarListadoRecomposicionesEsteticas(List<KeyValuePair<DanyosEsteticosContinente, string>> danyiosEsteticosContinente)
        {
            Dictionary<DanyosEsteticosContinente, string> tempRecomposicionesEsteticas = new Dictionary<DanyosEsteticosContinente, string>();
            // On Android a hint row keyed Indefinido goes first so the picker has a placeholder.
            // Skipping the server's own Indefinido entries below also avoids a duplicate-key
            // exception from Add, which would otherwise collide with this row. A duplicate among
            // the other keys would still throw, and Initialize's catch would handle it.
            if (App.IsAndroid()) { tempRecomposicionesEsteticas.Add(DanyosEsteticosContinente.Indefinido, GetLocalizedText("SeleccionaListaHint")); }
            foreach (KeyValuePair<DanyosEsteticosContinente, string> item in danyiosEsteticosContinente)
            {
                if (item.Key != DanyosEsteticosContinente.Indefinido)
                {
                    tempRecomposicionesEsteticas.Add(item.Key, item.Value);
                }
            }

            return tempRecomposicionesEsteticas;
        }
        /// <summary>
        /// Same pattern as the aesthetic list: an Android-only hint row, then every server entry
        /// except Indefinido.
        /// </summary>
        Dictionary<ResponsabilidadCivil, string> GenerarListadoResponsabilidadesCivilGeneral(List<KeyValuePair<ResponsabilidadCivil, string>> responsabilidadesCiviles)
        {
            Dictionary<ResponsabilidadCivil, string> tempResponsabilidadesCivil = new Dictionary<ResponsabilidadCivil, string>();
            if (App.IsAndroid()) { tempResponsabilidadesCivil.Add(ResponsabilidadCivil.Indefinido, GetLocalizedText("SeleccionaListaHint")); }
            foreach (KeyValuePair<ResponsabilidadCivil, string> item in responsabilidadesCiviles)
            {
                if (item.Key != ResponsabilidadCivil.Indefinido)
                {
                    tempResponsabilidadesCivil.Add(item.Key, item.Value);
                }
            }

            return tempResponsabilidadesCivil;
        }


        private List<CoberturasHogar> _coberturas;
        public List<CoberturasHogar> Coberturas
        {
            get => _coberturas;
            set => SetProperty(ref _coberturas, value);
        }
        private IDictionary<DanyosEsteticosContinente, string> _recomposicionesEsteticas;
        public IDictionary<DanyosEsteticosContinente, string> RecomposicionesEsteticas
        {
            get => _recomposicionesEsteticas;
            set => SetProperty(ref _recomposicionesEsteticas, value);
        }

        /// <summary>
        /// Null means nothing has been picked yet. A pick holding Indefinido, such as the Android
        /// hint row, also counts as not chosen for Continue.
        /// </summary>
        private KeyValuePair<DanyosEsteticosContinente, string>? _recomposicionEsteticaSeleccionado;
        public KeyValuePair<DanyosEsteticosContinente, string>? RecomposicionEsteticaSeleccionado
        {
            get => _recomposicionEsteticaSeleccionado;
            set
            {
                SetProperty(ref _recomposicionEsteticaSeleccionado, value);
                // Must run after SetProperty so the enablement check reads the new value. This
                // getter also creates the command lazily if it does not exist yet.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<KeyValuePair<DanyosEsteticosContinente, string>> _seleccionarRecomposicionEsteticaCommand;
        /// <summary>
        /// Created on first access. Its CanExecute rejects the Indefinido hint row, so selecting
        /// the placeholder through this command never changes the selection.
        /// </summary>
        public IMvxCommand<KeyValuePair<DanyosEsteticosContinente, string>> SeleccionarRecomposicionEsteticaCommand => _seleccionarRecomposicionEsteticaCommand ?? (_seleccionarRecomposicionEsteticaCommand = new MvxCommand<KeyValuePair<DanyosEsteticosContinente, string>>(opcion => ExecuteSeleccionaRecomposicionEsteticaCommand(opcion), opcion => CanExecuteSeleccionaRecomposicionEsteticaCommand(opcion)));

        private void ExecuteSeleccionaRecomposicionEsteticaCommand(KeyValuePair<DanyosEsteticosContinente, string> opcion) => RecomposicionEsteticaSeleccionado = opcion;
        private bool CanExecuteSeleccionaRecomposicionEsteticaCommand(KeyValuePair<DanyosEsteticosContinente, string> opcion) => opcion.Key != DanyosEsteticosContinente.Indefinido;

        private IDictionary<ResponsabilidadCivil, string> _responsabilidadesCivilGeneral;
        public IDictionary<ResponsabilidadCivil, string> ResponsabilidadesCivilGeneral
        {
            get => _responsabilidadesCivilGeneral;
            set => SetProperty(ref _responsabilidadesCivilGeneral, value);
        }
        private KeyValuePair<ResponsabilidadCivil, string>? _responsabilidadCivilGeneralSeleccionado;
        public KeyValuePair<ResponsabilidadCivil, string>? ResponsabilidadCivilGeneralSeleccionado
        {
            get => _responsabilidadCivilGeneralSeleccionado;
            set
            {
                SetProperty(ref _responsabilidadCivilGeneralSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Same lazy pattern and Indefinido guard as the aesthetic-repair command.
        /// </summary>
        private IMvxCommand<KeyValuePair<ResponsabilidadCivil, string>> _seleccionarResponsabilidadCivilCommand;
        public IMvxCommand<KeyValuePair<ResponsabilidadCivil, string>> SeleccionarResponsabilidadCivilGeneralCommand => _seleccionarResponsabilidadCivilCommand ?? (_seleccionarResponsabilidadCivilCommand = new MvxCommand<KeyValuePair<ResponsabilidadCivil, string>>(option => ExecuteSeleccionarResponsabilidadCivilGeneralCommand(option), option => CanExecuteSeleccionarResponsabilidadCivilGeneralCommand(option)));

        private void ExecuteSeleccionarResponsabilidadCivilGeneralCommand(KeyValuePair<ResponsabilidadCivil, string> option) => ResponsabilidadCivilGeneralSeleccionado = option;
        private bool CanExecuteSeleccionarResponsabilidadCivilGeneralCommand(KeyValuePair<ResponsabilidadCivil, string> option) => option.Key != ResponsabilidadCivil.Indefinido;

        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Enablement is recomputed only when a selection setter calls RaiseCanExecuteChanged.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
            async () => await ExecuteContinuarCommand(),
            () => CanExecuteContinuarCommand()));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Writes into the shared DatosSegurosHogar object, which is the same object passed
                // forward below. Coming back to this step, PrecargarDatos reads these two fields
                // to restore the picks.
                InputParameter.DatosSegurosHogar.GarantiasRecomposicionEsteticaCapitalAsegurado = RecomposicionEsteticaSeleccionado;
                InputParameter.DatosSegurosHogar.GarantiasResponsabilidadCivilGeneralCapitalAsegurado = ResponsabilidadCivilGeneralSeleccionado;

                SimulacionHogarCoberturasOpcionalesViewModelArgs args = new SimulacionHogarCoberturasOpcionalesViewModelArgs()
                {
                    Flat = this.InputParameter?.Flat,
                    DatosSegurosHogar = this.InputParameter?.DatosSegurosHogar
                };

                // Any exception from the write-back or the navigation is routed to
                // HandleTalvotixError, and this step stays on screen.
                await _navigationService.Navigate<SimulacionHogarCoberturasOpcionalesViewModel, SimulacionHogarCoberturasOpcionalesViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Both picks must be non-null and not Indefinido. For example, an aesthetic amount chosen
        /// with the liability still null gives false, and once a real liability amount is chosen
        /// the whole check gives true.
        /// </summary>
        private bool CanExecuteContinuarCommand() => (RecomposicionEsteticaSeleccionado != null && RecomposicionEsteticaSeleccionado.Value.Key != DanyosEsteticosContinente.Indefinido) &&
            (ResponsabilidadCivilGeneralSeleccionado != null && ResponsabilidadCivilGeneralSeleccionado.Value.Key != ResponsabilidadCivil.Indefinido);

        /// <summary>
        /// Returns null. The analytics for this screen are sent explicitly by
        /// SimulacionHogarGarantiasFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer() => null;

        private void SimulacionHogarGarantiasFlat()
        {
            // Tags the screen as step 5 of an in-progress simulation. The null-conditional reads
            // send null product, origin and transaction values when Flat is missing instead of
            // throwing.
            TrackState(new DataLayerBuilder()
               .WithSubsections("seguros", "seguro de hogar", "5 garantias opcionales", "", "", "")
               .WithProductType("seguros")
               .WithProcessStep("5")
               .WithProcessType("simulacion")
               .WithProcessStatus("en curso")
               .WithProcessName("simulacion seguro de hogar")
               .WithProductName(InputParameter?.Flat?.ProductName)
               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
               .WithTransactionID(InputParameter?.Flat?.TransactionId)
               .WithEvent(5, InputParameter?.Flat?.TransactionId)
               .Build());
        }
    }
    /// <summary>
    /// Carries the shared DatosSegurosHogar forward. Flat is also set in the initializer above even
    /// though it is not declared in this class.
    /// </summary>
    public class SimulacionHogarCoberturasOpcionalesViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSegurosHogar { get; set; }
    }
}
