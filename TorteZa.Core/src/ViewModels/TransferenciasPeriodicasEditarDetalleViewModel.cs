/*
 * Fills a read-only review screen for an edited standing transfer and then moves to the signing
 * step. Initialize copies the selected source account name, the new amount and note, and the
 * beneficiary name from the input into bindable properties. Both account numbers are passed
 * through StringToShortOfuscadoCuentaConverter.OfuscarNumero first. Continuar builds the signing
 * step's arguments straight from the input, so what the screen shows never feeds what is signed.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using TorteZa.Core.Converters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Review step of a standing-transfer edit: shows the order with the new amount and note, as
    /// the delete screen shows an order, and hands off to the signing step.
    /// </summary>
    public class TransferenciasPeriodicasEditarDetalleViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasEditarDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            // The base setup is awaited before any property here is filled from InputParameter.
            await base.Initialize();
            try
            {
                // The finally block clears IsBusy even when reading the input throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                NombreCuentaOrigen = InputParameter?.NombreCuentaSeleccionada;
                // The source account comes from the order's original payer data, not from the
                // account selected for the edit.
                CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.Orden?.DatosOriginales?.Ordenante?.NumeroCuenta);
                NombreBeneficiario = InputParameter?.Orden?.DatosOriginales?.Beneficiario?.Nombre;
                CuentaBeneficiario = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.Orden?.DatosOriginales?.Beneficiario?.NumeroCuenta);
                // Amount and note come from the edited values in the input, not from the order's
                // original data, so the review shows the new values.
                Importe = InputParameter?.Importe;
                ConceptoUsuario = InputParameter?.ConceptoUsuario;
            }
            catch (Exception ex)
            {
                // Initialization errors pass true here, while the Continuar handler uses the
                // default for this argument.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _nombreCuentaOrigen;
        public string NombreCuentaOrigen
        {
            get => _nombreCuentaOrigen;
            set => SetProperty(ref _nombreCuentaOrigen, value);
        }

        private string _cuentaOrigen;
        public string CuentaOrigen
        {
            get => _cuentaOrigen;
            set => SetProperty(ref _cuentaOrigen, value);
        }

        private string _nombreBeneficiario;
        public string NombreBeneficiario
        {
            get => _nombreBeneficiario;
            set => SetProperty(ref _nombreBeneficiario, value);
        }

        private string _cuentaBeneficiario;
        public string CuentaBeneficiario
        {
            get => _cuentaBeneficiario;
            set => SetProperty(ref _cuentaBeneficiario, value);
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private string _conceptoUsuario;
        public string ConceptoUsuario
        {
            get => _conceptoUsuario;
            set => SetProperty(ref _conceptoUsuario, value);
        }

        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Created on first access and then reused, so every binding gets the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(ExecuteContinuarCommand);

        /// <summary>
        /// The signing step gets the original order, the new amount and note, and the order's
        /// savings concept.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The signing step receives the original order object rather than the formatted
                // strings shown here. Its savings concept comes from the order wrapper, not from
                // its original data.
                await _navigationService.Navigate<TransferenciasPeriodicasEditarFirmaViewModel, TransferenciasPeriodicasEditarFirmaViewModelArgs>(
                    new TransferenciasPeriodicasEditarFirmaViewModelArgs
                    {
                        NombreCuentaOrigen = InputParameter?.NombreCuentaSeleccionada,
                        Orden = InputParameter?.Orden?.DatosOriginales,
                        ConceptoUsuario = InputParameter?.ConceptoUsuario,
                        Importe = InputParameter?.Importe,
                        ConceptoSelector = InputParameter?.Orden?.ConceptoAhorro,
                        IbanCuentaSeleccionada = InputParameter?.IbanCuentaSeleccionada
                    });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
    }
}
