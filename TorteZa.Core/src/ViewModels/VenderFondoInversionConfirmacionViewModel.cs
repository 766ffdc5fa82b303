/*
 * On entry it asks the funds manager for the receipt of the sale named by IdOperacion and the
 * sale's account. It saves the returned bytes as a file and exposes the path through Filepath. The
 * summary command passes on the arguments this screen received, unchanged.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Shown after the fund sale: it fetches the sale's receipt and saves it as a file, whose path
    /// the screen shares, and opens the summary with the operation and the sale it was given.
    /// </summary>
    public class VenderFondoInversionConfirmacionViewModel : BaseReturnableWizardViewModel<VenderFondoInversionResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The request marks the receipt as a sale (Venta) of kind Alta. InputParameter and
                // VentaFondo are read without null checks, so a missing one drops into the catch.
                var justificante = await Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerJustificante(new GetJustificanteRequest
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Cuenta = InputParameter.VentaFondo.NumeroCuenta,
                    TipoOperacion = TipoOperacionFondos.Venta,
                    Accion = TipoAccionFondo.Alta
                });
                // If fetching or saving throws, this assignment is skipped and Filepath keeps its
                // prior value, null on a fresh screen.
                Filepath = await Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(justificante.Justificante, justificante.Nombre);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(async () => await ExecuteVerResumenCommand());

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The same args object is passed on, so the summary works from the operation id
                // and sale this screen used.
                await _navigationService.Navigate<VenderFondoInversionResumenViewModel, VenderFondoInversionResumenViewModelArgs>(InputParameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private string filepath;
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }
    }
}
