/*
 * Shows a read-only summary of a periodic transfer order before it is deleted, then hands off to
 * the signature step. Initialize reads everything from InputParameter, whose Orden is a list item,
 * and fills bindable display strings from that item and its DatosOriginales DTO using localized
 * templates and culture-formatted dates. The continue command builds
 * TransferenciasPeriodicasEliminarFirmaViewModelArgs from the same input and navigates there.
 * Errors in both paths go to HandleTalvotixError, and during initialization that handler is also
 * asked to navigate back.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using Microsoft.Maui.Devices;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.JsonLocalization;
using System.Threading.Tasks;
using System;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasEliminarViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasEliminarViewModelArgs>
    {
        private string _NombreCuentaOrigen;
        private string _CuentaOrigen;
        private string _NombreBeneficiario;
        private string _CuentaBeneficiario;
        private string _ImporteStr;
        private string _Concepto;
        private string _ConceptoTexto;
        private string _FechaInicio;
        private string _fechaOperacion;
        private string _Periodicidad;
        private string _Duracion;

        private IMvxAsyncCommand _continuarCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        public TransferenciasPeriodicasEliminarViewModel(
        )
        {
        }
        public override async Task Initialize()
        {
            try
            {
                await base.Initialize();

                // IsBusy is set after base initialization and cleared in finally, so the busy
                // indicator ends even when a step throws.
                IsBusy = true;

                Title = GetLocalizedText("Title");
                NombreCuentaOrigen = InputParameter?.NombreCuentaSeleccionada;
                // Because of the null-conditional chain, a missing order or account passes null to
                // OfuscarNumero.
                CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.Orden?.DatosOriginales?.Ordenante?.NumeroCuenta);
                NombreBeneficiario = InputParameter?.Orden?.DatosOriginales?.Beneficiario?.Nombre;
                CuentaBeneficiario = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.Orden?.DatosOriginales?.Beneficiario?.NumeroCuenta);
                ImporteStr = string.Format(GetLocalizedText("Importe"), InputParameter?.Orden?.Importe);
                Concepto = string.Format(GetLocalizedText("Concepto"), InputParameter?.Orden?.ConceptoAhorro);
                ConceptoTexto = string.Format(GetLocalizedText("Texto"), InputParameter?.Orden?.ConceptoUsuario);
                // The start date is formatted dd/MMM/yyyy in the current culture, any periods are
                // removed and the text is lowercased, so a month abbreviation written with a
                // trailing dot loses the dot. If DatosOperacion is null, the whole argument is
                // null.
                FechaInicio = string.Format(GetLocalizedText("FechaInicio"), InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.FechaInicio.ToString("dd/MMM/yyyy").Replace(".", "").ToLower());
                // Uses the current device time, not a value from the order: the date with hours
                // and minutes, then a dash and the culture's short time pattern.
                FechaOperacion = string.Format($"{DateTime.Now.ToString("dd/MMM/yyyy HH:mm").Replace(".", "").ToLower()} - {DateTime.Now.ToString("t")}");
                Periodicidad = string.Format(GetLocalizedText("Periodicidad"), InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.Periodicidad);

                // Duration uses the repetition count first. The lifted comparison treats a null
                // count as false, which falls through to the end-date branch. For example, 1 gives
                // "Duración: 1 Vez", 99 gives "Duración: Indefinida" and 12 gives "Duración: 12
                // Veces".
                if (InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.NumeroVeces > 0)
                {
                    if(InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.NumeroVeces == 1)
                        Duracion = $"Duración: {InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.NumeroVeces} Vez";
                    else if (InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.NumeroVeces == 99)
                        Duracion = $"Duración: Indefinida";
                    else
                        Duracion = $"Duración: {InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.NumeroVeces} Veces";

                }
                else
                {
                    // A missing FechaFin is coalesced to default(DateTime), so both null and an
                    // unset date select the indefinite text. Otherwise the end date is shown
                    // uppercased, unlike the lowercased start date.
                    if ((InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.FechaFin ?? default(DateTime)) != default(DateTime))
                    {
                        Duracion = $"Duración: Hasta {InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.FechaFin.ToString("dd/MMM/yyyy").Replace(".", "").ToUpperInvariant()}";
                    }
                    else
                        Duracion = $"Duración: Indefinida";
                }

            }
            catch (Exception ex)
            {
                // Passes navigateBack: true, whereas the continue handler reports errors without
                // that flag.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string NombreCuentaOrigen
        {
            get => _NombreCuentaOrigen;
            set => SetProperty(ref _NombreCuentaOrigen, value);
        }

        public string CuentaOrigen
        {
            get => _CuentaOrigen;
            set => SetProperty(ref _CuentaOrigen, value);
        }

        public string NombreBeneficiario
        {
            get => _NombreBeneficiario;
            set => SetProperty(ref _NombreBeneficiario, value);
        }

        public string CuentaBeneficiario
        {
            get => _CuentaBeneficiario;
            set => SetProperty(ref _CuentaBeneficiario, value);
        }

        public string ImporteStr
        {
            get => _ImporteStr;
            set => SetProperty(ref _ImporteStr, value);
        }

        public string Concepto
        {
            get => _Concepto;
            set => SetProperty(ref _Concepto, value);
        }

        public string ConceptoTexto
        {
            get => _ConceptoTexto;
            set => SetProperty(ref _ConceptoTexto, value);
        }

        public string FechaInicio
        {
            get => _FechaInicio;
            set => SetProperty(ref _FechaInicio, value);
        }

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        public string Periodicidad
        {
            get => _Periodicidad;
            set => SetProperty(ref _Periodicidad, value);
        }

        public string Duracion
        {
            get => _Duracion;
            set => SetProperty(ref _Duracion, value);
        }

        /// <summary>
        /// Created on first access with ??= and cached after that; its CanExecute delegate is
        /// re-evaluated whenever RaiseCanExecuteChanged is called.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The signature step gets the raw DTO rather than the list item. The IBAN read has
                // no null-conditional, so a null InputParameter throws here and is caught below.
                var args = new TransferenciasPeriodicasEliminarFirmaViewModelArgs()
                {
                    Orden = InputParameter?.Orden?.DatosOriginales,
                    ConceptoSelector = InputParameter?.Orden?.ConceptoAhorro,
                    IbanCuentaSeleccionada = InputParameter.IbanCuentaSeleccionada

                };


                await _navigationService.Navigate<TransferenciasPeriodicasEliminarFirmaViewModel, TransferenciasPeriodicasEliminarFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Returns true in every case, so the command stays enabled whatever the value of
        /// ComisionesLeidas.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        private bool _ComisionesLeidas;
        public bool ComisionesLeidas
        {
            get { return _ComisionesLeidas; }
            set
            {
                SetProperty(ref _ComisionesLeidas, value);
                // Asks bound controls to requery the command's enabled state after each change.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
    }
}
