/*
 * Shows the result of a successful card removal. It displays a description built from the holder
 * and a masked card number, and offers an optional receipt PDF that can be opened. The args carry
 * the card plus the receipt bytes and name returned by the finalize call. Initialize fills
 * Descripcion, Justificante and the receipt name, and the receipt command later reads them. The
 * return command and back navigation both go to the card list screen.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Data passed in when the removal succeeds. Justificante and NombreJustificante may be null.
    /// </summary>
    public class AgendaTarjetasEliminarConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }

        public byte[] Justificante { get; set; }

        public string NombreJustificante { get; set; }
    }

    public class AgendaTarjetasEliminarConfirmacionViewModel : BaseReturnableWizardViewModel<AgendaTarjetasEliminarConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Base name for the receipt file and its title. It falls back to the screen title when
        /// none is supplied.
        /// </summary>
        private string _nombreJustificante;
        private byte[] _justificante;
        private string _descripcion;
        private IMvxAsyncCommand _descargarJustificanteCommand;
        private IMvxAsyncCommand _volverAgendaTarjetasCommand;        

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;        

        public AgendaTarjetasEliminarConfirmacionViewModel() 
        {            
        }        

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Only a masked form of the card number reaches the text, through
                // DisplayCardNumberConverter.OfuscarTarjeta.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter.AgendaTarjeta.Nombre, DisplayCardNumberConverter.OfuscarTarjeta(InputParameter.AgendaTarjeta.NumeroTarjeta));
                Justificante = InputParameter?.Justificante;
                _nombreJustificante = InputParameter.NombreJustificante != null ? InputParameter.NombreJustificante : Title;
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
        public byte[] Justificante 
        {             
            get => _justificante; 
            set => SetProperty(ref _justificante, value);
        }

        public string Descripcion 
        {             
            get => _descripcion; 
            set => SetProperty(ref _descripcion, value);
        }

        public IMvxAsyncCommand GuardarJustificanteCommand => _descargarJustificanteCommand ?? (_descargarJustificanteCommand = new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand()));

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // With no receipt bytes, the command does nothing beyond toggling IsBusyDocumento.
                if (Justificante != null)
                {
                    // The file name is the base name, an underscore, today's date as ddMMyyyy,
                    // then .pdf. For a base name "Recibo" it looks like "Recibo_" followed by
                    // eight date digits and ".pdf".
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(Justificante, _nombreJustificante + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", _nombreJustificante);
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Cleared in finally so the document busy state resets even when opening the PDF
                // throws.
                IsBusyDocumento = false;
            }

        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAgendaTarjetasCommand => _volverAgendaTarjetasCommand ?? (_volverAgendaTarjetasCommand = new MvxAsyncCommand(async () => await ExecuteVolverAgendaTarjetasCommand(), () => CanExecuteVolverAgendaTarjetasCommand()));

        private async Task ExecuteVolverAgendaTarjetasCommand()
        {
            try
            {
                await this._navigationService.Navigate<AgendaTarjetasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAgendaTarjetasCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation goes to the card list rather than back to the signing step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAgendaTarjetasCommand.ExecuteAsync();
        }
    }
}
