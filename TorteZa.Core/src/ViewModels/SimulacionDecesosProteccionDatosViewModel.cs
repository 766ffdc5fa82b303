/*
 * Runs the consent step of the funeral insurance simulation. Initialize loads the data-processing
 * text from master data, and AceptarCommand flips Aceptado. That flag gates ContinuarCommand,
 * which requests a quote built from the insurance data passed in. On a clean response the returned
 * figures are written into that same data object, which is then handed to the quote screen;
 * otherwise the server's messages are shown in a dialog and the user stays here.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the insurance data object that this screen reads to build the request and then
    /// updates before handing it on.
    /// </summary>
    public class SimulacionDecesosProteccionDatosViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// ExecuteContinuarCommand dereferences this without null checks, so a null value throws
        /// and is handled by that command's catch block.
        /// </summary>
        public DatosSegurosDecesosItemViewModel? DatosSegurosDecesos { get; set; }
    }

    /// <summary>
    /// Consent step. The user has to accept the data processing text before the quote is requested.
    /// </summary>
    public class SimulacionDecesosProteccionDatosViewModel : BaseReturnableWizardViewModel<SimulacionDecesosProteccionDatosViewModelArgs>
    {
        private string? _Condiciones;
        private IMvxAsyncCommand? _aceptarCommand;
        /// <summary>
        /// Starts false, so ContinuarCommand is disabled until the user accepts.
        /// </summary>
        private bool _Aceptado;
        private IMvxAsyncCommand? _continuarCommand;

        /// <summary>
        /// Unlike the quote screen, this step can still be returned to.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint { get => false; }

        public override bool UsarAspaParaCancelar { get => true; }

        /// <summary>
        /// Base initialization runs outside the try, and IsBusy is cleared in finally on every
        /// path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                ISegurosDecesosManager seguroDecesosManager = Mvx.IoCProvider.Resolve<ISegurosDecesosManager>();
                // If this returns null, reading the text below throws and goes to the catch block.
                var data = await seguroDecesosManager.GetDatosMaestros();
                Condiciones = data.TextoTratamientoDatosPersonalesPublicidad;
            }
            catch (Exception ex)
            {
                // Only Initialize passes true here, so a load failure is reported differently from
                // a failed command.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Condiciones
        {
            get { return _Condiciones; }
            set { SetProperty(ref _Condiciones, value); }
        }

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                // The command is created on first access and cached, so the view keeps binding to
                // the same instance.
                return _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () =>
                {

                    await ExecuteAceptarCommand();
                }, () =>
                {
                    return CanExecuteAceptarCommand();
                }));
            }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // Each tap toggles acceptance, so a second tap withdraws consent.
                this.Aceptado = !this.Aceptado;
            }
            catch (Exception ex)
            {

                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            return true;
        }

        public bool Aceptado
        {
            get { return _Aceptado; }
            // Setting Aceptado re-evaluates ContinuarCommand, which is enabled only while consent
            // is given.
            set { SetProperty(ref _Aceptado, value);
                // This may be the first access to ContinuarCommand, creating it here; the cache
                // ensures the refreshed instance is the one the view is bound to.
                this.ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () =>
                {

                    await ExecuteContinuarCommand();
                }, () =>
                {
                    return CanExecuteContinuarCommand();
                }));
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The quote request uses IsBusyDocumento rather than IsBusy, so it shows a
                // different busy indicator from the one used during loading.
                IsBusyDocumento = true;

                // This request carries only birth dates for the insured people, while the save
                // request on the quote screen also sends names, document numbers and order.
                GetModalidadSeguroDecesosRequest request = new GetModalidadSeguroDecesosRequest()
                {
                    FechaEfecto = InputParameter.DatosSegurosDecesos.FechaEfecto.Value,
                    FormaDePago = InputParameter.DatosSegurosDecesos.FormaPagoSeleccionada.Value,
                    Tomador = InputParameter.DatosSegurosDecesos.Tomador,
                    Asegurados = MappingAsegurados(InputParameter.DatosSegurosDecesos.Asegurados)
                };

               

                // A null response makes the success check below throw, which is handled by the
                // catch block.
                var response = await Mvx.IoCProvider.Resolve<ISegurosDecesosManager>().ObtenerModalidadSeguroDecesos(request);


                // Success means no errors and an empty rejection message; either one keeps the
                // user on this screen.
                if ((response.Errores == null || !response.Errores.Any()) && string.IsNullOrEmpty(response.RejectedMessage))
                {
                    // The quote figures and the payment method returned by the server are written
                    // into the shared data object that the quote screen reads.
                    InputParameter.DatosSegurosDecesos.PrimerRecibo = response.PrimaTotalPorPago;
                    InputParameter.DatosSegurosDecesos.TotalPoliza = response.PrimaTotalSeguro;
                    // This replaces the user's payment choice with the server's value. The quote
                    // screen reads FormaPagoSeleccionada.Value, so a null here makes that screen's
                    // load fail.
                    InputParameter.DatosSegurosDecesos.FormaPagoSeleccionada = response.FormaDePago;

                    // The same data object is passed rather than a copy, so the quote screen sees
                    // the amounts written just above.
                    SimulacionDecesosPresupuestoViewModelArgs simulacionDecesosPresupuestoViewModelArgs = new SimulacionDecesosPresupuestoViewModelArgs()
                    {
                        Flat = InputParameter?.Flat,
                        DatosSeguroDecesos = InputParameter?.DatosSegurosDecesos
                    };

                    await _navigationService.Navigate<SimulacionDecesosPresupuestoViewModel, SimulacionDecesosPresupuestoViewModelArgs>(simulacionDecesosPresupuestoViewModelArgs);
                }
                else
                {
                    // Non-empty error messages are joined as bullet lines, for example "* A\n*
                    // B\n". The rejection message is shown only when that joined text is empty.
                    string errores = string.Empty;
                    if (response?.Errores != null && response.Errores.Any())
                    {


                        foreach (var err in response?.Errores)
                        {
                            // Messages with no text are skipped. For example, messages "A", "" and
                            // "B" give "* A\n* B\n"; if every message is empty, the rejection
                            // message is shown instead.
                            if (!string.IsNullOrEmpty(err.Mensaje))
                                errores += "* " + err.Mensaje + "\n";
                        }
                    }

                    if(!string.IsNullOrEmpty(errores))
                    {

                        // The dialog has an empty title and a single Ok button, and its result is
                        // ignored.
                        await _navigationService.ShowConfirmationDialogAsync(
                                    errores,
                                    "",
                                    "Ok", null, null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco);
                    }
                    else
                    {
                        // This is reached when no error message had text: either the list was
                        // empty or missing, or every entry was blank.
                        await _navigationService.ShowConfirmationDialogAsync(
                                    response.RejectedMessage,
                                    "",
                                    "Ok", null, null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco);
                    }
                }
            }
            catch (Exception ex)
            {

                // Any failure here, including a missing date or payment method, leaves the user on
                // this screen, and IsBusyDocumento is still cleared in finally.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // This ties the Continue button to consent; the Aceptado setter makes the view
            // re-query it.
            return this.Aceptado;
        }


        /// <summary>
        /// Keeps one entry per insured person in list order, with only the birth date set. A null
        /// or empty list gives an empty result. A missing birth date throws from Value, which
        /// ExecuteContinuarCommand catches.
        /// </summary>
        private IEnumerable<AseguradoDecesos> MappingAsegurados(System.Collections.ObjectModel.ObservableCollection<AseguradoDecesosItemViewModel>? asegurados)
        {
            List<AseguradoDecesos> result = new List<AseguradoDecesos>();

            if (asegurados != null && asegurados.Any())
            {
                foreach (var aseguradoItem in asegurados)
                {
                    AseguradoDecesos asegurado = new AseguradoDecesos()
                    {
                        FechaNacimiento = aseguradoItem.FechaNacimiento.Value
                    };

                    result.Add(asegurado);

                }
            }

            return result;
        }
    }
}
