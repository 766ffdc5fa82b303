/*
 * Goal-picking step of the assign-to-goal flow. Initialize copies the goal list from the
 * arguments, clears every IsSelected flag and publishes the list as MetasDestino. An empty list
 * shows an alert and changes the presentation with RootViewPresentationHint instead. TextoBuscar
 * filters MetasDestino from the full list by case-insensitive substring. Selecting a goal marks it
 * as the single selected item and enables AsignarImporteCommand, which passes the account, the
 * chosen goal and the amount to AsignarIngresoMetaDetalleViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class AsignarIngresoMetaViewModelArgs : BaseViewModelArgs
    {
        public IList<MetaItemViewModel> Metas { get; set; }
        /// <summary>
        /// The internal setters mean these two values can only be assigned from inside this
        /// assembly.
        /// </summary>
        public AmountViewModel ImporteAsignado { get; internal set; }
        public string CuentaMetaAsociada { get; internal set; }
    }

    public class AsignarIngresoMetaViewModel : BaseReturnableWizardViewModel<AsignarIngresoMetaViewModelArgs>
    {
        /// <summary>
        /// Full goal list taken from the arguments. Every filter pass and selection reset works on
        /// this list, not on MetasDestino.
        /// </summary>
        private List<MetaItemViewModel> _metas;
        private string _textoBuscar;
        private List<MetaItemViewModel> _metasDestino;
        private MetaItemViewModel _metaDestinoSeleccionada;
        private IMvxAsyncCommand<MetaItemViewModel> _seleccionarMetaDestino;
        private AmountViewModel _importe;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                await Task.Delay(500);
                
                Importe = InputParameter?.ImporteAsignado;
                
                // ToList makes a new list, but the items are the same objects as in the arguments,
                // so IsSelected changes affect the caller's items too.
                _metas = InputParameter?.Metas.ToList();

                if (_metas.Any())
                {
                    // Clears selection flags that may remain on the shared item objects from an
                    // earlier visit to this screen.
                    _metas.ForEach(m => m.IsSelected = false);  
                    MetasDestino = new(_metas);
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync("Necesita al menos una meta para realizar la operación", "Información", "Ok");
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));  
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
        
        public string TextoBuscar
        {
            get => _textoBuscar;
            set
            {
                SetProperty(ref _textoBuscar, value);
                
                if(string.IsNullOrEmpty(value))
                {
                    // Null or empty text restores the full list. A new List instance is assigned
                    // each time, so SetProperty sees a different reference and raises the change.
                    MetasDestino = new(_metas);
                    return;
                }

                // Both sides are lowercased. For example, text "VIA" matches a goal named "Viaje"
                // because "viaje" contains "via".
                var metasDestino = _metas.Where(x => x.Nombre.ToLower().Contains(TextoBuscar.ToLower())).ToList();
                
                if(metasDestino != null && metasDestino.Any())
                    MetasDestino = new (metasDestino);
                else
                    MetasDestino = null;
            }
        }

        public List<MetaItemViewModel> MetasDestino
        {
            get => _metasDestino;
            set => SetProperty(ref _metasDestino, value);
        }
        public MetaItemViewModel MetaDestinoSeleccionada
        {
            get => _metaDestinoSeleccionada;
            set 
            {
                SetProperty(ref _metaDestinoSeleccionada, value);
                // AsignarImporteCommand is re-evaluated on every assignment, so it enables as soon
                // as a goal is chosen.
                AsignarImporteCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<MetaItemViewModel> SeleccionarMetaDestino => _seleccionarMetaDestino ??= new MvxAsyncCommand<MetaItemViewModel>(async (MetaItemViewModel meta) => await ExecuteSeleccionarMetaDestinoCommand(meta), (MetaItemViewModel meta) => CanExecuteSeleccionarMetaDestinoCommand());

        private async Task ExecuteSeleccionarMetaDestinoCommand(MetaItemViewModel meta)
        {
            try
            {
   
                // All goals in the full list are cleared, including ones hidden by the filter, so
                // only one item stays selected. Filtering does not reset MetaDestinoSeleccionada.
                _metas.ForEach(m => m.IsSelected = false);
                
                meta.IsSelected = true;
                MetaDestinoSeleccionada = meta;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);

            }
        }

        private bool CanExecuteSeleccionarMetaDestinoCommand()
        {
            return MetasDestino.IsNotNullOrEmpty();
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private IMvxAsyncCommand _asignarImporteCommand;
        /// <summary>
        /// The command exposed as AsignarImporteCommand runs ExecuteTraspasarCommand and is enabled
        /// by CanExecuteTraspasarCommand.
        /// </summary>
        public IMvxAsyncCommand AsignarImporteCommand => _asignarImporteCommand ??= new MvxAsyncCommand(async () => await ExecuteTraspasarCommand(), CanExecuteTraspasarCommand);
        
        private async Task ExecuteTraspasarCommand()
        {
            try
            {
                // Only the account, goal and amount are passed on. FechaOperacion and
                // HoraOperacion are left unset at this step.
                AsignarIngresoMetaDetalleViewModelArgs parameters = new()
                {
                    CuentaMetaAsociada = InputParameter?.CuentaMetaAsociada,
                    MetaDestino = MetaDestinoSeleccionada,
                    Importe = Importe
                };

                await _navigationService.Navigate<AsignarIngresoMetaDetalleViewModel, AsignarIngresoMetaDetalleViewModelArgs>(parameters);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteTraspasarCommand()
        {
            // The only requirement for continuing is a selected goal; the amount is not checked
            // here.
            return MetaDestinoSeleccionada is not null;
        }



    }
}
