/*
 * Runs the welcome step of the car insurance simulation. Initialize loads a header image and the
 * user's saved simulations, prepares the Flat analytics properties, then records an analytics
 * state. The saved list is kept newest first and shown only when it has at least one item. Picking
 * a saved simulation fetches its full data, fills the shared datosSeguroAuto and opens the
 * presupuesto screen. Continue starts a new simulation with only the Flat.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoWelcomeViewModel : BaseReturnableWizardViewModel<SimulacionAutoWelcomeViewModelArgs>
    {
        #region Constructors

        /// <summary>
        /// A single instance is created for the whole view model. Each saved-simulation selection
        /// overwrites its fields and passes this same object on, so an earlier selection's data is
        /// replaced rather than copied.
        /// </summary>
        private DatosSeguroAutoItemViewModel datosSeguroAuto = new();
        #endregion

        #region Backing Fields


        /// <summary>
        /// Flat properties handed to the next screens. Initialize sets them, so the commands must
        /// run after Initialize has finished.
        /// </summary>
        private PropiedadesFlat _flat;

        private bool _SimulacionVisible;

        private byte[] _rutaImagen;

        private List<SimulacionAutoListItemViewModel> _Simulaciones ;
        #endregion

        #region Lifecycle

        protected override bool IsNonReturnableCheckpoint => false;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                RutaImagen = await ObtenerImagen("seguroautowelcome");

                // Must finish before the Flat setup; if it throws, the Flat is never set and _flat
                // stays null for the commands.
                await LoadSimulacionesGuardadas();

                // When the caller supplied a Flat, that object itself is changed and reused.
                // Otherwise a new one is built with the same origin and product code. The product
                // code interpolates a possibly null id, which yields an empty string.
                if (InputParameter?.Flat != null)
                {
                    InputParameter.Flat.ProcessOrigin = "todas las operativas";
                    InputParameter.Flat.ProductCode = $"{ InputParameter?.DatosSeguroAuto?.IdOperacionSimulacionGuardada}";
                    _flat = InputParameter.Flat;
                }
                else
                {
                    _flat = new PropiedadesFlat
                    {
                        ProcessOrigin = "todas las operativas",
                        ProductCode = $"{InputParameter?.DatosSeguroAuto?.IdOperacionSimulacionGuardada}",
                    };
                }
                // Runs after the Flat values are written, because the tracking reads
                // InputParameter.Flat, which those assignments have just updated.
                SimulacionAutoFlat();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Turns the manager's saved simulations into list items. A null, rejected or empty
        /// response, and any null entry, is skipped, leaving an empty list. The list is never null
        /// afterwards.
        /// </summary>
        private async Task LoadSimulacionesGuardadas()
        {
            var simulacionesFormatted = new List<SimulacionAutoListItemViewModel>();

            var segurosAuto = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();

            var simulacionesResponse = await segurosAuto.GetSimulaciones();
            
            if (simulacionesResponse != null && !simulacionesResponse.Rejected && simulacionesResponse.Simulaciones != null && simulacionesResponse.Simulaciones.Any())
            {
                foreach (var simulacion in simulacionesResponse.Simulaciones)
                {
                    if (simulacion != null)
                    {
                        var matriculaText = simulacion.Matricula;
                        // A null or empty plate is replaced by the localized "SinMatricula" text
                        // only in the display string; the Matricula property keeps the raw value.
                        if(String.IsNullOrEmpty(matriculaText))
                        {
                            matriculaText = GetLocalizedText("SinMatricula");
                        }

                        // FechaSimulacionStr joins the plate text and the date, for example
                        // "1234ABC - " followed by the date as dd/MM/yyyy. The Replace removes
                        // dots, so a culture whose date separator is a dot shows the digits
                        // without separators.
                        var simulacionFormatted = new SimulacionAutoListItemViewModel
                        {
                            Marca = simulacion.Marca,
                            Modelo = simulacion.Modelo,
                            Nombre = $"{simulacion.Marca} {simulacion.Modelo}",
                            Matricula = simulacion.Matricula,
                            FechaSimulacion = simulacion.FechaSimulacion,
                            FechaSimulacionStr = matriculaText + " - " + simulacion.FechaSimulacion.ToString("dd/MM/yyyy").Replace(".", ""),
                            IdOperacion = simulacion.IdOperacion
                        };
                        simulacionesFormatted.Add(simulacionFormatted);
                    }
                }
            }
            // Sorts by the real FechaSimulacion value rather than the formatted text, so the
            // newest simulation comes first.
            Simulaciones = simulacionesFormatted?.OrderByDescending(s => s.FechaSimulacion).ToList();

            // True only when at least one saved simulation was loaded; this controls whether the
            // saved list is visible.
            SimulacionVisible = Simulaciones.Any();

        }

        #endregion

        #region Bindable Properties

        public bool SimulacionVisible
        {
            get { return _SimulacionVisible; }
            set { SetProperty(ref _SimulacionVisible, value); }
        }

        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }

        public List<SimulacionAutoListItemViewModel> Simulaciones
        {
            get { return _Simulaciones; }
            set { SetProperty(ref _Simulaciones, value); }
        }

        private IMvxAsyncCommand<SimulacionAutoListItemViewModel> _seleccionarSimulacionGuardadaCommand;


        /// <summary>
        /// Gets the SeleccionarSimulacionGuardadaCommand command.
        /// </summary>
        public IMvxAsyncCommand<SimulacionAutoListItemViewModel> SeleccionarSimulacionGuardadaCommand
        {
            get
            {
                return _seleccionarSimulacionGuardadaCommand ?? (_seleccionarSimulacionGuardadaCommand = new MvxAsyncCommand<SimulacionAutoListItemViewModel>(async (SimulacionAutoListItemViewModel simulacion) => await ExecuteSeleccionarSimulacionGuardadaCommand(simulacion), (SimulacionAutoListItemViewModel simulacion) => CanExecuteSeleccionarSimulacionGuardadaCommand()));
            }
        }

        /// <summary>
        /// Loads the full saved simulation by the item's IdOperacion and copies its simulation,
        /// vehicle and modality data into datosSeguroAuto. It records which saved operation was
        /// chosen, then navigates with _flat. IsBusy is cleared in every case.
        /// </summary>
        private async Task ExecuteSeleccionarSimulacionGuardadaCommand(SimulacionAutoListItemViewModel simulacion)
        {
            try
            {
                IsBusy = true;
                var segurosAuto = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
                GetSimulacionSeguroAutomovilResponse simulacionResponse = await segurosAuto.GetSimulacion(simulacion.IdOperacion);

                // Assumes the response and its Simulacion and DatosVehiculo are not null;
                // otherwise the exception is sent to HandleTalvotixError and no navigation
                // happens.
                datosSeguroAuto.Simulacion = simulacionResponse.Simulacion;
                datosSeguroAuto.DatosAutomovil = simulacionResponse.DatosAutomovil;
                datosSeguroAuto.Modalidad = simulacionResponse.DatosModalidad;
                datosSeguroAuto.IdOperacionSimulacionGuardada = simulacion.IdOperacion;

                // Marca and Modelo from the list item overwrite those inside the fetched vehicle
                // data, so the next screen shows the names from the list.
                datosSeguroAuto.Simulacion.DatosVehiculo.Marca = simulacion.Marca;
                datosSeguroAuto.Simulacion.DatosVehiculo.Modelo = simulacion.Modelo;

                // The same modality object is passed both inside DatosSeguroAuto and as
                // ModalidadGuardada.
                var args = new SimulacionAutoPresupuestoViewModelArgs
                {
                    Flat = _flat,
                    DatosSeguroAuto = datosSeguroAuto,
                    ModalidadGuardada = simulacionResponse.DatosModalidad,
                };

                await _navigationService.Navigate<SimulacionAutoPresupuestoViewModel, SimulacionAutoPresupuestoViewModelArgs>(args);

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarSimulacionGuardadaCommand()
        {
            return true;
        }


		private IMvxAsyncCommand _continuarCommand;


		/// <summary>
		/// Gets the ContinuarCommand command.
		/// </summary>
		public IMvxAsyncCommand ContinuarCommand
		{
			get
			{
				return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
			}
		}

		/// <summary>
		/// Starts a new simulation from the vehicle data screen, passing only the Flat and none of
		/// the saved-simulation data.
		/// </summary>
		private async Task ExecuteContinuarCommand()
		{
			try
			{

				var args = new SimulacionAutoDatosVehiculoViewModelArgs
				{
					Flat = _flat
				};

				await _navigationService.Navigate<SimulacionAutoDatosVehiculoViewModel, SimulacionAutoDatosVehiculoViewModelArgs>(args);
			}
			catch (Exception e)
			{
				await HandleTalvotixError(e, false);
			}
		}

		private bool CanExecuteContinuarCommand()
		{
			return true;
		}

        /// <summary>
        /// Back navigation closes only this view model.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Returns null.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records an analytics state with fixed section, product area, product type and process
        /// values. Product code, process origin and transaction id come from InputParameter.Flat,
        /// so all three are null when no Flat was passed in.
        /// </summary>
        private void SimulacionAutoFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "seguro de auto", "configura tu seguro", "", "", "")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductType("seguros")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion seguro de auto")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }
        #endregion
    }
}
