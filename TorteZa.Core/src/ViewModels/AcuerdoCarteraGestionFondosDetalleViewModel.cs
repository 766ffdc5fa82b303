/*
 * Detail screen for one fund inside a managed portfolio agreement. It receives the selected fund
 * and its sibling list from the portfolio screen. Initialize copies both from InputParameter, then
 * LoadData resolves the funds manager and requests the balance movements and the pending
 * operations for the selected fund. Assigning FondoSeleccionado also starts the movements-tab
 * command, so setting it is more than a data change.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class AcuerdoCarteraGestionFondosDetalleViewModelArgs
    {
		/// <summary>
		/// The fund whose detail is shown; its Numero drives both calls in LoadData.
		/// </summary>
		public AcuerdoGestionCarteraFondosItemViewModel FondoSeleccionado { get; set; }
		/// <summary>
		/// Set by the portfolio screen to its own Fondos list, so both screens hold the same list
		/// instance.
		/// </summary>
		public List<AcuerdoGestionCarteraFondosItemViewModel> Fondos { get; set; }
	}

    public class AcuerdoCarteraGestionFondosDetalleViewModel : BaseOperativesViewModel<AcuerdoCarteraGestionFondosDetalleViewModelArgs>
    {
        private List<AcuerdoGestionCarteraFondosItemViewModel> fondos;
        private AcuerdoGestionCarteraFondosItemViewModel fondoSeleccionado;

        #region Constructor

        public AcuerdoCarteraGestionFondosDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                
                // InputParameter must be set; a null argument throws here and is reported through
                // HandleTalvotixError.
                Fondos = this.InputParameter.Fondos;
                FondoSeleccionado = this.InputParameter.FondoSeleccionado;

			    await LoadData();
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
		#endregion

		#region Métodos Privados
		private async Task LoadData()
		{
            var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

            // A null FondoSeleccionado throws here and is reported by Initialize's catch. The
            // pending-operations call below passes the fund number twice plus the product name.
            await _fondosManager.ObtenerMovimientosSaldoFondo(FondoSeleccionado.Numero);
            // fondoSeleccionado is the backing field of FondoSeleccionado, so both expressions
            // refer to the same fund.
            await _fondosManager.ObtenerMovimientosPendientesSaldoFondo(FondoSeleccionado.Numero, fondoSeleccionado.Numero, fondoSeleccionado.NombreProducto);
        }

        #endregion

        #region Properties
        public List<AcuerdoGestionCarteraFondosItemViewModel> Fondos
        {
            get => fondos;
            set => SetProperty(ref fondos, value);
        }

        public AcuerdoGestionCarteraFondosItemViewModel FondoSeleccionado
        {
            get => fondoSeleccionado;
            set 
            { 
                SetProperty(ref fondoSeleccionado, value);
                // Starts the movements-tab command without awaiting it, on every assignment,
                // including the one made in Initialize.
                _ = SeleccionarTabMovimientosCommand.ExecuteAsync();
            }
        }
        #endregion

        #region Commands


        private MvxAsyncCommand _seleccionarTabMovimientosCommand;
        /// <summary>
        /// Both tab commands are created lazily, cached, and can always execute.
        /// </summary>
        public IMvxAsyncCommand SeleccionarTabMovimientosCommand => _seleccionarTabMovimientosCommand
            ?? (_seleccionarTabMovimientosCommand = new MvxAsyncCommand(
                async () => await ExecuteSeleccionarTabMovimientosCommand(),
                () => CanExecuteSeleccionarTabMovimientosCommand()));

        private async Task ExecuteSeleccionarTabMovimientosCommand()
        {
        }

        private bool CanExecuteSeleccionarTabMovimientosCommand()
        {
            return true;
        }

        private MvxAsyncCommand _seleccionarTabOperacionesPendientesCommand;
        public IMvxAsyncCommand SeleccionarTabOperacionesPendientesCommand => _seleccionarTabOperacionesPendientesCommand
            ?? (_seleccionarTabOperacionesPendientesCommand = new MvxAsyncCommand(
                async () => await ExecuteSeleccionarTabOperacionesPendientesCommand(),
                () => CanExecuteSeleccionarTabOperacionesPendientesCommand()));

        private async Task ExecuteSeleccionarTabOperacionesPendientesCommand()
        {
        }

        private bool CanExecuteSeleccionarTabOperacionesPendientesCommand()
        {
            return true;
        }

        #endregion
    }


}
