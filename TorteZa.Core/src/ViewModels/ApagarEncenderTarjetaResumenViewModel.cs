/*
 * Builds the final summary screen of the card on/off wizard from the arguments handed in by the
 * previous step. Initialize copies the selected card's name and number and turns the three channel
 * states into localized texts, each flagged visible only when allowed. It also stamps a formatted
 * date. All exits, whether the go-to-start command, back navigation or cancel, end in the same
 * close-wizard presentation hint sent through the navigation service. The command is built lazily
 * and shared, so back navigation and any view binding run the same instance.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the summary: the card chosen earlier and the three channel states, which
    /// LoadOperacionesPermitidas reads directly.
    /// </summary>
    public class ApagarEncenderTarjetaResumenViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Read with null-conditional access, so a missing card just leaves the name and number
        /// null instead of failing.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }

        /// <summary>
        /// Of each enum only the values tested in LoadOperacionesPermitidas produce a text; any
        /// other value leaves that channel's text null.
        /// </summary>
        public EnumOperatoriaCajeroServiceResponse OperarEnCajeros { get; set; }
        public EnumOperatoriaInternetServiceResponse OperarEnInternet{ get; set; }
        public EnumOperatoriaComercioServiceResponse OperarEnComerciosElectronicos{ get; set; }
    }

    /// <summary>
    /// Summary shown after the change: lists the operations still allowed and today's date, and
    /// always closes the whole wizard instead of going back.
    /// </summary>
    public class ApagarEncenderTarjetaResumenViewModel : BaseReturnableWizardViewModel<ApagarEncenderTarjetaResumenViewModelArgs>
    {
        #region Navegacion

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        public ApagarEncenderTarjetaResumenViewModel()
        {
        }

        #region Initialize

        /// <summary>
        /// The base initialization is awaited before IsBusy is raised. If InputParameter itself is
        /// null, the card fields become null and LoadOperacionesPermitidas then throws. That
        /// exception goes to HandleTalvotixError with true, leaving Fecha unset, and the finally
        /// block still clears IsBusy.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                NombreTarjeta = InputParameter?.TarjetaSeleccionada?.Nombre;
                NumeroTarjeta = InputParameter?.TarjetaSeleccionada?.Numero;

                LoadOperacionesPermitidas();

                // Current local date, e.g. 05/MAR./2024 becomes 05/MAR/2024: upper-cased, with the
                // dots some cultures put in month abbreviations removed.
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").ToUpper().Replace(".","");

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

        #endregion

        #region Load Operaciones Permitidas

        /// <summary>
        /// Fills one text per allowed channel; anything that is not allowed leaves its text null.
        /// OperacionesPermitidasVisible stays false when nothing is allowed.
        /// </summary>
        private void LoadOperacionesPermitidas()
        {
            // The two internet checks test one value in separate ifs, so at most one of them
            // matches. A value other than these two leaves both the internet text and
            // RestoOperaciones null.
            if (InputParameter.OperarEnInternet == EnumOperatoriaInternetServiceResponse.SinRestricciones)
            {
                // Only unlimited internet use also shows RestoOperaciones; with a per-operation
                // limit just the internet text is set.
                OperacionesInternetComercio = GetLocalizedText("OperacionesInternetComercio");
                RestoOperaciones = GetLocalizedText("RestoOperaciones");
                this.OperacionesPermitidasVisible = true;
            }
            // Same internet text as the unrestricted case, but RestoOperaciones stays null. The
            // visibility flag is set again in each branch because they are independent.
            if (InputParameter.OperarEnInternet == EnumOperatoriaInternetServiceResponse.SoloComercioSeguro)
            {
                OperacionesInternetComercio = GetLocalizedText("OperacionesInternetComercio");
                this.OperacionesPermitidasVisible = true;
            }

            // Presential operations follow the online shops setting, not a separate one.
            if (InputParameter.OperarEnComerciosElectronicos == EnumOperatoriaComercioServiceResponse.Activado)
            {
                OperacionesPresenciales = GetLocalizedText("OperacionesPresenciales");
                this.OperacionesPermitidasVisible = true;
            }

            // The visibility flag is only ever set to true here and in the branches above, never
            // reset. With all four checks failing it keeps its default false.
            if (InputParameter.OperarEnCajeros == EnumOperatoriaCajeroServiceResponse.Activado)
            {
                OperacionesCajero = GetLocalizedText("OperacionesCajero");
                this.OperacionesPermitidasVisible = true;
            }
        }


        #endregion

        #region Nombre a mostrar

        string _NombreTarjeta;
        public string NombreTarjeta
        {
            get { return _NombreTarjeta; }
            set { SetProperty(ref _NombreTarjeta, value); }
        }

        #endregion

        #region Numero tarjeta

        string _NumeroTarjeta;
        public string NumeroTarjeta
        {
            get { return _NumeroTarjeta; }
            set { SetProperty(ref _NumeroTarjeta, value); }
        }

        #endregion

        #region OperacionesInternetComercio

        string _OperacionesInternetComercio;
        public string OperacionesInternetComercio
        {
            get { return _OperacionesInternetComercio; }
            set { SetProperty(ref _OperacionesInternetComercio, value); }
        }


        #endregion

        #region RestoOperaciones

        string _RestoOperaciones;
        public string RestoOperaciones
        {
            get { return _RestoOperaciones; }
            set { SetProperty(ref _RestoOperaciones, value); }
        }


        #endregion

        #region OperacionesPresenciales

        string _OperacionesPresenciales;
        public string OperacionesPresenciales
        {
            get { return _OperacionesPresenciales; }
            set { SetProperty(ref _OperacionesPresenciales, value); }
        }


        #endregion

        #region OperacionesCajero

        string _OperacionesCajero;
        public string OperacionesCajero
        {
            get { return _OperacionesCajero; }
            set { SetProperty(ref _OperacionesCajero, value); }
        }


        #endregion

        #region OperacionesPermitidasVisible

        private bool operacionesPermitidasVisible;
        public bool OperacionesPermitidasVisible
        {
            get { return this.operacionesPermitidasVisible; }
            set { SetProperty(ref this.operacionesPermitidasVisible, value); }
        }

        #endregion

        #region Fecha

        string _Fecha;
        public string Fecha
        {
            get { return _Fecha; }
            set { SetProperty(ref _Fecha, value); }
        }


        #endregion

        #region IrAInicioCommand

        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                // Created on first read and cached in the field, so OnBackNavigation and any
                // binding share one instance. The can-execute check always returns true, so the
                // command is never disabled.
                return _irAInicioCommand ??
                  (_irAInicioCommand = new MvxAsyncCommand(async () =>
                       {
                           await ExecuteIrAInicioCommand();
                       },
                       () =>
                       {
                           return CanExecuteIrAInicioCommand();
                       }));
            }
        }

        /// <summary>
        /// Failures here are passed to HandleTalvotixError with false, whereas Initialize passes
        /// true. The user stays on the summary if closing fails.
        /// </summary>
        async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back from the summary does the same as the go-to-start command, so the finished wizard
        /// cannot be re-entered.
        /// </summary>
        public override Task OnBackNavigation()
        {
            // Runs through the command rather than calling the close directly, so a back press
            // also gets the command's error handling.
            return IrAInicioCommand.ExecuteAsync();
        }

        /// <summary>
        /// Cancelling also closes the wizard; the returned Task reports whether the presentation
        /// change was handled.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            // Sends the same hint as the command but without its try/catch, so any exception from
            // the navigation service reaches the caller of OnCancelRequested.
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
        #endregion

    }
}
