/*
 * Lets the user pick a payment form and an effective date in one wizard step, then hands both to
 * the next step. Initialize builds the option list from the FormasPagoSeguroDecesos enum, then
 * PrecargarDatos restores earlier choices from the DatosSegurosDecesos object carried in
 * InputParameter. Setting FormaPagoSeleccionado or FechaEfecto re-evaluates ContinuarCommand,
 * which needs a defined payment form and a date not before today. ContinuarCommand writes both
 * values back into that same object and navigates to SimulacionDecesosProteccionDatosViewModel
 * with it.
 */
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDecesosFormaPagoViewModel : BaseReturnableWizardViewModel<SimulacionDecesosFormaPagoViewModelArgs>
    {
        #region Fields

        private IDictionary<FormasPagoSeguroDecesos, string> _formasPago;

        private KeyValuePair<FormasPagoSeguroDecesos, string>? _formaPagoSeleccionado;

        private IMvxCommand<KeyValuePair<FormasPagoSeguroDecesos, string>> _seleccionarFormaPagoCommand;        

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Starts at the current time, but PrecargarDatos overwrites it with the stored value,
        /// which may be null.
        /// </summary>
        private DateTime? _fechaEfecto = DateTime.Now;

        private IMvxAsyncCommand? _seleccionarFechaEfectoCommand;

        private IMvxAsyncCommand? _continuarCommand;

        #endregion


        public SimulacionDecesosFormaPagoViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // The list must exist before PrecargarDatos, which looks up the stored payment
                // form in it.
                FormasPago = GenerarListadoConValorPorDefecto();

                PrecargarDatos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void PrecargarDatos()
        {
            // Returning to this step shows the values saved by an earlier ContinuarCommand,
            // because both read and write the same DatosSegurosDecesos object.
            FechaEfecto = InputParameter.DatosSegurosDecesos.FechaEfecto;

            if (InputParameter?.DatosSegurosDecesos?.FormaPagoSeleccionada != null &&
                InputParameter?.DatosSegurosDecesos?.FormaPagoSeleccionada != FormasPagoSeguroDecesos.Indefinido)
            {
                // Selects the entry from FormasPago rather than building a new pair, so the label
                // matches the one shown in the list.
                FormaPagoSeleccionado = FormasPago.Where(_ => _.Key == InputParameter.DatosSegurosDecesos.FormaPagoSeleccionada).FirstOrDefault();
            }
            
        }

        private Dictionary<FormasPagoSeguroDecesos, string> GenerarListadoConValorPorDefecto()
        {
            Dictionary<FormasPagoSeguroDecesos, string> formasPago = new Dictionary<FormasPagoSeguroDecesos, string>();

            // Distinct guards ToDictionary, because enum names sharing one underlying value would
            // otherwise give duplicate keys and throw; each label is the enum name.
            var listado = Enum.GetValues(typeof(FormasPagoSeguroDecesos)).Cast<FormasPagoSeguroDecesos>().Distinct().ToDictionary(t => t, t => t.ToString());

            // Removed here so it never appears as a real option; on Android it is added back below
            // only as a placeholder.
            listado.Remove(FormasPagoSeguroDecesos.Indefinido);

            if (App.IsAndroid())
            {
                // Added before the real options, with a localized hint as its label; both
                // CanExecute checks reject its key, so it cannot count as a choice.
                formasPago.Add(FormasPagoSeguroDecesos.Indefinido, GetLocalizedText("FormaPagoHint"));
            }

            foreach (var item in listado)
            {
                formasPago.Add(item.Key, item.Value.ToString());
            }

            return formasPago;
        }
      
        public IDictionary<FormasPagoSeguroDecesos, string> FormasPago
        {
            get { return _formasPago; }
            set { SetProperty(ref _formasPago, value); }
        }

        public KeyValuePair<FormasPagoSeguroDecesos, string>? FormaPagoSeleccionado
        {
            get { return _formaPagoSeleccionado; }
            set 
            { 
                SetProperty(ref _formaPagoSeleccionado, value); 
                // The ContinuarCommand getter creates the command lazily, so this call also works
                // before any view has bound to it.
                this.ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<KeyValuePair<FormasPagoSeguroDecesos, string>> SeleccionarFormaPagoCommand => _seleccionarFormaPagoCommand ?? (_seleccionarFormaPagoCommand = new MvxCommand<KeyValuePair<FormasPagoSeguroDecesos, string>>(
            opcion => ExecuteSeleccionarFormaPagoCommand(opcion),
            opcion => CanExecuteSeleccionarFormaPagoCommand(opcion)));
       

        private void ExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormasPagoSeguroDecesos, string> opcion)
        {
            FormaPagoSeleccionado = opcion;
        }

        private bool CanExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormasPagoSeguroDecesos, string> opcion)
        {
            // Stops the Android placeholder entry from being chosen through the command.
            return opcion.Key != FormasPagoSeguroDecesos.Indefinido;
        }

        public DateTime? FechaEfecto
        {
            get { return _fechaEfecto; }
            set
            {
                SetProperty(ref _fechaEfecto, value);
                // FechaEfectoString is computed from FechaEfecto and has no setter, so its change
                // has to be raised by hand.
                this.RaisePropertyChanged(nameof(FechaEfectoString));
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string FechaEfectoString
            => FechaEfecto != null
            ? FechaEfecto.Value.ToString("dd/MM/yyyy")
            : string.Empty;

        /// <summary>
        /// The final false keeps a second tap from opening another picker while one is still
        /// pending.
        /// </summary>
        public IMvxAsyncCommand SeleccionarFechaEfectoCommand => _seleccionarFechaEfectoCommand ?? (_seleccionarFechaEfectoCommand = new MvxAsyncCommand(
            async () => await ExecuteSeleccionarFechaEfectoCommand(),
            ()=> true,
        false));

        private async Task ExecuteSeleccionarFechaEfectoCommand()
        {
            try
            {
                // MinimumDate blocks past days, and the picker opens on the current value or on
                // now when none is set.
                var fecha = await _dialogService.DatePickerAsync(
                    new DatePickerDialogConfig
                    {
                        CancelText = GetLocalizedSharedText("Cancelar"),
                        OkText = GetLocalizedSharedText("Aceptar"),
                        IsCancellable = true,
                        SelectedDate = FechaEfecto ?? DateTime.Now,
                        MinimumDate = DateTime.Now
                    });

                // A null result leaves the previous date in place.
                if (fecha != null)
                {
                    FechaEfecto = fecha;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
           async () => await ExecuteContinuarCommand(), 
           () => CanExecuteContinuarCommand(),
            false));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                InputParameter.DatosSegurosDecesos.FechaEfecto = FechaEfecto;
                // The null-forgiving access relies on CanExecuteContinuarCommand having required a
                // selection before the command can run.
                InputParameter.DatosSegurosDecesos.FormaPagoSeleccionada = FormaPagoSeleccionado!.Value.Key;

                SimulacionDecesosProteccionDatosViewModelArgs datosArgs = new SimulacionDecesosProteccionDatosViewModelArgs()
                {
                    Flat = this.InputParameter!.Flat,
                    DatosSegurosDecesos = this.InputParameter?.DatosSegurosDecesos
                };

                await _navigationService.Navigate<SimulacionDecesosProteccionDatosViewModel, SimulacionDecesosProteccionDatosViewModelArgs>(datosArgs);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Compares dates only, so a date picked earlier today stays valid; for example, 10/03
            // at 09:00 still passes at 15:00 on 10/03, while 09/03 fails.
            bool fechaEfectoValida = FechaEfecto != null && FechaEfecto.Value.Date >= DateTime.Now.Date;

            return FormaPagoSeleccionado is not null && FormaPagoSeleccionado.Value.Key != FormasPagoSeguroDecesos.Indefinido && fechaEfectoValida;
        }

    }
}
