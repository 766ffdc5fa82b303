/*
 * Shows the detail of one movement: concept, date, amount, a masked product number and, for
 * account movements not from another bank, any attached documents, which the user can open as PDF.
 * Initialize reads the navigation arguments and calls BuscarDocumentos, which queries documents by
 * account number, operation date and amount and keeps the response in a field. Initialize then
 * maps that stored response into Documentos. Selecting a document fetches its content by reference
 * code and hands it to the document manager. Discreet mode flips a flag shared through App, and
 * its command is enabled only while ModoDiscretoVisible is true.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using Newtonsoft.Json.Linq;
using System.Text.Json;
using System.Web;

namespace TorteZa.Core.ViewModels
{
    public class PfmMasInformacionViewModel : BaseViewModel<PfmMasInformacionViewModelArgs>
    {
        #region Propiedades y variables
        /// <summary>
        /// Holds the last response from BuscarDocumentos; Initialize reads it only when
        /// TieneDocumento is true, which requires a non-null response with at least one document.
        /// </summary>
        private ObtenerDocumentosMovimientoResponse documentosMovimientosCuentaResponse;
        private IList<DocumentoAdjunto> _Documentos;
        public IList<DocumentoAdjunto> Documentos
        {
            get => _Documentos;
            set => SetProperty(ref _Documentos, value);
        }

        private IMvxAsyncCommand<DocumentoAdjunto> _seleccionarDocumentoCommand;

        public IMvxAsyncCommand<DocumentoAdjunto> SeleccionarDocumentoCommand
        {
            get
            {
                // Created on first access and cached; it can always execute.
                return _seleccionarDocumentoCommand ??= new MvxAsyncCommand<DocumentoAdjunto>(async (DocumentoAdjunto documento) => await ExecuteSeleccionarDocumentoCommand(documento),
                                                                                                (DocumentoAdjunto documento) => CanExecuteSeleccionarDocumentoCommand());
            }
        }

        /// <summary>
        /// Managers are resolved from the IoC container on each call. When no account number can be
        /// derived, nothing is fetched and no error is shown. Any failure goes to
        /// HandleTalvotixError, and IsBusy is reset in finally whatever the outcome.
        /// </summary>
        private async Task ExecuteSeleccionarDocumentoCommand(DocumentoAdjunto documento)
        {
            try
            {
                IsBusy = true;
                var ICuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                var requestObtenerDocumentos = new ObtenerDocumentoMovimientoRequest()
                {
                    CodigoReferencia = documento.CodigoReferencia
                };
                // A non-empty IBAN wins over NumeroCuenta, and its first four characters are
                // dropped, e.g. "ES1200001111" becomes "00001111"; an IBAN shorter than four
                // characters throws into the catch.
                var numerocuenta = !string.IsNullOrEmpty(InputParameter?.IbanProductoAsociado) ? InputParameter?.IbanProductoAsociado.Substring(4) : InputParameter?.NumeroCuenta;
                if (!string.IsNullOrEmpty(numerocuenta))
                {
                    var result = await ICuentasManager.ObtenerDocumentoMovimiento(numerocuenta, requestObtenerDocumentos);
                    // The file name is the document name, "_", today's local date as ddMMyyyy and
                    // ".pdf", e.g. "Recibo" becomes "Recibo_" plus that date plus ".pdf".
                    await _documentManager.OpenPdf(result.Documento, result.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", result.NombreDocumento);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, url: $"https://www.talvotix.es/forms/informacion");
            }
            finally { IsBusy = false; }
        }

        private bool CanExecuteSeleccionarDocumentoCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns true only if the response holds at least one document with a non-blank reference
        /// code; any exception yields false, so no document list is shown. The response is stored
        /// even when the result is false.
        /// </summary>
        private async Task<bool> BuscarDocumentos()
        {
            try
            {
                var ICuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
                // Same account number rule as in ExecuteSeleccionarDocumentoCommand: the IBAN
                // without its first four characters, otherwise NumeroCuenta.
                var numerocuenta = !string.IsNullOrEmpty(InputParameter?.IbanProductoAsociado) ? InputParameter?.IbanProductoAsociado.Substring(4) : InputParameter?.NumeroCuenta;
                var fechaOperacion = InputParameter.Movimiento.FechaOperacion;
                var importe = Convert.ToDecimal(InputParameter?.Movimiento?.Importe);
                var result = await ICuentasManager.ObtenerDocumentosMovimiento(numerocuenta, fechaOperacion, importe);
                documentosMovimientosCuentaResponse = result;
                // The comparison with true turns a null response or a null document list into
                // false.
                return documentosMovimientosCuentaResponse?.InfoDocumentos?.Any(document => !string.IsNullOrWhiteSpace(document.CodigoReferencia))==true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
        #region Métodos

        public PfmMasInformacionViewModel()
        {
        }

        /// <summary>
        /// Order matters: BuscarDocumentos must run before the TieneDocumento check further down,
        /// because the mapping reads the response it stored. NumeroProducto first holds the full
        /// IBAN or account number and is masked only afterwards.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
			try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
				// Starts from the app-wide hide-sensitive-data flag, defaulting to false when it
				// is unset.
				OcultarInfoSensible = App.OcultarInfoSensibleGeneral ?? false;
                // Prefers DescriptionComposition when non-empty, otherwise the plain Concepto.
                Concepto = !string.IsNullOrEmpty(InputParameter.Movimiento.DescriptionComposition) ? InputParameter.Movimiento.DescriptionComposition : InputParameter.Movimiento.Concepto;
                // Formatted with the current culture, then dots are removed and the text is
                // uppercased, so an abbreviated month such as "ene." is shown as "ENE".
                Fecha = InputParameter.Movimiento.FechaOperacion.ToString("dd/MMM/yy").Replace(".", "").ToUpper();
                
                Importe = new AmountViewModel(InputParameter.Movimiento.Importe, "€");
                // Fixed masked text for the amount, independent of the real value.
                ImporteDiscreto = "**** €";
                NumeroProducto = !string.IsNullOrEmpty(InputParameter?.IbanProductoAsociado) ? InputParameter?.IbanProductoAsociado : InputParameter?.NumeroCuenta;
                if (!string.IsNullOrEmpty(InputParameter?.NumeroCuenta) || !string.IsNullOrEmpty(InputParameter?.IbanProductoAsociado))
                {
                    PfmMasInformacionViewModelArgs? _inputParameter = InputParameter;
                    // Documents are looked up only for CUENTA products whose movement is not from
                    // another bank; otherwise TieneDocumento stays false.
                    if (_inputParameter?.TipoProducto == TipoProducto.CUENTA && !InputParameter.Movimiento.EsOtroBanco())
                    {
                        TieneDocumento = await BuscarDocumentos();
                    }
                }

                TipoProducto = InputParameter.TipoProducto;
                TipoProductoStr = InputParameter.AliasProductoAsociado;
                if (!string.IsNullOrEmpty(NumeroProducto))
                {
                    NumeroProducto = StringToShortStringOfuscadoConverter.OfuscarNumero(NumeroProducto);
                }
                // For other-bank movements the bank logo comes from the movement, and the
                // movement's alias replaces the argument alias when it is non-empty.
                if (InputParameter.Movimiento.EsOtroBanco())
                {
                    LogoBancoProducto = InputParameter.Movimiento.LogoBancoProducto;
                    TipoProductoStr = !string.IsNullOrEmpty(InputParameter.Movimiento.AliasProducto) ? InputParameter.Movimiento.AliasProducto : TipoProductoStr;
                }
                if (TieneDocumento)
                {

                    this.Documentos = MappinDocumentos(documentosMovimientosCuentaResponse.InfoDocumentos.ToList());
                }
				

				// Set last; the setter also refreshes whether the discreet-mode command can run.
				ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, url: $"https://www.talvotix.es/forms/informacion");
            }
            finally { IsBusy = false; }
        }
        /// <summary>
        /// Copies reference, description and date one to one and keeps entries with a blank
        /// reference; an empty input gives an empty list.
        /// </summary>
        private IList<DocumentoAdjunto> MappinDocumentos(List<InfoDocumento> infoDocumentoDtos)
        {
            List<DocumentoAdjunto> documentos = new List<DocumentoAdjunto>();
            foreach (var infoDocumentoDto in infoDocumentoDtos)
            {
                DocumentoAdjunto entrada = new DocumentoAdjunto
                {
                    CodigoReferencia = infoDocumentoDto.CodigoReferencia,
                    Descripcion = infoDocumentoDto.Descripcion,
                    Fecha = infoDocumentoDto.Fecha
                };
                documentos.Add(entrada);
            }
            return documentos;
        }

        #endregion

        #region Declaraciones
        public string Concepto
        {
            get => concepto;
            set => SetProperty(ref concepto, value);
        }
        private string concepto;

        public string Fecha
        {
            get => fecha;
            set => SetProperty(ref fecha, value);
        }
        private string fecha;

        public AmountViewModel Importe
        {
            get => importe;
            set => SetProperty(ref importe, value);
        }
        private AmountViewModel importe;

        public bool TieneDocumento
        {
            get => tieneDocumento;
            set => SetProperty(ref tieneDocumento, value);
        }
        private bool tieneDocumento;

        public string NumeroProducto
        {
            get => numeroProducto;
            set => SetProperty(ref numeroProducto, value);
        }
        private string numeroProducto;

        public TipoProducto TipoProducto
        {
            get => tipoProducto;
            set => SetProperty(ref tipoProducto, value);
        }
        private TipoProducto tipoProducto;

        public string TipoProductoStr
        {
            get => tipoProductoStr;
            set => SetProperty(ref tipoProductoStr, value);
        }
        private string tipoProductoStr;

        public string LogoBancoProducto
        {
            get => logoBancoProducto;
            set => SetProperty(ref logoBancoProducto, value);
        }
        private string logoBancoProducto;

        private IMvxCommand _activarModoDiscretoCommand;
        private bool _modoDiscretoVisible;
        private string _ImporteDiscreto;
        public IMvxCommand ActivarModoDiscretoCommand
        {
            get
            {
                // Enabled only while ModoDiscretoVisible is true.
                return _activarModoDiscretoCommand ??= new MvxCommand(() => ExecuteActivarModoDiscretoCommand(), () => CanExecuteActivarModoDiscretoCommand());
            }
        }

        /// <summary>
        /// Writes the toggled value back to App.OcultarInfoSensibleGeneral, so other screens that
        /// read that flag pick up the change.
        /// </summary>
        private void ExecuteActivarModoDiscretoCommand()
        {
            OcultarInfoSensible = !OcultarInfoSensible;
            App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
            ActualizarModoDiscreto();
        }
        private bool CanExecuteActivarModoDiscretoCommand()
        {
            return ModoDiscretoVisible;
        }
        private void ActualizarModoDiscreto()
        {

        }
        public bool ModoDiscretoVisible
        {
            get => _modoDiscretoVisible;
            set
            {
                SetProperty(ref _modoDiscretoVisible, value);
                // Raises CanExecuteChanged on every assignment, even when the value is unchanged,
                // and creates the command here if it does not exist yet.
                ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
            }
        }
        public string ImporteDiscreto
        {
            get => _ImporteDiscreto;
            set
            {
                SetProperty(ref _ImporteDiscreto, value);
            }
        }
        #endregion
    }
    /// <summary>
    /// Display model for one attached document; MappinDocumentos builds it and
    /// SeleccionarDocumentoCommand receives it, reading only CodigoReferencia.
    /// </summary>
    public class DocumentoAdjunto
    {
        /// <summary>
        ///  Referencia con la que se identifica el documento de movimiento.
        /// </summary>
        public string CodigoReferencia { get; set; }
        /// <summary>
        /// Descripción asociada al documento de movimiento con el que se identifica el documento de movimiento, este campo va dirigido a entidades y servicios externos.
        /// </summary>
        public string Descripcion { get; set; }
        /// <summary>
        /// Fecha del movimiento.
        /// </summary>
        public DateTime Fecha { get; set; }
    }
}
