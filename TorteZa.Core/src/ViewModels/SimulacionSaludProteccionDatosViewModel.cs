/*
 * Shows the personal-data and advertising text from the health insurance master data. The user
 * must toggle acceptance before Continue is enabled. Continue builds a modality request from the
 * shared DatosSegurosSalud: effect date, payment method, policyholder and each insured person's
 * birth date. If no rejection message comes back, the returned modality is stored on that same
 * object as Presupuestos, and the app navigates to the budget screen. Otherwise the rejection text
 * is shown in a dialog and the user stays here.
 */
using System.Collections.ObjectModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludProteccionDatosViewModel : BaseReturnableWizardViewModel<SimulacionSaludProteccionDatosViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        string _Condiciones;

        public SimulacionSaludProteccionDatosViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var datosMaestros = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetDatosMaestros();
                // A null master-data response throws here, and the catch handles it.
                Condiciones = datosMaestros.TextoTratamientoDatosPersonalesPublicidad;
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

        public string Condiciones
        {
            get => _Condiciones;
            set => SetProperty(ref _Condiciones, value);
        }

        #region "COMMANDS"

        bool _Aceptado;

        IMvxAsyncCommand _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ??= new MvxAsyncCommand(ExecuteAceptarCommand, CanExecuteAceptarCommand);
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // Acceptance is toggled, so a second tap withdraws it and disables Continue again.
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteAceptarCommand() => true;

        public bool Aceptado
        {
            get => _Aceptado;
            set
            {
                SetProperty(ref _Aceptado, value);
                // Re-evaluating CanExecute here is what enables or disables a bound Continue
                // button. Without it, the button would keep the state it had when it was first
                // bound.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(ExecuteContinuarCommand, CanExecuteContinuarCommand);
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // This flag is separate from IsBusy. The finally block clears it on every outcome.
                IsBusyDocumento = true;

                // FechaEfecto and FormaPagoSeleccionada must both have values, because reading
                // .Value on an empty nullable throws InvalidOperationException, which the catch
                // handles.
                var modalidadRequest = new GetModalidadSeguroSaludRequest()
                {
                    FechaEfecto = InputParameter.DatosSegurosSalud.FechaEfecto.Value,
                    FormaDePago = InputParameter.DatosSegurosSalud.FormaPagoSeleccionada.Value,
                    Tomador = InputParameter.DatosSegurosSalud.Tomador,
                    Asegurados = MappingAsegurados(InputParameter.DatosSegurosSalud.Asegurados)
                };

                var getModalidadResponse = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetModalidad(modalidadRequest);

                // A null or empty RejectedMessage means the request was accepted.
                if (string.IsNullOrEmpty(getModalidadResponse.RejectedMessage))
                {
                    // Earlier steps share this DatosSegurosSalud object by reference, and the
                    // budget screen receives the same one.
                    InputParameter.DatosSegurosSalud.Presupuestos = getModalidadResponse.Modalidad;

                    var args = new SimulacionSaludPresupuestoViewModelArgs()
                    {
                        Flat = InputParameter?.Flat,
                        DatosSeguroSalud = InputParameter?.DatosSegurosSalud
                    };

                    await _navigationService.Navigate<SimulacionSaludPresupuestoViewModel, SimulacionSaludPresupuestoViewModelArgs>(args);
                }
                else
                {
                    await _navigationService.ShowConfirmationDialogAsync(getModalidadResponse.RejectedMessage, "", "Ok", null, null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        /// <summary>
        /// Continue is enabled only while Aceptado is true.
        /// </summary>
        private bool CanExecuteContinuarCommand() => Aceptado;

        #endregion

        /// <summary>
        /// Converts each insured person into a request item that carries only the birth date. A
        /// null or empty collection gives an empty list. The cast throws when a birth date is
        /// missing.
        /// </summary>
        IEnumerable<AseguradoSeguroSalud> MappingAsegurados(ObservableCollection<AseguradoSaludItemViewModel> asegurados)
        {
            var listAseguradosSeguroSalud = new List<AseguradoSeguroSalud>();
            if (asegurados != null && asegurados.Any())
            {
                foreach (var asegurado in asegurados)
                {
                    var aseguradoSeguroSalud = new AseguradoSeguroSalud()
                    {
                        FechaNacimiento = (DateTime)asegurado.FechaNacimiento
                    };


                    listAseguradosSeguroSalud.Add(aseguradoSeguroSalud);
                }
            }
            return listAseguradosSeguroSalud;
        }

    }
}
