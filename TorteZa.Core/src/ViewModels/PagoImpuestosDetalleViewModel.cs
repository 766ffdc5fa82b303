/*
 * Review step of the tax payment wizard. Initialize turns each raw value received from the
 * previous step into a display line by inserting it into its localized label, and leaves empty any
 * field that was not supplied. It also adds the account alias, the IBAN, a yes/no direct-debit
 * text and today's date. Most display properties have private setters and are filled only in
 * Initialize. ContinuarCommand then forwards the original raw values, not the formatted lines, to
 * the signing step, together with the operation date computed here, so the date shown is the date
 * passed on.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.Managers;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Raw values gathered in earlier wizard steps; there is no operation date here because this
    /// step computes one.
    /// </summary>
    public class PagoImpuestosDetalleViewModelArgs : BaseViewModelArgs
    {
        public bool DomiciliarPago { get; set; }
        public bool CamposCargadosDesdeScanner { get; set; }
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public string Emisora { get; set; }
        public string Sufijo { get; set; }
        public string IdentificacionJustificante { get; set; }
        public string Referencia { get; set; }
        public string Nif { get; set; }
        public string Expendiente { get; set; }
        public string FechaDevengo { get; set; }
        public string DatoEspecifico { get; set; }
        /// <summary>
        /// Kept as an AmountViewModel; Initialize renders it through its ToString only when Amount
        /// is set.
        /// </summary>
        public AmountViewModel Importe { get; set; }
    }

    public class PagoImpuestosDetalleViewModel : BaseReturnableWizardViewModel<PagoImpuestosDetalleViewModelArgs>
    {
        private bool _domiciliarPago;
        /// <summary>
        /// The optional text fields start as empty strings rather than null, so bindings read empty
        /// text until Initialize runs; the amount, account, direct-debit and date fields start
        /// null.
        /// </summary>
        private string _emisora = string.Empty;
        private string _sufijo = string.Empty;
        private string _identificacionJustificante = string.Empty;
        private string _referencia = string.Empty;
        private string _nif = string.Empty;
        private string _expediente = string.Empty;
        private string _fechaDevengo = string.Empty;
        private string _datoEspecifico = string.Empty;
        private string _importe;
        private string _nombreCuenta;
        private string _IbanCuenta;
        private string _domiciliacion;
        private string _FechaOperacion;

        private IMvxAsyncCommand _continuarCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public PagoImpuestosDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // This pattern repeats for eight fields. A non-empty value is substituted into its
                // localized format text (for example, a Nif value fills the placeholder of the
                // "Nif" text), while a null or empty value gives string.Empty. Expendiente reads
                // the "Expediente" resource key.
                Emisora = !string.IsNullOrEmpty(InputParameter?.Emisora) ? string.Format(GetLocalizedText("Emisora"), InputParameter?.Emisora) : string.Empty;
                Sufijo = !string.IsNullOrEmpty(InputParameter?.Sufijo) ? string.Format(GetLocalizedText("Sufijo"), InputParameter?.Sufijo) : string.Empty;
                IdentificacionJustificante = !string.IsNullOrEmpty(InputParameter?.IdentificacionJustificante) ? string.Format(GetLocalizedText("Identificacion"), InputParameter?.IdentificacionJustificante) : string.Empty;
                Referencia = !string.IsNullOrEmpty(InputParameter?.Referencia) ? string.Format(GetLocalizedText("Referencia"), InputParameter?.Referencia) : string.Empty;
                Nif = !string.IsNullOrEmpty(InputParameter?.Nif) ? string.Format(GetLocalizedText("Nif"), InputParameter?.Nif) : string.Empty;
                Expendiente = !string.IsNullOrEmpty(InputParameter?.Expendiente) ? string.Format(GetLocalizedText("Expediente"), InputParameter?.Expendiente) : string.Empty;
                FechaDevengo = !string.IsNullOrEmpty(InputParameter?.FechaDevengo) ? string.Format(GetLocalizedText("FechaDevengo"), InputParameter?.FechaDevengo) : string.Empty;
                DatoEspecifico = !string.IsNullOrEmpty(InputParameter?.DatoEspecifico) ? string.Format(GetLocalizedText("DatoEspecifico"), InputParameter?.DatoEspecifico) : string.Empty;
                // Tests Amount rather than the string form; when it is set, Importe's own ToString
                // output fills the localized "Importe" text.
                Importe = InputParameter.Importe.Amount != null ? string.Format(GetLocalizedText("Importe"), InputParameter?.Importe.ToString()) : string.Empty;
                // Alias and IBAN are shown unformatted and become null when no account was
                // selected.
                NombreCuenta = InputParameter?.CuentaSeleccionada?.Alias;
                IbanCuenta = InputParameter?.CuentaSeleccionada?.Iban;
                // Picks the localized yes or no text from the DomiciliarPago flag.
                Domiciliacion = InputParameter.DomiciliarPago ? GetLocalizedText("DomiciliacionSi") : GetLocalizedText("DomiciliacionNo");
                // Uses the current culture's abbreviated month name between slashes, and Replace
                // drops any period that culture adds to the abbreviation. The value is computed
                // once here and passed on by ContinuarCommand.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
            }
            catch (Exception ex)
            {
                // Initialization failures pass true for navigateBack, which leaves this screen.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Emisora
        {
            get => _emisora;
            private set => SetProperty(ref _emisora, value);
        }
        public string Sufijo
        {
            get => _sufijo;
            private set => SetProperty(ref _sufijo, value);
        }
        public string IdentificacionJustificante
        {
            get => _identificacionJustificante;
            private set => SetProperty(ref _identificacionJustificante, value);
        }
        public string Referencia
        {
            get => _referencia;
            private set => SetProperty(ref _referencia, value);
        }
        public string Nif
        {
            get => _nif;
            private set => SetProperty(ref _nif, value);
        }
        public string Expendiente
        {
            get => _expediente;
            private set => SetProperty(ref _expediente, value);
        }
        public string FechaDevengo
        {
            get => _fechaDevengo;
            private set => SetProperty(ref _fechaDevengo, value);
        }
        public string DatoEspecifico
        {
            get => _datoEspecifico;
            private set => SetProperty(ref _datoEspecifico, value);
        }
        public string Importe
        {
            get => _importe;
            private set => SetProperty(ref _importe, value);
        }
        public string NombreCuenta
        {
            get => _nombreCuenta;
            private set => SetProperty(ref _nombreCuenta, value);
        }
        public string IbanCuenta
        {
            get => _IbanCuenta;
            private set => SetProperty(ref _IbanCuenta, value);
        }
        public string Domiciliacion
        {
            get => _domiciliacion;
            private set => SetProperty(ref _domiciliacion, value);
        }
        /// <summary>
        /// Unlike the other display properties, its setter is public.
        /// </summary>
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));

        /// <summary>
        /// Builds the signing arguments from InputParameter's raw values, so the labels added in
        /// Initialize never reach the next step; only FechaOperacion comes from this view model.
        /// The navigation result is discarded, and failures keep the user on this screen.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var parameter = new PagoImpuestosFirmaViewModelArgs()
                {
                    DomiciliarPago = InputParameter.DomiciliarPago,
                    Flat = InputParameter?.Flat,
                    CamposCargadosDesdeScanner = InputParameter.CamposCargadosDesdeScanner,
                    Emisora = InputParameter?.Emisora,
                    Sufijo = InputParameter?.Sufijo,
                    IdentificacionJustificante = InputParameter?.IdentificacionJustificante,
                    Referencia = InputParameter?.Referencia,
                    Nif = InputParameter?.Nif,
                    Expendiente = InputParameter?.Expendiente,
                    FechaDevengo = InputParameter?.FechaDevengo,
                    DatoEspecifico = InputParameter?.DatoEspecifico,
                    Importe = InputParameter?.Importe,
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                    FechaOperacion = FechaOperacion
                };
                var result = await _navigationService.Navigate<PagoImpuestosFirmaViewModel, PagoImpuestosFirmaViewModelArgs>(parameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Always true, so the command never disables the continue button.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
    }
}
