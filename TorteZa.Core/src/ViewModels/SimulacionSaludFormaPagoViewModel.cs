/*
 * Drives the payment-method and effective-date step of the simulation wizard. Initialize builds
 * the payment-method dictionary from the FormaPagoSeguroSalud enum. It then preloads the date and
 * any earlier choice from the DatosSegurosSalud object in the input arguments. The selection and
 * date setters raise CanExecuteChanged on ContinuarCommand, which stays disabled until a defined
 * payment method and a date no earlier than today are set. Continuing writes both values back into
 * that same DatosSegurosSalud object and passes it, with Flat, to
 * SimulacionSaludProteccionDatosViewModel.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.Converters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludFormaPagoViewModel : BaseReturnableWizardViewModel<SimulacionSaludFormaPagoViewModelArgs>
    {

        private IDictionary<FormaPagoSeguroSalud, string> _formasDePago;
        private KeyValuePair<FormaPagoSeguroSalud, string>? _formaPagoSeleccionado;
        private IMvxCommand<KeyValuePair<FormaPagoSeguroSalud, string>> _seleccionarFormaPagoCommand;

        private IMvxAsyncCommand _seleccionarFechaEfectoCommand;
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Starts at the current time, but PrecargarDatos replaces it during Initialize with the
        /// input value, which may be null.
        /// </summary>
        private DateTime? _fechaEfecto = DateTime.Now;

        #region Contructor Methods
        public SimulacionSaludFormaPagoViewModel()
        {
        }
        #endregion

        #region Members Heredados
        /// <summary>
        /// Unlike the confirmation, error and NoRealizableApp screens, this step returns false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get => false;
        }

        public override bool UsarAspaParaCancelar
        {
            get => true;
        }
        #endregion Members Heredados

        #region Overrides
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Must run before PrecargarDatos, which looks up the saved payment method in this
                // dictionary.
                FormasDePago = GenerarListadoConValorPorDefecto();

                PrecargarDatos();
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion Overrides

        #region Commands

        public IDictionary<FormaPagoSeguroSalud, string> FormasDePago
        {
            get => _formasDePago;
            set => SetProperty(ref _formasDePago, value);
        }

        /// <summary>
        /// Setting this re-evaluates ContinuarCommand, so the continue action enables as soon as
        /// every condition holds.
        /// </summary>
        public KeyValuePair<FormaPagoSeguroSalud, string>? FormaPagoSeleccionado
        {
            get => _formaPagoSeleccionado;
            set
            {
                SetProperty(ref _formaPagoSeleccionado, value);

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<KeyValuePair<FormaPagoSeguroSalud, string>> SeleccionarFormaPagoCommand
        {
            get
            {
                if (this._seleccionarFormaPagoCommand == null)
                {
                    this._seleccionarFormaPagoCommand = new MvxCommand<KeyValuePair<FormaPagoSeguroSalud, string>>(opcion => ExecuteSeleccionarFormaPagoCommand(opcion),
                                                                                                                        opcion => CanExecuteSeleccionarFormaPagoCommand(opcion));
                }

                return this._seleccionarFormaPagoCommand;
            }
        }

        private void ExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormaPagoSeguroSalud, string> opcion)
        {
            FormaPagoSeleccionado = opcion;
        }

        /// <summary>
        /// Reports it cannot execute for Indefinido, which on Android is the hint entry in
        /// FormasDePago.
        /// </summary>
        private bool CanExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormaPagoSeguroSalud, string> opcion)
        {
            return opcion.Key != FormaPagoSeguroSalud.Indefinido;
        }

        /// <summary>
        /// Also notifies FechaEfectoString, so the formatted text stays in step with the value.
        /// </summary>
        public DateTime? FechaEfecto
        {
            get => _fechaEfecto;
            set
            {
                SetProperty(ref _fechaEfecto, value);
                RaisePropertyChanged(nameof(FechaEfectoString));

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Formats the date as day/month/year with a two-digit day and month; a null date gives an
        /// empty string.
        /// </summary>
        public string FechaEfectoString
        {
            get
            {
                if (FechaEfecto.HasValue)
                {
                    return FechaEfecto.Value.ToString("dd/MM/yyyy");
                }
                return string.Empty;
            }
        }

        public IMvxAsyncCommand SeleccionarFechaEfectoCommand
        {
            get
            {
                if (this._seleccionarFechaEfectoCommand == null)
                {
                    this._seleccionarFechaEfectoCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaEfectoCommand());
                }

                return this._seleccionarFechaEfectoCommand;
            }
        }

        private async Task ExecuteSeleccionarFechaEfectoCommand()
        {
            try
            {
                // The picker forbids dates before now and opens on the current effective date, or
                // on now when none is set.
                var config = new DatePickerDialogConfig()
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MinimumDate = DateTime.Now,
                    SelectedDate = FechaEfecto ?? DateTime.Now
                };

                var resultado = await _dialogService.DatePickerAsync(config);

                // Only a returned value replaces FechaEfecto, so a null result keeps the previous
                // date.
                if (resultado.HasValue)
                {
                    FechaEfecto = resultado;
                }
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                if (this._continuarCommand == null)
                {
                    this._continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
                }

                return this._continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                {
                    IsBusy = true;

                    //Actualizo los datos del seguro
                    InputParameter.DatosSegurosSalud.FechaEfecto = FechaEfecto;
                    // Value is read without a check because CanExecuteContinuarCommand requires
                    // FormaPagoSeleccionado to have one. These writes, with the date above, change
                    // the DatosSegurosSalud object held by the input arguments, and that same
                    // object is then passed to the next screen.
                    InputParameter.DatosSegurosSalud.FormaPagoSeleccionada = FormaPagoSeleccionado.Value.Key;

                    var parametros = new SimulacionSaludProteccionDatosViewModelArgs()
                    {
                        Flat = InputParameter?.Flat,
                        DatosSegurosSalud = InputParameter?.DatosSegurosSalud
                    };

                    await _navigationService.Navigate<SimulacionSaludProteccionDatosViewModel, SimulacionSaludProteccionDatosViewModelArgs>(parametros);
                }
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Compares dates only, so a time earlier today still counts as valid. A null date, a
        /// missing selection or an Indefinido selection each keep the command disabled.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            var fechaEfectoValida = FechaEfecto.HasValue && FechaEfecto.Value.Date >= DateTime.Now.Date;

            return FormaPagoSeleccionado.HasValue && FormaPagoSeleccionado.Value.Key != FormaPagoSeguroSalud.Indefinido && fechaEfectoValida;
        }

        #endregion Commands

        #region Methods
        private void PrecargarDatos()
        {
            FechaEfecto = InputParameter.DatosSegurosSalud.FechaEfecto;

            // Every defined enum value other than Indefinido is a key in FormasDePago, so the
            // lookup finds the saved method.
            if (InputParameter?.DatosSegurosSalud?.FormaPagoSeleccionada != null
                && InputParameter?.DatosSegurosSalud?.FormaPagoSeleccionada != FormaPagoSeguroSalud.Indefinido)
            {
                var elemento = FormasDePago.Where(t => t.Key == InputParameter.DatosSegurosSalud.FormaPagoSeleccionada).FirstOrDefault();
                FormaPagoSeleccionado = elemento;
            }
        }

        private Dictionary<FormaPagoSeguroSalud, string> GenerarListadoConValorPorDefecto()
        {
            var dicFormaPago = new Dictionary<FormaPagoSeguroSalud, string>();

            // Maps each enum value to its name, then removes Indefinido so that it is not offered
            // as a real option.
            var resultado = Enum.GetValues(typeof(FormaPagoSeguroSalud)).Cast<FormaPagoSeguroSalud>().ToDictionary(t => t, t => t.ToString());
            resultado.Remove(FormaPagoSeguroSalud.Indefinido);

            // On Android, Indefinido is added back with the FormaPagoHint text as its label. For
            // an enum with N values besides Indefinido, Android gets N+1 entries and other
            // platforms get N.
            if (App.IsAndroid())
            {
                dicFormaPago.Add(FormaPagoSeguroSalud.Indefinido, GetLocalizedText("FormaPagoHint"));
            }

            foreach (var item in resultado)
            {
                dicFormaPago.Add(item.Key, item.Value.ToString());
            }

            return dicFormaPago;
        }
        #endregion Methods
    }
}
