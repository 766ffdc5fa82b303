using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoListaResultadoViewModel: BaseReturnableWizardViewModel<CuadroMedicoListaResultadoViewModelArgs, CentroMedico>
    {
        private readonly ICuadroMedicoManager _cuadroMedicoManager;
        /// <summary>
        /// Unfiltered input list; it is never modified, and Centros is always rebuilt from it.
        /// </summary>
        private IEnumerable<CentroMedico> todosCentros;

        #region Propiedades

        private string _descripcion;
        private IList<CuadroMedicoResultadoListItemViewModel> _centros;
        private string _textoBuscar;

        private IMvxCommand _buscarCommand;
        private IMvxAsyncCommand<CuadroMedicoResultadoListItemViewModel> _seleccionarCentroCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        #endregion

        public CuadroMedicoListaResultadoViewModel(ICuadroMedicoManager cuadroMedicoManager)
        {
            _cuadroMedicoManager = cuadroMedicoManager;
        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                var especialidad = _cuadroMedicoManager.NombreEspecialidad;
                if (!String.IsNullOrEmpty(especialidad))
                {
                    // For example, Nombre "A" with especialidad "B" gives "A - B"; a null or empty
                    // especialidad leaves just "A".
                    Descripcion = _cuadroMedicoManager.Nombre + " - " + especialidad;
                }
                else
                {
                    Descripcion = _cuadroMedicoManager.Nombre;
                }

                // May be null; Centros is then null too, and any search leaves it null.
                todosCentros = InputParameter.CentroMedicos;

                // Each CentroMedico is wrapped in its own list item view model for display.
                Centros = todosCentros?.Select(c => new CuadroMedicoResultadoListItemViewModel(c)).ToList();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs on success and on error, so the busy indicator is always turned off.
                IsBusy = false;
            }
        }

        public string Descripcion
        {
            get => _descripcion;
            set => SetProperty(ref _descripcion, value);
        }

        public IList<CuadroMedicoResultadoListItemViewModel> Centros
        {
            get
            {
                return _centros;
            }
            set
            {
                SetProperty(ref _centros , value);
            }
        }

        public string TextoBuscar
        {
            get { return _textoBuscar; }
            // The search runs on every assignment, even when the value does not change, because
            // the result of SetProperty is not checked.
            set
            {
                SetProperty(ref _textoBuscar, value);
                BuscarCommand.Execute();
            }
        }

        #region Commands
        public IMvxCommand BuscarCommand =>
            _buscarCommand ??= new MvxCommand(() => ExecuteBuscarCommand());
        private void ExecuteBuscarCommand()
        {
            // Empty or whitespace-only text restores the whole list rather than matching nothing.
            if (string.IsNullOrWhiteSpace(TextoBuscar))
            {
                Centros = todosCentros?.Select(c => new CuadroMedicoResultadoListItemViewModel(c)).ToList();
                return;
            }

            // Both sides are lowercased with the invariant culture, so the query "CLIN" matches a
            // Denominacion "Clinica Sur". Centres with a null Denominacion are dropped by the "??
            // false".
            var query = TextoBuscar.ToLowerInvariant();

            Centros = todosCentros?
                .Where(c => c.Denominacion?.ToLowerInvariant()?.Contains(query) ?? false)
                .Select(c => new CuadroMedicoResultadoListItemViewModel(c))
                .ToList();
        }

        /// <summary>
        /// The can-execute check rejects a null item, so the execute method always receives a list
        /// item.
        /// </summary>
        public IMvxAsyncCommand<CuadroMedicoResultadoListItemViewModel> SeleccionarCentroCommand =>
         _seleccionarCentroCommand ??= new MvxAsyncCommand<CuadroMedicoResultadoListItemViewModel>(
             async centro => await ExecuteSeleccionarCentroCommand(centro),
              centro => CanExecuteSeleccionarCentroCommand(centro));
        private async Task ExecuteSeleccionarCentroCommand(CuadroMedicoResultadoListItemViewModel centro)
        {
            try
            {
                // The item is matched back to the source list by IdCentro. If nothing matches, the
                // screen stays open.
                var centroSeleccionado = todosCentros.FirstOrDefault(c => c.IdCentro == centro.Id);
                if (centroSeleccionado is not null)
                    await _navigationService.Close(this, centroSeleccionado);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteSeleccionarCentroCommand(CuadroMedicoResultadoListItemViewModel centro)
        {
            return centro is not null;
        }
        #endregion

        #region AA

        /// <summary>
        /// Urgencias and non-urgencias screens differ only in the last subsection and the process
        /// term ("urgencias" or "medicos y centros"). The other values are the same in both.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            if (InputParameter.EsUrgencias)
            {
                return new DataLayerBuilder()
                .WithSubsections(
                    "seguros",
                    "asistencia sanitaria",
                     "listado de centros",
                     "urgencias")
                .WithProcessType("operativa cliente")
                .WithProcessName("asistencia sanitaria")
                .WithProcessTerm("urgencias")
                .Build();
            }

            return new DataLayerBuilder()
               .WithSubsections(
                   "seguros",
                   "asistencia sanitaria",
                    "listado de centros",
                    "medicos y centros")
               .WithProcessType("operativa cliente")
               .WithProcessName("asistencia sanitaria")
               .WithProcessTerm("medicos y centros")
               .Build();
        }
        #endregion
    }
}
