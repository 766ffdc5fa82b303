/*
 * Shows a searchable list of dental centres received as wizard input, and returns the chosen
 * centre to the caller. Initialize builds the header from the manager's name and specialty, stores
 * the full input set, and wraps every centre in a list item. Each change to TextoBuscar reruns the
 * filter over that stored set. Selecting an item finds the centre with the matching id in the full
 * set and closes this view model with that centre as its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class CuadroDentalListaResultadoViewModel : BaseReturnableWizardViewModel<CuadroDentalListaResultadoViewModelArgs,CentroDental>
    {
        private readonly ICuadroDentalManager _cuadroDentalManager;
        /// <summary>
        /// Unfiltered input set; Centros is always rebuilt from this and never from itself, so a
        /// narrower search never depends on an earlier one and clearing the text brings every
        /// centre back.
        /// </summary>
        private IEnumerable<CentroDental> todosCentros;

        public CuadroDentalListaResultadoViewModel()
        {
            // Resolved once from the MvvmCross IoC container when the view model is constructed.
            _cuadroDentalManager = MvvmCross.Mvx.IoCProvider.Resolve<ICuadroDentalManager>();
        }

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                var nombreEspecialidad = _cuadroDentalManager.NombreEspecialidad;

                // For example, name "A" with specialty "B" gives "A - B", while a null or empty
                // specialty gives just "A".
                if (!string.IsNullOrEmpty(nombreEspecialidad))
                    Descripcion = _cuadroDentalManager.Nombre + " - " + nombreEspecialidad;
                else
                    Descripcion = _cuadroDentalManager.Nombre;
                // If the arguments carry no centres this stays null, so Centros stays null too,
                // and a later selection would dereference null.
                todosCentros = InputParameter.CentroMedicos;

                Centros = todosCentros?
                    .Select(c => new CuadroMedicoResultadoListItemViewModel(c))
                    .ToList();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs after both success and a handled error, so the busy indicator is always
                // cleared.
                IsBusy = false;
            }
        }

        private string _descripcion;
        public string Descripcion
        {
            get => _descripcion;
            set { SetProperty(ref _descripcion, value); }
        }

        private IList<CuadroMedicoResultadoListItemViewModel> _centros;

        public IList<CuadroMedicoResultadoListItemViewModel> Centros
        {
            get => _centros;
            set { SetProperty(ref _centros, value); }
        }

        private string _textoBuscar;

        public string TextoBuscar
        {
            get => _textoBuscar;
            set
            {
                SetProperty(ref _textoBuscar, value);
                // The search runs on every assignment, even when the value is unchanged, so the
                // list follows the text as it is typed.
                BuscarCommand.Execute();
            }
        }

        private IMvxCommand _buscarCommand;

        public IMvxCommand BuscarCommand =>
            _buscarCommand ?? (_buscarCommand = new MvxCommand(() => ExecuteBuscarCommand()));

        void ExecuteBuscarCommand()
        {
            // Blank or whitespace-only text shows the full list again instead of matching against
            // spaces.
            if (string.IsNullOrWhiteSpace(TextoBuscar))
            {
                Centros = todosCentros?
                    .Select(c => new CuadroMedicoResultadoListItemViewModel(c))
                    .ToList();
                return;
            }
            // Both sides are lowercased with the invariant culture to get a case-insensitive
            // substring match: "nor" matches "Clinica Norte". A centre with a null Denominacion
            // yields null, which ?? false turns into no match.
            var query = TextoBuscar.ToLowerInvariant();

            Centros = todosCentros?
                .Where(c => c.Denominacion?.ToLowerInvariant()?.Contains(query) ?? false)
                .Select(c => new CuadroMedicoResultadoListItemViewModel(c))
                .ToList();
        }

        private IMvxAsyncCommand<CuadroMedicoResultadoListItemViewModel> _seleccionarCentroCommand;

        public IMvxAsyncCommand<CuadroMedicoResultadoListItemViewModel> SeleccionarCentroCommand =>
            _seleccionarCentroCommand ?? (_seleccionarCentroCommand =
                new MvxAsyncCommand<CuadroMedicoResultadoListItemViewModel>(async (centro) => await ExecuteSeleccionarCentroCommand(centro),
                    CanExecuteSeleccionarCentroCommand));

        async Task ExecuteSeleccionarCentroCommand(CuadroMedicoResultadoListItemViewModel centro)
        {
            try
            {
                // The list item's Id is matched against IdCentro in the full set; if nothing
                // matches, the view stays open and nothing is returned.
                var centroSeleccionado = todosCentros.FirstOrDefault(c => c.IdCentro == centro.Id);
                if (centroSeleccionado != null)
                    await _navigationService.Close(this, centroSeleccionado);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// A null parameter disables the command, so the execute path never receives a null item.
        /// </summary>
        bool CanExecuteSeleccionarCentroCommand(CuadroMedicoResultadoListItemViewModel centro) =>
            centro != null;

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Empty strings fill the unused subsection levels of the analytics data layer.
            var dataLayer = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "asistencia dental", "listado de centros", "", "", "")
                .WithProcessType("operativa cliente")
                .WithProcessName("asistencia dental")
                .Build();
            return dataLayer;
        }
    }
}
