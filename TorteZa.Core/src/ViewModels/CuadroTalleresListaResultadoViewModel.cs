using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static TorteZa.Core.JaltatixManagers.CuadroTalleresManager;

namespace TorteZa.Core.ViewModels
{
    public class CuadroTalleresListaResultadoViewModel : BaseReturnableWizardViewModel<CuadroTalleresListaResultadoViewModelArgs, Taller>
    {
        /// <summary>
        /// The unfiltered source list, so every search filters the full set and not the previous
        /// result.
        /// </summary>
        private IEnumerable<Taller> todosTalleres;
        private IList<CuadroTalleresResultadoListItemViewModel> talleres;
        private string _textoBuscar;
        private IMvxCommand _buscarCommand;
        private IMvxAsyncCommand<CuadroTalleresResultadoListItemViewModel> _seleccionarTallerCommand;
        private string descripcion;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        //Constructors
        public CuadroTalleresListaResultadoViewModel()
        {
        }

        #region Lifecycle

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                InicializarDatos();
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

        #endregion

        #region Init localized properties from respository
        private void InicializarDatos()
        {
            // The description text is looked up using the enum name of the workshop type as its
            // key.
            Descripcion = GetLocalizedText(InputParameter.TipoTaller.ToString());
            todosTalleres = InputParameter?.Talleres;
            // If the argument carries no workshops, Talleres stays null rather than becoming an
            // empty list.
            Talleres = todosTalleres
                ?.Select(c => new CuadroTalleresResultadoListItemViewModel(c))
                .ToList();
        }

        public IList<CuadroTalleresResultadoListItemViewModel> Talleres
        {
            get => talleres;
            set => SetProperty(ref talleres, value);

        }
        #endregion

        public string TextoBuscar
        {
            get
            {
                return _textoBuscar;
            }
            set
            {
                SetProperty(ref _textoBuscar, value);
				// Setting the text runs the search at once, so the list is rebuilt on every
				// keystroke with no delay.
				BuscarCommand.Execute();
            }
        }

        public IMvxCommand BuscarCommand =>
            _buscarCommand ?? (_buscarCommand = new MvxCommand(
                () => ExecuteBuscarCommand()));

        private void ExecuteBuscarCommand()
        {
            // Blank or whitespace-only text restores the full list.
            if (string.IsNullOrWhiteSpace(TextoBuscar))
            {
                Talleres = todosTalleres?.Select(c => new CuadroTalleresResultadoListItemViewModel(c)).ToList();
            }
            else
            {
                // Case-insensitive substring match. For example, "SUR" becomes "sur" and matches a
                // Nombre of "Taller Sur". Entries whose Nombre is null fall to false and are
                // excluded.
                string query = TextoBuscar.ToLowerInvariant();
                Talleres =  todosTalleres?.Where(c => c.Nombre?.ToLowerInvariant()?.Contains(query) ?? false).Select(c => new CuadroTalleresResultadoListItemViewModel(c)).ToList();
            }
        }

        /// <summary>
        /// The command can run only when an item is given.
        /// </summary>
        public IMvxAsyncCommand<CuadroTalleresResultadoListItemViewModel> SeleccionarTallerCommand =>
            _seleccionarTallerCommand ?? (_seleccionarTallerCommand = new MvxAsyncCommand<CuadroTalleresResultadoListItemViewModel>(
                async (taller) => await ExecuteSeleccionarTallerCommand(taller),
                (taller) => CanExecuteSeleccionarTallerCommand(taller)));

        private async Task ExecuteSeleccionarTallerCommand(CuadroTalleresResultadoListItemViewModel taller)
        {
            try
            {
                // List items hold the Id as text, so the source Id is converted to a string before
                // comparing. If nothing matches, the page stays open with no result.
                var tallerCompleto = todosTalleres.FirstOrDefault(c => c.Id.ToString() == taller.Id);
                if (tallerCompleto != null)
                {
                    // Closing with the Taller hands it back to the caller as this wizard step's
                    // result.
                    await _navigationService.Close(this, tallerCompleto);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarTallerCommand(CuadroTalleresResultadoListItemViewModel taller)
        {
            return taller != null;
        }

        public string Descripcion
        {
            get => descripcion;
            set
            {
                SetProperty(ref descripcion, value);
            }
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // The lowercased enum name fills both the fourth subsection and the process term.
            var tipoTaller = InputParameter.TipoTaller.ToString().ToLower();

            return new DataLayerBuilder()
                .WithSubsections(sub1: "seguros", sub2: "talleres", sub3: "listado de centros", sub4: $"{tipoTaller}")
                .WithProcessType("operativa cliente")
                .WithProcessName("talleres auto")
                .WithProcessTerm(tipoTaller)
                .Build();
        }
    }
}
