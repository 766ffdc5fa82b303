/*
 * Shows a read-only summary after a percentage-based savings method on a goal has been changed,
 * then sends the user back to the finance screen. Initialize fills the five bound properties from
 * the wizard input parameter, and only when it carries the modified savings data; otherwise they
 * stay null. Back navigation and the close command both open the finance screen with the goals tab
 * selected. Both send any exception to the shared error handler with false, where Initialize
 * passes true.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroPorcentajeResumenViewModel : BaseWizardViewModel<ModificarMetodoAhorroPorcentajeResumenViewModelArgs>
    {
        #region Campos privados

        private IMvxAsyncCommand _cerrarCommand;
        private string titular;
        private string cuentaAsociada;
        private string _Porcentaje;
        private AmountViewModel _Limite;
        private string fechaInicioAportacion;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public ModificarMetodoAhorroPorcentajeResumenViewModel() : base()
        {

        }

        ///<inheritdoc/>
        public override bool OcultarToolbarInferior 
        {
            // Always true, so the bottom toolbar is hidden on this summary screen.
            get => true;
        }

        public async override Task OnBackNavigation()
        {
            try
            {
                // Goes to the same place as CerrarCommand, not to the previous wizard step.
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs() { TabMetaSeleccionado = true};
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// Metodo de inicialización
        /// </summary>
        public async override Task Initialize()
        {
            // Runs before the try block, so any exception from base initialization is not caught
            // here and IsBusy is never set.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");


                // If the parameter or its modification is null, nothing below runs and every
                // displayed field stays null.
                AhorroPorcentualIngreso modificacion = InputParameter?.TransferenciaMetaModificada;

                if (modificacion != null)
                {
                    Titular = App.Usuario.NombreCompleto;
                    CuentaAsociada = InputParameter?.Meta?.Iban;
                    // A space goes before the sign, so a percentage of 10 shows as "10 %".
                    Porcentaje = $"{modificacion?.Porcentaje} %";
                    // The amount is shown in euros. A null limit converts to 0 instead of
                    // throwing.
                    Limite = new AmountViewModel(Convert.ToDouble(modificacion?.LimiteAhorroMaximo), "€");
                    // This gives day and month as two digits each, followed by the four-digit
                    // year. The "/" in the format is replaced by the current culture's date
                    // separator.
                    FechaInicioAportacion = modificacion?.FechaInicio.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                // Clears the busy indicator even when loading fails.
                IsBusy = false;
            }
        }
        #endregion

        #region Propiedades

        /// <summary>
        /// Comando cerrar
        /// </summary>
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // The command is created on first access and cached. Its can-execute check always
                // returns true, so it is never disabled.
                return _cerrarCommand ??
                       (_cerrarCommand = new MvxAsyncCommand(async () => { await ExecuteVolverAMetasCommand(); }, () => CanExecuteVolverAMetasCommand()));
            }
        }

        /// <summary>
        /// Ejecuta el comando para volver a  Metas
        /// </summary>
        private async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs() { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// Indica si se puede ejecutar el comando para volver a  Metas
        /// </summary>
        private bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }

        /// <summary>
        /// Titular
        /// </summary>
        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }

        /// <summary>
        /// Cuenta asociada
        /// </summary>
        public string CuentaAsociada
        {
            get { return cuentaAsociada; }
            set { SetProperty(ref cuentaAsociada, value); }
        }

        public string Porcentaje
        {
            get { return _Porcentaje; }
            set { SetProperty(ref _Porcentaje, value); }
        }

        public AmountViewModel Limite
        {
            get { return _Limite; }
            set { SetProperty(ref _Limite, value); }
        }
        public string FechaInicioAportacion
        {
            get { return fechaInicioAportacion; }
            set { SetProperty(ref fechaInicioAportacion, value); }
        }

        #endregion
    }
}
