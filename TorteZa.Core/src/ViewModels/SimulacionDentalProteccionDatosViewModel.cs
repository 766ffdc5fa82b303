/*
 * Shows the personal-data and advertising consent text for the dental insurance simulation and
 * only lets the user continue once it has been accepted. Initialize loads the text from
 * ISegurosDentalManager master data, and AceptarCommand toggles Aceptado, whose setter makes
 * ContinuarCommand re-check whether it can run. ContinuarCommand asks for the insurance modality
 * using the effect date, payment method, policyholder and insured birth dates, writes the returned
 * premiums and payment method into InputParameter.DatosSegurosDental, and opens
 * SimulacionDentalPresupuestoViewModel with that data. Errors or a rejection message from the
 * service are shown in a dialog instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Dental;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the dental insurance data that this screen completes and passes on to the quote
    /// screen.
    /// </summary>
    public class SimulacionDentalProteccionDatosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSegurosDental { get; set; }
    }

    public class SimulacionDentalProteccionDatosViewModel : BaseReturnableWizardViewModel<SimulacionDentalProteccionDatosViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        #region BaseViewModel

        public SimulacionDentalProteccionDatosViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var datosMaestros = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerDatosMaestros();
                // A null master-data result throws here, and the catch below handles it.
                Condiciones = datosMaestros.TextoTratamientoDatosPersonalesPublicidad;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "",
                     -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _Condiciones;

        public string Condiciones
        {
            get { return _Condiciones; }
            set { SetProperty(ref _Condiciones, value); }
        }

        private IMvxAsyncCommand _aceptarCommand;

        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteAceptarCommand();
        }, () =>
        {
            return CanExecuteAceptarCommand();
        }));

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // Each tap flips the acceptance, so a second tap withdraws consent.
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",
                    -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            return true;
        }

        private bool _Aceptado;
        public bool Aceptado
        {
            get { return _Aceptado; }
            set
            {
                SetProperty(ref _Aceptado, value);
                // Without this call ContinuarCommand would keep its old enabled state, because its
                // CanExecute depends on Aceptado.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        // Continuar
        private IMvxAsyncCommand _continuarCommand;

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteContinuarCommand();
        }, () =>
        {
            return CanExecuteContinuarCommand();
        }));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var request = new GetModalidadSeguroDentalRequest();
                request.FechaEfecto = InputParameter.DatosSegurosDental.FechaEfecto.Value;
                request.FormaDePago = InputParameter.DatosSegurosDental.FormaPagoSeleccionada.Value;
                request.Tomador = InputParameter.DatosSegurosDental.Tomador;
                // The insured people sent here carry only their birth dates; names, documents and
                // order numbers are not included.
                request.Asegurados = MappingAsegurados(InputParameter.DatosSegurosDental.Asegurados);

                var response = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerModalidadSeguroDental(request);

                // Success requires both an empty or null error list and an empty rejection
                // message.
                if ((response.Errores == null || !response.Errores.Any())
                    && string.IsNullOrEmpty(response.RejectedMessage))
                {
                    // These writes change the DatosSegurosDental object that is passed on as
                    // DatosSeguroDental; the quote screen reads PrimerRecibo, TotalPoliza and
                    // FormaPagoSeleccionada from it in its Initialize.
                    InputParameter.DatosSegurosDental.PrimerRecibo = response.PrimaTotalPorPago;
                    InputParameter.DatosSegurosDental.TotalPoliza = response.PrimaTotalSeguro;
                    InputParameter.DatosSegurosDental.FormaPagoSeleccionada = response.FormasPago;

                    //Navegamos a la pantalla siguiente
                    SimulacionDentalPresupuestoViewModelArgs args = new()
                    {
                        Flat = InputParameter?.Flat,
                        DatosSeguroDental = InputParameter?.DatosSegurosDental
                    };
                    await _navigationService.Navigate<SimulacionDentalPresupuestoViewModel, SimulacionDentalPresupuestoViewModelArgs>(args);
                }
                else
                {
                    string mensaje = string.Empty;
                    // Each non-empty error message becomes a bullet line, so errors "A" and "B"
                    // produce "* A\n* B\n"; empty messages are skipped.
                    if (response?.Errores != null && response.Errores.Any() == true)
                    {
                        //Mostramos los errores
                        foreach (var error in response?.Errores)
                        {
                            if (!string.IsNullOrEmpty(error.Mensaje))
                                mensaje = mensaje + "* " + error.Mensaje + "\n";
                        }
                    }

                    if (!string.IsNullOrEmpty(mensaje))
                    {
                        await NavigationServiceExtension.ShowConfirmationDialogAsync(_navigationService, mensaje, "", "Ok", null);
                    }
                    else
                    {
                        // This path is used when no non-empty error message was collected, so the
                        // dialog shows RejectedMessage even when it is empty.
                        await NavigationServiceExtension.ShowConfirmationDialogAsync(_navigationService, response.RejectedMessage, "", "Ok", null);
                    }

                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "",
                     -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Continue is enabled only while the conditions are accepted.
            return Aceptado;
        }

        /// <summary>
        /// Maps each insured item to a contract object holding only its birth date; .Value throws
        /// when a date is missing, and a null or empty collection gives an empty list.
        /// </summary>
        private IEnumerable<AseguradoDental> MappingAsegurados(System.Collections.ObjectModel.ObservableCollection<AseguradoDentalItemViewModel> asegurados)
        {
            List<AseguradoDental> listadoMapper = new List<AseguradoDental>();
            if (asegurados != null && asegurados.Any())
            {
                foreach (var aseguradosView in asegurados)
                {
                    var aseguradosMapping = new AseguradoDental
                    {
                        FechaNacimiento = aseguradosView.FechaNacimiento.Value,
                    };

                    listadoMapper.Add(aseguradosMapping);
                }
            }

            return listadoMapper;
        }

        #endregion
    }
}
