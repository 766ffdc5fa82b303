/*
 * Shows the read-only confirmation of a newly created recurring international transfer, then takes
 * the user back to the recurring-transfers list. Initialize awaits the base setup, fetches the
 * signed-in user's data for the holder name and fills the bindable strings from the navigation
 * payload in a fixed order. It does all of this in one try block, so the first exception stops
 * every later assignment and goes to HandleTalvotixError. FinalizarCommand is the only action, and
 * it carries just the selected IBAN forward.
 */
using TorteZa.Core;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using TipoPeriodicidad = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.TipoPeriodicidad;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Payload for the confirmation screen; IdOrden and TransactionId identify the created order.
    /// </summary>
    public class TransferenciasPeriodicasInternacionalCrearResumenViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Displayed as NumOrden, while TransactionId feeds NumOperacion.
        /// </summary>
        public string IdOrden { get; set; }

        public CuentaItemViewModel CuentaCargo { get; set; }
        public CuentaItemViewModel CuentaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        public ConceptoAhorroDto ConceptoSelector { get; set; }
        /// <summary>
        /// Nullable here, unlike the detail args, so the start date display can be empty.
        /// </summary>
        public DateTime? FechaInicio { get; set; }
        /// <summary>
        /// Read only when DuracionIndefinida is false and NumeroRepeticiones is null.
        /// </summary>
        public DateTime? FechaFin { get; set; }
        public TipoPeriodicidad Periodicidad { get; set; }
        public bool DuracionIndefinida { get; set; }
        public int? NumeroRepeticiones { get; set; }
        public string ConceptoUsuario { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// This screen never reads it; the duration text is rebuilt from DuracionIndefinida,
        /// NumeroRepeticiones and FechaFin.
        /// </summary>
        public TipoDuracion Duracion { get; internal set; }
        /// <summary>
        /// This is the only payload value that FinalizarCommand passes on.
        /// </summary>
        public string IbanCuentaSeleccionada { get; set; }

    }
    /// <summary>
    /// Final confirmation screen; it is a non-returnable checkpoint, so back navigation cannot
    /// re-enter signing.
    /// </summary>
    public class TransferenciasPeriodicasInternacionalCrearResumenViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasInternacionalCrearResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public TransferenciasPeriodicasInternacionalCrearResumenViewModel()
        {
        }

        /// <summary>
        /// Builds the summary, including the holder's name from a user-data request; a failure in
        /// any step leaves the remaining fields unset.
        /// </summary>
        public override async Task Initialize()
        {
            // Awaited before the try block, so a failure in the base setup is not handled by this
            // method's catch.
            await base.Initialize();

            try
            {
                // Set inside the try and cleared in the finally, so the busy indicator ends even
                // after an error.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Assigned before the user-data request, so the operation number is still shown if
                // that request fails.
                NumOperacion = InputParameter?.TransactionId;
                // The manager is resolved from the IoC container at this point rather than kept in
                // a field.
                var usuario = await Mvx.IoCProvider.Resolve<IUsuarioManager>().GetDatosUsuario();
                // A null DatosContacto throws and skips every field assigned below.
                Titular = usuario.DatosContacto.Nombre + " " + usuario.DatosContacto.Apellidos;
                // Unlike the lines around it, this reads CuentaCargo without "?.", so a missing
                // source account throws here and goes to the catch.
                NombreCuentaOrigen = InputParameter.CuentaCargo.Alias;
                CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.CuentaCargo?.NumCuenta);
                // The beneficiary name wins whenever it is not null, even if it is empty;
                // otherwise the destination alias is shown.
                NombreDestino = InputParameter?.CuentaDestino?.NombreBeneficiario != null ? InputParameter?.CuentaDestino?.NombreBeneficiario : InputParameter?.CuentaDestino?.Alias;
                CuentaDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.CuentaDestino?.NumCuenta);
                // Importe is formatted by AmountViewModel.ToString, not through a localized
                // template as on the detail screen.
                ImporteStr = InputParameter?.Importe.ToString();
                // ConceptoSelector is dereferenced directly, so a null selector throws here even
                // though InputParameter is null-checked.
                Concepto = InputParameter?.ConceptoSelector.Descripcion;
                ConceptoTexto = InputParameter?.ConceptoUsuario;
                // Lower-cased here, e.g. "05/ene/2025", whereas the end date and FechaOperacion
                // are upper-cased.
                FechaInicio = InputParameter?.FechaInicio?.ToString("dd/MMM/yyyy").Replace(".","").ToLower();
                // Shows the TipoPeriodicidad member name as is, without localization.
                Periodicidad = InputParameter?.Periodicidad.ToString();

                // Follows the same precedence as the detail screen: indefinite, then repetition
                // count, then end date. If none applies, Duracion stays null.
                if (InputParameter.DuracionIndefinida)
                {
                    // Duration texts on this screen are literal Spanish strings rather than
                    // resources; only "Hasta" is localized.
                    Duracion = "Indefinida";
                }
                else if (InputParameter.NumeroRepeticiones != null)
                {
                    // Exactly 1 gives "1 Vez"; any other count, including 0, takes the plural,
                    // e.g. "3 Veces".
                    if (InputParameter.NumeroRepeticiones.Value == 1)
                        Duracion = $"{InputParameter.NumeroRepeticiones.Value} Vez";
                    else
                        Duracion = $"{InputParameter.NumeroRepeticiones.Value} Veces";
                }
                else if (InputParameter?.FechaFin != null)
                {
                    // Reached only when FechaFin has a value. The date uses the current culture's
                    // abbreviated month with its dot removed and upper-cased, e.g. the "Hasta"
                    // text followed by "31/MAR/2025".
                    if (InputParameter.FechaFin != null)
                        Duracion = GetLocalizedText("Hasta") + " " + InputParameter.FechaFin.Value.ToString("dd/MMM/yyyy").Replace(".","").ToUpperInvariant();
                }

                // Copied from the payload as is, so it is null if the previous step did not set
                // IdOrden.
                NumOrden = InputParameter?.IdOrden;
                // The first result has no "{0}" placeholder, so the "t" argument is ignored and
                // the text is just the date and time, e.g. "05/ene/2025 14:30".
                FechaHoraOperacion = String.Format(DateTime.Now.ToString("dd/MMM/yyyy HH:mm").Replace(".","").ToLower(), DateTime.Now.ToString("t"));
                // DateTime.Now is read separately here, so it can fall on the next day from the
                // line above at midnight.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
            }
            catch (Exception ex)
            {
                // The true argument matches the detail screen's Initialize, while the commands on
                // both screens pass false.
                await HandleTalvotixError(ex, true, nombreOperacion: "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Runs on success and on failure alike.
                IsBusy = false;
            }
        }
        #region Properties

        private string _NumOperacion;
        public string NumOperacion
        {
            get => _NumOperacion;
            set => SetProperty(ref _NumOperacion, value);
        }
        private string _Titular;
        public string Titular
        {
            get => _Titular;
            set => SetProperty(ref _Titular, value);
        }
        private string _NombreCuentaOrigen;
        public string NombreCuentaOrigen
        {
            get => _NombreCuentaOrigen;
            set => SetProperty(ref _NombreCuentaOrigen, value);
        }
        private string _CuentaOrigen;
        public string CuentaOrigen
        {
            get => _CuentaOrigen;
            set => SetProperty(ref _CuentaOrigen, value);
        }
        private string _NombreDestino;
        public string NombreDestino
        {
            get => _NombreDestino;
            set => SetProperty(ref _NombreDestino, value);
        }
        private string _CuentaDestino;
        public string CuentaDestino
        {
            get => _CuentaDestino;
            set => SetProperty(ref _CuentaDestino, value);
        }
        private string _ImporteStr;
        public string ImporteStr
        {
            get => _ImporteStr;
            set => SetProperty(ref _ImporteStr, value);
        }
        private string _Concepto;
        public string Concepto
        {
            get => _Concepto;
            set => SetProperty(ref _Concepto, value);
        }
        private string _ConceptoTexto;
        public string ConceptoTexto
        {
            get => _ConceptoTexto;
            set => SetProperty(ref _ConceptoTexto, value);
        }
        private string _FechaInicio;
        public string FechaInicio
        {
            get => _FechaInicio;
            set => SetProperty(ref _FechaInicio, value);
        }
        private string _Periodicidad;
        public string Periodicidad
        {
            get => _Periodicidad;
            set => SetProperty(ref _Periodicidad, value);
        }
        private string _Duracion;
        public string Duracion
        {
            get => _Duracion;
            set => SetProperty(ref _Duracion, value);
        }
        private string _NumOrden;
        public string NumOrden
        {
            get => _NumOrden;
            set => SetProperty(ref _NumOrden, value);
        }
        private string _fechaHoraOperacion;
        public string FechaHoraOperacion
        {
            get => _fechaHoraOperacion;
            set => SetProperty(ref _fechaHoraOperacion, value);
        }
        private string _FechaOperacion;
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        #endregion
        #region FinalizarCommand

        private IMvxAsyncCommand _finalizarCommand;
        public IMvxAsyncCommand FinalizarCommand
        {
            get
            {
                // Created lazily on the first get and then reused, so every binding sees the same
                // command instance.
                _finalizarCommand = _finalizarCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteFinalizarCommand();
                },
                () =>
                {
                    return CanExecuteFinalizarCommand();
                });

                return _finalizarCommand;
            }
        }

        /// <summary>
        /// Returns to the recurring-transfers list, reopened on the account the flow started from.
        /// </summary>
        private async Task ExecuteFinalizarCommand()
        {
            try
            {
                // Only the IBAN is carried forward; none of the created order's details are passed
                // to the list screen.
                TransferenciasPeriodicasConsultaViewModelArgs args = new TransferenciasPeriodicasConsultaViewModelArgs()
                {
                    IbanCuentaSeleccionada = InputParameter.IbanCuentaSeleccionada
                };

                // A navigation failure is caught below and reported through HandleTalvotixError
                // with false.
                await _navigationService.Navigate<TransferenciasPeriodicasConsultaViewModel, TransferenciasPeriodicasConsultaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, nombreOperacion: "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Always true, so Finalizar is never disabled and nothing here needs to raise
        /// CanExecuteChanged.
        /// </summary>
        private bool CanExecuteFinalizarCommand()
        {
            return true;
        }

        #endregion
    }
}
