/*
 * Drives the edit step for an existing periodic transfer. Initialize loads the customer's
 * accounts, picks the origin account whose account number matches the order's ordering account,
 * builds the destination from the order's beneficiary, and prefills amount, user concept, savings
 * concept, first date and a periodicity summary from the order's original data. Only the amount
 * and user concept are editable; each edit re-validates, recomputes whether either differs from
 * the original, clears the confirmed flag and refreshes both commands. SiguienteCommand confirms
 * the edit, which ContinuarCommand requires along with every other field before it navigates to
 * the detail step with the edited values.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Services;
using TipoPeriodicidad = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.TipoPeriodicidad;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasEditarViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasEditarViewModelArgs>
    {
        private readonly ILocalizationService _localizationService;
        private TransferenciaPeriodicaCuentaListItemViewModel _cuentaOrigenSeleccionada;
        private TransferenciaPeriodicaCuentaListItemViewModel _cuentaDestinoSeleccionada;
        private string _importeError = string.Empty;
        private string _importe;
        private IMvxCommand _siguienteCommand;
        private bool _importeTextoConceptoExpanded;
        private AmountViewModel _importeVM;
        private string _ContadorConcepto;
        private string _conceptoUsuario = string.Empty;
        private bool _importeConceptoUsuarioModificado;
        private bool _importeTextoValidados;
        private string _conceptoSeleccionado;
        private string _periodicidadSeleccionada = string.Empty;
        private DateTime? _fechaPrimeraTransferencia;
        private IMvxAsyncCommand _continuarCommand;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        public TransferenciasPeriodicasEditarViewModel() : base()
        {
            // Resolved in the constructor because the Importe setter and
            // CanExecuteContinuarCommand both call ValidarImporte on it.
            _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
        }

        public override async Task Initialize()
        {
            // The base initialization runs first; any failure while loading data is passed to
            // HandleTalvotixError with true, and the finally block always clears IsBusy.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Sets the counter to zero before any data exists; the ConceptoUsuario setter
                // overwrites it once the order's concept is prefilled.
                ContadorConcepto = string.Format(GetLocalizedText("ConceptoContador"), 0);

                await LoadData();
                // Prefilling goes through the property setters, so this reset ensures the user
                // must press Siguiente before Continuar is enabled, even when the loaded values
                // are valid.
                ImporteTextoValidados = false;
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

        /// <summary>
        /// Maps every account to a list item keyed by both IBAN and CCC number, then selects the
        /// origin by the CCC number, not by the IBAN.
        /// </summary>
        private async Task LoadData()
        {
            //Cargamos todas las Cuentas del cliente
            var cuentas = (await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas())
    .Select(t => new TransferenciaPeriodicaCuentaListItemViewModel()
    {
        Nombre = t.Alias,
        NumeroProducto = t.Iban,
        NumeroProductoCcc = t.Numero,
        ImagenKeyTipoProducto = TipoProducto.CUENTA.ToString(),
        Saldo = new AmountViewModel(Convert.ToDouble(t.SaldoCapital), t.SimboloMoneda)
    })
    .ToList();

            // Stays null when no account matches the order, which keeps ContinuarCommand disabled.
            CuentaOrigenSeleccionada = cuentas.FirstOrDefault(x => x.NumeroProductoCcc == InputParameter?.Orden?.DatosOriginales?.Ordenante?.NumeroCuentaCcc);
            // Beneficiario is dereferenced without a null check, so a missing beneficiary throws
            // here and is handled by the catch in Initialize.
            CuentaDestinoSeleccionada = new TransferenciaPeriodicaCuentaListItemViewModel()
            {
                Nombre = InputParameter?.Orden?.DatosOriginales?.Beneficiario.Nombre,
                NumeroProducto = InputParameter?.Orden?.DatosOriginales?.Beneficiario.NumeroCuenta,
            };

            // Runs after the accounts are set, and its own catch lets Initialize continue even
            // when prefilling fails.
            await PrecargarDatosMovimiento();
            ImporteTextoConceptoExpanded = true;
        }

        private async Task PrecargarDatosMovimiento()
        {
            try
            {

                //Obtenemos el listado completo
                var resultadoConceptosPeriodicas = await Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>().ObtenerListadoConceptos();

                // Formats with the es-ES culture and two decimals, so 1234.5 becomes "1.234,50".
                // If the order is missing, this yields null, the Replace below throws, and the
                // local catch handles it.
                this.Importe = InputParameter?.Orden?.DatosOriginales?.DatosOperacion.Importe.ToString("N2", System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"));

                // Removes the thousands separators so the text is accepted as typed input, e.g.
                // "1.234,50" becomes "1234,50". The Importe setter, with its validation, runs on
                // both assignments.
                Importe = Importe.Replace(".", "");

                // Overwrites whatever ImporteVM the setter validation built, using the original
                // decimal directly. It must be set before ConceptoUsuario, whose setter compares
                // ImporteVM against the original amount.
                ImporteVM = new AmountViewModel(Convert.ToDouble(InputParameter?.Orden?.DatosOriginales?.DatosOperacion.Importe), "€");
                // With the original amount and concept in place, the setter computes
                // ImporteConceptoUsuarioModificado as false, so SiguienteCommand stays disabled
                // until the user changes something.
                ConceptoUsuario = InputParameter?.Orden?.DatosOriginales?.DatosOperacion.ConceptoUsuario;
                // Takes the short description of the savings concept whose Id matches the order's
                // IdConceptoAhorro. It falls back to an empty string when there is no match, which
                // blocks ContinuarCommand.
                ConceptoSeleccionado = resultadoConceptosPeriodicas?.ConceptosAhorro?.Where(c => c.Id == InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.IdConceptoAhorro).Select(c => c.DescripcionCorta).FirstOrDefault() ?? string.Empty;

                FechaPrimeraTransferencia = InputParameter?.Orden?.DatosOriginales?.DatosOperacion.FechaInicio;
                CalcularTextoPeriodicidad();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Builds "&lt;periodicity&gt; - &lt;limit&gt;". An unlisted or null periodicity leaves the
        /// prefix empty, so the text then starts with " - ".
        /// </summary>
        private void CalcularTextoPeriodicidad()
        {
            string textoPeriodicidad = string.Empty;

            switch (InputParameter?.Orden?.DatosOriginales?.DatosOperacion.Periodicidad)
            {
                case TipoPeriodicidad.Semanal:
                    textoPeriodicidad = GetLocalizedText("Semanal");
                    break;
                case TipoPeriodicidad.Mensual:
                    textoPeriodicidad = GetLocalizedText("Mensual");
                    break;
                // The Bimensual value is shown using the "Bimestral" text key.
                case TipoPeriodicidad.Bimensual:
                    textoPeriodicidad = GetLocalizedText("Bimestral");
                    break;
                case TipoPeriodicidad.Trimestral:
                    textoPeriodicidad = GetLocalizedText("Trimestral");
                    break;
                case TipoPeriodicidad.Semestral:
                    textoPeriodicidad = GetLocalizedText("Semestral");
                    break;
                case TipoPeriodicidad.Anual:
                    textoPeriodicidad = GetLocalizedText("Anual");
                    break;
            }

            //Miramos primero las repeticiones
            if (InputParameter?.Orden?.DatosOriginales?.DatosOperacion.NumeroVeces > 0)
            {
                //Si solo es una vez
                if (InputParameter?.Orden?.DatosOriginales?.DatosOperacion.NumeroVeces == 1)
                {
                    // For example, with NumeroVeces 1 and a monthly order, this yields the monthly
                    // text, " - 1 ", then the singular text.
                    textoPeriodicidad = textoPeriodicidad + " - " + InputParameter?.Orden?.DatosOriginales?.DatosOperacion.NumeroVeces + " " + GetLocalizedText("Vez");
                }
                //Si no solo es una vez
                else
                {
                    // A repetition count of 99 is shown as indefinite rather than as a number.
                    if(InputParameter?.Orden?.DatosOriginales?.DatosOperacion.NumeroVeces == 99)
                    {
                        textoPeriodicidad = textoPeriodicidad + " - " + GetLocalizedText("Indefinida");
                    }
                    else
                    {
                        // For example, with NumeroVeces 3 and a monthly order, this yields the
                        // monthly text, " - 3 ", then the plural text.
                        textoPeriodicidad = textoPeriodicidad + " - " + InputParameter?.Orden?.DatosOriginales?.DatosOperacion.NumeroVeces + " " + GetLocalizedText("Veces");
                    }
                }
            }
            else
            {
                // Reached when NumeroVeces is null, zero or negative. A default FechaFin counts as
                // having no end date.
                if (InputParameter?.Orden?.DatosOriginales?.DatosOperacion.FechaFin != default(DateTime))
                {
                    // No space is inserted between the "Hasta" text and the date. The date uses
                    // the current culture's abbreviated month, with periods stripped and the
                    // result uppercased.
                    textoPeriodicidad = textoPeriodicidad + " - " + GetLocalizedText("Hasta") + InputParameter?.Orden?.DatosOriginales?.DatosOperacion.FechaFin.ToString("dd/MMM/yyyy").Replace(".", "").ToUpperInvariant();
                }
                else
                {
                    textoPeriodicidad = textoPeriodicidad + " - " + GetLocalizedText("Indefinida");
                }
            }

            PeriodicidadSeleccionada = textoPeriodicidad;
        }
        
		//Getters y Setter
        public TransferenciaPeriodicaCuentaListItemViewModel CuentaOrigenSeleccionada
        {
            get => _cuentaOrigenSeleccionada;
            private set
            {
                SetProperty(ref _cuentaOrigenSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public TransferenciaPeriodicaCuentaListItemViewModel CuentaDestinoSeleccionada
        {
            get => _cuentaDestinoSeleccionada;
            private set
            {
                SetProperty(ref _cuentaDestinoSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public string Importe
        {
            get => _importe;
            // Order matters: the value is stored first, the error is cleared, and empty input
            // drops the confirmation and ImporteVM. Only then does ValidarImporte run and both
            // commands refresh.
            private set
            {
                SetProperty(ref _importe, value);
                ImporteError = string.Empty;
                if (string.IsNullOrEmpty(value))
                {
                    ImporteTextoValidados = false;
                    ImporteVM = null;
                }
                ValidarImporte(value);
                SiguienteCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Validates the stored Importe property; the value argument is used only to decide whether
        /// an empty input shows no error. Returns true only for a valid amount of at least 1. Any
        /// exception returns false without clearing the confirmation.
        /// </summary>
        private bool ValidarImporte(string value)
        {
            try
            {
                if (_localizationService.ValidarImporte(Importe))
                {
                    ImporteVM = new AmountViewModel(Importe.ToDouble(), "€");

                    // For example, "0,50" parses but is below 1, so it gets an error and skips the
                    // modified check.
                    if (ImporteVM.Amount < 1)
                    {
                        ImporteError= GetLocalizedText("ImporteError");
                    }
                    else
                    {
                        // Null and empty are both treated as no error, because every check uses
                        // IsNullOrEmpty.
                        ImporteError = null;

                        // The double amount is converted back to decimal before comparing with the
                        // original decimal amount. The result is true if either the amount or the
                        // user concept differs from the order.
                        ImporteConceptoUsuarioModificado = InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.Importe != Convert.ToDecimal(ImporteVM.Amount) || InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.ConceptoUsuario != ConceptoUsuario;

                        return true;
                    }
                }
                else
                {
                    // Empty input shows no error; only non-empty text that fails validation does.
                    if (!string.IsNullOrEmpty(value))
                    {
                        ImporteError = GetLocalizedText("ImporteError");
                    }
                }
                // Reached for invalid input or amounts below 1, so the user must confirm again.
                ImporteTextoValidados = false;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public IMvxCommand SiguienteCommand => _siguienteCommand ??= new MvxCommand(() => ExecuteSiguienteCommand(), () => CanExecuteSiguienteCommand());
        private void ExecuteSiguienteCommand()
        {
            // Collapsing the section and marking the input confirmed is what lets ContinuarCommand
            // become executable.
            ImporteTextoConceptoExpanded = false;
            ImporteTextoValidados = true;
        }
        private bool CanExecuteSiguienteCommand()
        {
            // Requires an actual change compared with the original order, no amount error, and
            // non-empty amount and concept.
            return ImporteConceptoUsuarioModificado && string.IsNullOrEmpty(ImporteError) && !string.IsNullOrEmpty(Importe) && !string.IsNullOrEmpty(ConceptoUsuario);
        }

        public bool ImporteTextoConceptoExpanded
        {
            get => _importeTextoConceptoExpanded;
            set
            {
                SetProperty(ref _importeTextoConceptoExpanded, value);
            }
        }
        public AmountViewModel ImporteVM
        {
            get => _importeVM;
            private set
            {
                SetProperty(ref _importeVM, value);
            }
        }
        public string ImporteError
        {
            get => _importeError;
            private set
            {
                SetProperty(ref _importeError, value);
            }
        }
        public string ConceptoUsuario
        {
            get => _conceptoUsuario;
            private set
            {
                SetProperty(ref _conceptoUsuario, value);

                if (!string.IsNullOrEmpty(ConceptoUsuario))
                {
                    // The counter shows the concept's length, e.g. "Alquiler" gives 8.
                    ContadorConcepto = string.Format(GetLocalizedText("ConceptoContador"), ConceptoUsuario?.Length);
                }
                else
                {
                    ContadorConcepto = string.Format(GetLocalizedText("ConceptoContador"), 0);
                }

                // This is the same check as in ValidarImporte, using a nullable cast instead. When
                // ImporteVM is null, the comparison with a present original amount counts as
                // modified.
                ImporteConceptoUsuarioModificado = InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.Importe != (decimal?)ImporteVM?.Amount || InputParameter?.Orden?.DatosOriginales?.DatosOperacion?.ConceptoUsuario != ConceptoUsuario;
                // Any concept edit withdraws a previous confirmation.
                ImporteTextoValidados = false;
                SiguienteCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public string ContadorConcepto
        {
            get => _ContadorConcepto;
            set
            {
                SetProperty(ref _ContadorConcepto, value);
            }
        }
        public bool ImporteConceptoUsuarioModificado
        {
            get => _importeConceptoUsuarioModificado;
            private set
            {
                SetProperty(ref _importeConceptoUsuarioModificado, value);
            }
        }
        public bool ImporteTextoValidados
        {
            get => _importeTextoValidados;
            private set
            {
                SetProperty(ref _importeTextoValidados, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public string ConceptoSeleccionado
        {
            get => _conceptoSeleccionado;
            private set
            {
                SetProperty(ref _conceptoSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public DateTime? FechaPrimeraTransferencia
        {
            get => _fechaPrimeraTransferencia;
            set
            {
                SetProperty(ref _fechaPrimeraTransferencia, value);
                // FechaPrimeraTransferenciaString has no setter, so its change must be raised
                // here.
                RaisePropertyChanged(nameof(FechaPrimeraTransferenciaString));
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string FechaPrimeraTransferenciaString
        {
            // Returns an empty string when there is no date; otherwise it uses the same format as
            // the end date in the periodicity text.
            get => FechaPrimeraTransferencia?.ToString("dd/MMM/yyyy").Replace(".", "").ToUpperInvariant() ?? "";
        }

        public string PeriodicidadSeleccionada
        {
            get => _periodicidadSeleccionada;
            private set
            {
                SetProperty(ref _periodicidadSeleccionada, value);
            }
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(ExecuteContinuarCommand, CanExecuteContinuarCommand);

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // Passes the original order unchanged along with the edited amount and concept.
                // InputParameter.Orden and CuentaOrigenSeleccionada are dereferenced directly,
                // which relies on CanExecuteContinuarCommand having required the origin account.
                var detalleArgs = new TransferenciasPeriodicasEditarDetalleViewModelArgs()
                {
                    Orden = InputParameter.Orden,
                    Importe = ImporteVM,
                    ConceptoUsuario = ConceptoUsuario,
                    NombreCuentaSeleccionada = CuentaOrigenSeleccionada.Nombre,
                    IbanCuentaSeleccionada = InputParameter?.IbanCuentaSeleccionada
                };

                await _navigationService.Navigate<TransferenciasPeriodicasEditarDetalleViewModel, TransferenciasPeriodicasEditarDetalleViewModelArgs>(detalleArgs);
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

        /// <summary>
        /// Every condition must hold. The amount is validated again here through the localization
        /// service, independently of the error text set by ValidarImporte.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return 
                CuentaOrigenSeleccionada != null &&
                CuentaDestinoSeleccionada != null &&
                _localizationService.ValidarImporte(Importe) &&
                string.IsNullOrEmpty(ImporteError) &&
                ImporteVM?.Amount >= 1 &&
                ImporteConceptoUsuarioModificado &&
                ImporteTextoValidados &&
                !string.IsNullOrEmpty(ConceptoUsuario) &&
                !string.IsNullOrEmpty(ConceptoSeleccionado) &&
                FechaPrimeraTransferencia is not null;
        }
    }
}
