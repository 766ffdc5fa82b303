/*
 * Lets the user pick one fund subclass for an external transfer, then forwards every earlier
 * selection plus that subclass to TraspasarFondoExternoInversionViewModel. Initialize takes the
 * SubClases list from the arguments and gives each item this view model's
 * SeleccionarSubClaseCommand, so tapping an item updates SubClaseSeleccionada here. That setter
 * re-evaluates TraspasoExternoCommand, which can run only while a subclass is selected.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Filled by the step that opens this screen. Every value except SubClases is copied unchanged
    /// into the next step's arguments by ExecuteTraspasoExternoCommand.
    /// </summary>
    public class TraspasarFondoExternoInversionSubClaseViewModelArgs
    {
        public CuentaFondoItemViewModel CuentaSeleccionada { get; set; }
        public FondoItemViewModel FondoOrigenSeleccionado { get; set; }
        public FondoItemViewModel FondoRecomendado { get; set; }
        /// <summary>
        /// Used by reference: Initialize writes a command into each item, and selection flips
        /// Seleccionado on these same objects.
        /// </summary>
        public List<FondoSubClaseItemViewModel> SubClases { get; set; }
        public string CodigoCuentaParticipe { get; set; }
        public decimal Importe { get; set; }
        public string EntidadComercializadora { get; set; }
        public string NifComercializadora { get; set; }
    }

    public class TraspasarFondoExternoInversionSubClaseViewModel : BaseReturnableWizardViewModel<TraspasarFondoExternoInversionSubClaseViewModelArgs>
    {
        private List<FondoSubClaseItemViewModel> subClases;
        private IMvxAsyncCommand<FondoSubClaseItemViewModel> _seleccionarSubClaseCommand;
        private FondoSubClaseItemViewModel subClaseSeleccionada;
        private IMvxAsyncCommand _traspasoExternoCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        public TraspasarFondoExternoInversionSubClaseViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // A null InputParameter or a null SubClases list throws in the loop and is
                // reported with HandleTalvotixError(ex, true). An empty list leaves nothing to
                // select, so TraspasoExternoCommand stays disabled.
                SubClases = InputParameter.SubClases;

                foreach (var item in SubClases)
                {
                    // This routes each item's tap back to this view model, so every item shares a
                    // single command instance.
                    item.SeleccionarSubClaseCommand = SeleccionarSubClaseCommand;
                }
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

        public List<FondoSubClaseItemViewModel> SubClases
        {
            get { return subClases; }
            set { SetProperty(ref subClases, value); }
        }

        public IMvxAsyncCommand<FondoSubClaseItemViewModel> SeleccionarSubClaseCommand
        {
            get
            {
                return _seleccionarSubClaseCommand
                        ?? (_seleccionarSubClaseCommand = new MvxAsyncCommand<FondoSubClaseItemViewModel>
                               (async (FondoSubClaseItemViewModel subClase) => await ExecuteSeleccionarSubClaseCommand(subClase),
                        (FondoSubClaseItemViewModel subClase) => CanExecuteSeleccionarSubClaseCommand()));
            }
        }

        /// <summary>
        /// Clears every flag first so at most one subclass is marked as selected. A null subClase
        /// throws after the clearing and is reported through HandleTalvotixError.
        /// </summary>
        private async Task ExecuteSeleccionarSubClaseCommand(FondoSubClaseItemViewModel subClase)
        {
            try
            {
                subClases.ForEach(x => x.Seleccionado = false);
                subClase.Seleccionado = true;
                // Assigned through the property rather than the field, so the setter also
                // refreshes TraspasoExternoCommand's enabled state.
                SubClaseSeleccionada = subClase;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        bool CanExecuteSeleccionarSubClaseCommand()
        {
            return true;
        }

        public FondoSubClaseItemViewModel SubClaseSeleccionada
        {
            get { return subClaseSeleccionada; }
            set
            {
                SetProperty(ref subClaseSeleccionada, value);
                // Reading the property creates the command if it does not exist yet, so this call
                // is valid even before the view binds to it.
                TraspasoExternoCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand TraspasoExternoCommand
        {
            get
            {
                return _traspasoExternoCommand
                        ?? (_traspasoExternoCommand = new MvxAsyncCommand(async () => await ExecuteTraspasoExternoCommand(),
                        () => CanExecuteTraspasoExternoCommand()));
            }
        }

        async Task ExecuteTraspasoExternoCommand()
        {
            try
            {
                // FondoOrigenSeleccionado is passed on as FondoOrigen and FondoRecomendado as
                // FondoDestino; the other values keep their names.
                var vm = new TraspasarFondoExternoInversionViewModelArgs
                {
                    CuentaSeleccionada = InputParameter.CuentaSeleccionada,
                    FondoOrigen = InputParameter.FondoOrigenSeleccionado,
                    FondoDestino = InputParameter.FondoRecomendado,
                    Importe = InputParameter.Importe,
                    SubClaseSeleccionada = SubClaseSeleccionada,
                    CodigoCuentaParticipe = InputParameter.CodigoCuentaParticipe,
                    EntidadComercializadora = InputParameter.EntidadComercializadora,
                    NifComercializadora = InputParameter.NifComercializadora
                };

                await _navigationService.Navigate<TraspasarFondoExternoInversionViewModel, TraspasarFondoExternoInversionViewModelArgs>(vm);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        bool CanExecuteTraspasoExternoCommand()
        {
            // This becomes true after the first selection and stays true, because nothing in this
            // class sets SubClaseSeleccionada back to null.
            return SubClaseSeleccionada != null;
        }
    }
}
