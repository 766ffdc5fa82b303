/*
 * Backs the review screen shown before a periodic international transfer is signed. Initialize
 * turns the wizard arguments into formatted display strings. VerDocumentoCommand fetches the fee
 * document's address from the periodic transfers manager and opens it as a PDF. Only a successful
 * open sets ComisionesLeidas, and that flag is what enables ContinuarCommand. ContinuarCommand
 * then copies the same arguments into the signature step's arguments and navigates there.
 */
using TorteZa.Core;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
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
    /// Holds the values gathered by earlier wizard steps. Initialize formats them for display, and
    /// ExecuteContinuarCommand forwards most of them to the signature step.
    /// </summary>
    public class TransferenciasPeriodicasInternacionalCrearDetalleViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaCargo { get; set; }
        public CuentaItemViewModel CuentaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        public ConceptoAhorroDto ConceptoSelector { get; set; }
        public DateTime FechaInicio { get; set; }
        /// <summary>
        /// Initialize checks DuracionIndefinida first, then NumeroRepeticiones, then FechaFin, and
        /// only the first one that applies is shown as the duration.
        /// </summary>
        public DateTime? FechaFin { get; set; }
        public TipoPeriodicidad Periodicidad { get; set; }
        public bool DuracionIndefinida { get; set; }
        public int? NumeroRepeticiones { get; set; }
        public string ConceptoUsuario { get; set; }
        public string TransactionId { get; set; }
        public TipoDuracion Duracion { get; internal set; }
        public string IbanCuentaSeleccionada { get; set; }
    }
    public class TransferenciasPeriodicasInternacionalCrearDetalleViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasInternacionalCrearDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public TransferenciasPeriodicasInternacionalCrearDetalleViewModel()
        {
        }

        /// <summary>
        /// Fills the display strings from InputParameter; any exception is passed to
        /// HandleTalvotixError with true, as opposed to the false used by the commands.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is set inside the try block so that the finally block clears it even when
                // formatting throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // CuentaCargo is read here without a null check, so a missing source account
                // throws and the error goes to the catch block.
                NombreCuentaOrigen = InputParameter.CuentaCargo.Alias;
                CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.CuentaCargo?.NumCuenta);
                // Uses the beneficiary name only when it is not null and otherwise falls back to
                // the alias. An empty name is kept as it is, not replaced.
                NombreBeneficiario = InputParameter?.CuentaDestino?.NombreBeneficiario != null ? InputParameter?.CuentaDestino?.NombreBeneficiario : InputParameter?.CuentaDestino?.Alias;
                CuentaBeneficiario = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.CuentaDestino?.NumCuenta);
                // Each localized text below is used as a format template that receives the
                // corresponding argument value.
                ImporteStr = string.Format(GetLocalizedText("Importe"), InputParameter?.Importe);
                Concepto = string.Format(GetLocalizedText("Concepto"), InputParameter?.ConceptoSelector.Descripcion);
                ConceptoTexto = string.Format(GetLocalizedText("Texto"), InputParameter?.ConceptoUsuario);
                // The abbreviated month may contain dots in some cultures, so the dots are removed
                // and the text is upper-cased. For example, a month shown as "sept." ends up as
                // "SEPT" between the day and year.
                FechaInicio = string.Format(GetLocalizedText("FechaInicio"), InputParameter?.FechaInicio.ToString("dd/MMM/yyyy").Replace(".", "").ToUpperInvariant());
                // Shows the enum member's name through ToString(), not a localized label.
                Periodicidad = string.Format(GetLocalizedText("Periodicidad"), InputParameter?.Periodicidad.ToString());

                // An indefinite duration takes precedence even if a repetition count or end date
                // was also supplied.
                if (InputParameter.DuracionIndefinida)
                {
                    Duracion = string.Format(GetLocalizedText("Duracion"), GetLocalizedText("Indefinida"));
                }
                else if (InputParameter.NumeroRepeticiones != null)
                {
                    // Exactly one repetition uses the singular text, so a value of 1 gives "1"
                    // plus "Repeticion", while 3 gives "3" plus "Repeticiones".
                    if (InputParameter.NumeroRepeticiones.Value == 1)
                        Duracion = string.Format(GetLocalizedText("Duracion"), $"{InputParameter.NumeroRepeticiones.Value} {GetLocalizedText("Repeticion")}");
                    else
                        Duracion = string.Format(GetLocalizedText("Duracion"), $"{InputParameter.NumeroRepeticiones.Value} {GetLocalizedText("Repeticiones")}");
                }
                else if (InputParameter?.FechaFin != null)
                {
                    // Formats the end date in the same day/month/year style as the start date and
                    // puts the localized "Hasta" text in front of it.
                    if (InputParameter.FechaFin != null)
                        Duracion = string.Format(GetLocalizedText("Duracion"), GetLocalizedText("Hasta") + " " + InputParameter.FechaFin.Value.ToString("dd/MMM/yyyy").Replace(".","").ToUpperInvariant());
                }
                // This display name matches the file name that ExecuteVerDocumentoCommand later
                // passes to OpenPdf.
                ComisionesPDF = $"{GetLocalizedText("InformacionComisiones")}.pdf";
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, nombreOperacion: "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #region Properties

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
        private string _NombreBeneficiario;
        public string NombreBeneficiario
        {
            get => _NombreBeneficiario;
            set => SetProperty(ref _NombreBeneficiario, value);
        }
        private string _CuentaBeneficiario;
        public string CuentaBeneficiario
        {
            get => _CuentaBeneficiario;
            set => SetProperty(ref _CuentaBeneficiario, value);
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
        private string _ComisionesPDF;
        public string ComisionesPDF
        {
            get => _ComisionesPDF;
            set => SetProperty(ref _ComisionesPDF, value);
        }
        #endregion
        #region VerDocumentoCommand

        /// <summary>
        /// The command is created lazily on first access and then reused. This keeps
        /// RaiseCanExecuteChanged in the ComisionesLeidas setter acting on the same instance the
        /// view is bound to.
        /// </summary>
        private IMvxAsyncCommand _verDocumentoCommand;
        public IMvxAsyncCommand VerDocumentoCommand
        {
            get
            {
                _verDocumentoCommand = _verDocumentoCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVerDocumentoCommand();
                },
                () =>
                {
                    return CanExecuteVerDocumentoCommand();
                });

                return _verDocumentoCommand;
            }
        }

        /// <summary>
        /// Asks the manager resolved from the IoC container for the fee document URL. If one comes
        /// back, opens it through IDocumentManager under the localized title and then marks the
        /// fees as read.
        /// </summary>
        private async Task ExecuteVerDocumentoCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, and the finally block always clears it.
                IsBusyDocumento = true;

                ObtenerDocumentoComisionesResponse response = await Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>().ObtenerDocumentoComisiones();

                // A null response or an empty URL opens nothing and leaves ComisionesLeidas at its
                // previous value.
                if (!string.IsNullOrEmpty(response?.UrlDocumentoComisiones))
                {
                    await MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.UrlDocumentoComisiones, GetLocalizedText("InformacionComisiones") + ".pdf", GetLocalizedText("InformacionComisiones"));
                    // Set only after OpenPdf has completed. The setter then re-evaluates whether
                    // ContinuarCommand can run.
                    ComisionesLeidas = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure resets the flag to false, so Continuar is disabled again even if an
                // earlier attempt to open the document succeeded.
                ComisionesLeidas = false;
                await HandleTalvotixError(ex, false, nombreOperacion: "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }


        /// <summary>
        /// The document can be opened at any time and any number of times.
        /// </summary>
        private bool CanExecuteVerDocumentoCommand()
        {
            return true;
        }

        #endregion
        #region ContinuarCommand

        /// <summary>
        /// Created lazily like VerDocumentoCommand. Its CanExecute depends on ComisionesLeidas, and
        /// the ComisionesLeidas setter refreshes it.
        /// </summary>
        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteContinuarCommand();
                },
                () =>
                {
                    return CanExecuteContinuarCommand();
                });

                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Copies each wizard value into the signature step's arguments.
                // DuracionIndefinida, FechaInicio and Periodicidad are read without
                // null-conditional access, so a null InputParameter throws here and is handled by
                // the catch block.
                TransferenciasPeriodicasCrearFirmaViewModelArgs args = new TransferenciasPeriodicasCrearFirmaViewModelArgs()
                {
                    ConceptoSelector = InputParameter?.ConceptoSelector,
                    ConceptoUsuario = InputParameter?.ConceptoUsuario,
                    CuentaCargo = InputParameter?.CuentaCargo,
                    CuentaDestino = InputParameter?.CuentaDestino,
                    DuracionIndefinida = InputParameter.DuracionIndefinida,
                    FechaFin = InputParameter?.FechaFin,
                    FechaInicio = InputParameter.FechaInicio,
                    Flat = InputParameter?.Flat,
                    Importe = InputParameter?.Importe,
                    NumeroRepeticiones = InputParameter?.NumeroRepeticiones,
                    Periodicidad = InputParameter.Periodicidad,
                    TransactionId = InputParameter?.TransactionId,
                    IbanCuentaSeleccionada = InputParameter?.IbanCuentaSeleccionada,
                };

                // Navigation errors are reported through HandleTalvotixError, the same handler the
                // document command uses.
                await _navigationService.Navigate<TransferenciasPeriodicasCrearFirmaViewModel, TransferenciasPeriodicasCrearFirmaViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, nombreOperacion: "Client Operation", url: "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Continuing is allowed only once the fee document has been opened successfully.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return ComisionesLeidas;
        }

        private bool _ComisionesLeidas;

        /// <summary>
        /// The setter raises CanExecuteChanged on ContinuarCommand on every assignment, even when
        /// the value does not change. Reading ContinuarCommand here creates the command if it does
        /// not exist yet.
        /// </summary>
        public bool ComisionesLeidas
        {
            get { return _ComisionesLeidas; }
            set
            {
                SetProperty(ref _ComisionesLeidas, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion
    }
}
