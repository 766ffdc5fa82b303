/*
 * Shows the detail of a fund subscription order, or of its cancellation, after loading it from the
 * funds manager. Initialize copies the navigation arguments into bindable properties and then
 * picks the purchase or the cancellation detail call by TipoAccion. From the response it builds
 * the operation panel, the signature summary and the document list, and records an analytics
 * state. ObtenerFirmas writes the signature data into private properties before the panel is
 * built, because the panel copies them. When the order is cancellable, the operation menu is
 * loaded, and its "Anular Orden" entry opens the cancellation screen with the stored fund id.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// View model bound to DetalleOrdenSuscripcionFondoViewModelArgs; its state is filled once in
    /// Initialize and then read by the bound view.
    /// </summary>
    public class DetalleOrdenSuscripcionFondoViewModel : BaseOperativesViewModel<DetalleOrdenSuscripcionFondoViewModelArgs>
    {
        #region private fields
        private readonly IDocumentManager _documentManager;
        private readonly IProductsManager _productManager;
        private readonly IFileService _fileService;

        #endregion
        public DetalleOrdenSuscripcionFondoViewModel(IDocumentManager documentManager,
            IProductsManager productManager, IFileService fileService)
        {
            _documentManager = documentManager;
            _productManager = productManager;
            _fileService = fileService;
        }

        public override void Prepare(DetalleOrdenSuscripcionFondoViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        /// <summary>
        /// Any exception from the fund calls is reported through HandleTalvotixError, and the
        /// properties already set stay as they are; the finally block clears IsBusy in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                CuentaFondo = InputParameter?.CuentaFondo;
                NumOperacion = InputParameter?.NumOperacion;

                // The funds manager is resolved from the container here, not received through the
                // constructor.
                var managerFondos = Mvx.IoCProvider.Resolve<IFondosManager>();


                // This must run before the Anulable check further down, because it is what copies
                // Anulable from the arguments.
                InitializePanelInfoTransaccion();

                // These are the defaults for a purchase; the cancellation branch overrides both
                // the flag and the section label.
                EsAnulacion = false;
                DatosFondos = GetLocalizedText("DatosFondos");

                // Any TipoAccion other than Anulacion takes the purchase branch.
                if (InputParameter?.TipoAccion == TipoAccionFondo.Anulacion)
                {
                    EsAnulacion = true;
                    DatosFondos = GetLocalizedText("DatosStr");

                    // Obtener detalle de orden cancelada
                    var detalleAnulacionResponse = await managerFondos.ObtenerDetalleAnulacionCompraFondos(InputParameter.NumOperacion);

                    // A null response leaves the panel, the documents and the stored fund id
                    // unset, and no error is shown.
                    if (detalleAnulacionResponse != null)
                    {
                        // TienePreContrato is exposed for binding, and the same value is passed on
                        // so InitializeDocumentacion can decide about the precontract.
                        TienePreContrato = detalleAnulacionResponse.TienePreContrato;

                        // Datos de la operación
                        InitializeDatosOperacionAnulacion(detalleAnulacionResponse);
                        // Inicializar los datos de documentación

                        await InitializeDocumentacion(detalleAnulacionResponse.IdFondo, detalleAnulacionResponse.IdOperacion, detalleAnulacionResponse.TienePreContrato, true);

                        // Analytics are tracked only after the detail has loaded, with the fund
                        // name and id from the response.
                        RegistrarDetalle(detalleAnulacionResponse?.NombreFondo, detalleAnulacionResponse?.IdFondo);
                        // HandleOperationItemClicked later passes this id as FondoNumber.
                        _idFondo = detalleAnulacionResponse?.IdFondo;
                    }
                }
                else
                {
                    var detalleResponse = await managerFondos.ObtenerDetalleCompraFondos(InputParameter.NumOperacion);

                    // The purchase path behaves like the cancellation one: a null response skips
                    // the panel, the documents and the tracking.
                    if (detalleResponse != null)
                    {
                        TienePreContrato = detalleResponse.TienePreContrato;

                        // Datos de la operación
                        InitializeDatosOperacion(detalleResponse);

                        // Inicializar los datos de documentación
                        await InitializeDocumentacion(detalleResponse.IdFondo, detalleResponse.IdOperacion, detalleResponse.TienePreContrato, false);

                        RegistrarDetalle(detalleResponse?.NombreFondo, detalleResponse?.IdFondo);
                        _idFondo = detalleResponse?.IdFondo;
                    }
                }

                // Anulable comes from the navigation arguments, not from the detail response; only
                // cancellable orders get the operation menu whose items reach
                // HandleOperationItemClicked.
                if (Anulable)
                {
                    Operations = await _productManager.GetOperationsByContextoOperacion(ContextoOperacion.DetalleFondos, false);
                }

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

        // Propiedad privada para almacenar el id fondo seleccionado
        // En caso de que se quiera anular la operación en curso
        private string _idFondo { get; set; }

        /// <summary>
        /// The menu entry is matched by its literal title, so changing that text stops the
        /// navigation; returning false means the item was not handled here.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            if (item.Titulo == "Anular Orden")
            {
                // The account number comes from the arguments and the fund id from the last loaded
                // detail; the fund id is null if no detail was loaded.
                var bundle = new AnularOrdenFondosInversionViewModelArgs()
                {
                    CuentaNumber = InputParameter.NumCuenta,
                    FondoNumber = _idFondo,
                    Flat = new PropiedadesFlat() { ProcessOrigin = "menu operativas" },
                };

                _navigationService.Navigate<AnularOrdenFondosInversionViewModel, AnularOrdenFondosInversionViewModelArgs>(bundle);

                return true;
            }

            return false;
        }

        #region Methods

        /// <summary>
        /// Copies the list-level data of the order from the arguments, independently of the detail
        /// call.
        /// </summary>
        private void InitializePanelInfoTransaccion()
        {
            TipoOperacion = InputParameter.TipoOperacion;
            FechaOperacion = InputParameter.FechaOperacion;
            Anulable = InputParameter.Anulable;
            EstadoOperacion = InputParameter.EstadoOperacion;
        }

        /// <summary>
        /// ObtenerFirmas runs first because the initializer below copies TituloFirma,
        /// CantidadFirmas, Firmantes and FirmaVisible; without signature data these keep their
        /// previous values. Cuenta joins the masked source account to the alias of the fund
        /// account, so CuentaFondo must be present in the arguments. Amounts are converted to
        /// double and always tagged EUR, and both the net asset value date and the manager date
        /// take FechaOperacionGestora.
        /// </summary>
        private void InitializeDatosOperacion(GetDetalleCompraFondosResponse _detalleResponse)
        {
            if (_detalleResponse?.DatosFirma != null)
            {
                ObtenerFirmas(_detalleResponse.DatosFirma);
            }

            DatosOperacion = new FondosDetalleOperacionParcialViewModel()
            {
                Titulo = GetLocalizedText("PanelDatosOperacion"),
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleResponse.CuentaOrigen)
                    + " - " + InputParameter.CuentaFondo.Alias,
                FondoInversion = _detalleResponse.NombreFondo,
                Creador = _detalleResponse.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(_detalleResponse.Importe), "EUR"),
                ISIN = _detalleResponse.CodigoIsin,
                ComisionAplicar = new AmountViewModel(Convert.ToDouble(_detalleResponse.Comision), "EUR"),
                NumeroParticipacionesVisible = true,
                NumeroParticipaciones = Convert.ToDouble(_detalleResponse.NumeroParticipaciones),
                FechaOperacionOrden = _detalleResponse.FechaOperacion,
                FechaValorLiquidativo = _detalleResponse.FechaOperacionGestora,
                NotaInformativa = GetLocalizedText("NotaValorLiquidativo"),
                FechaCreacion = _detalleResponse.FechaCreacion,
                FechaGestora = _detalleResponse.FechaOperacionGestora,
                TituloFirma = TituloFirma,
                CantidadFirmas = CantidadFirmas,
                Firmantes = Firmantes,
                FirmaVisible = FirmaVisible
            };
        }

        /// <summary>
        /// Same mapping as InitializeDatosOperacion, but it reads the cancellation response type.
        /// </summary>
        private void InitializeDatosOperacionAnulacion(GetDetalleAnulacionCompraFondosResponse _detalleResponseAnulacion)
        {
            if (_detalleResponseAnulacion?.DatosFirma != null)
            {
                ObtenerFirmas(_detalleResponseAnulacion.DatosFirma);
            }

            DatosOperacion = new FondosDetalleOperacionParcialViewModel()
            {
                Titulo = GetLocalizedText("PanelDatosOperacion"),
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleResponseAnulacion.CuentaOrigen)
                    + " - " + InputParameter.CuentaFondo.Alias,
                FondoInversion = _detalleResponseAnulacion.NombreFondo,
                Creador = _detalleResponseAnulacion.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(_detalleResponseAnulacion.Importe), "EUR"),
                ISIN = _detalleResponseAnulacion.CodigoIsin,
                ComisionAplicar = new AmountViewModel(Convert.ToDouble(_detalleResponseAnulacion.Comision), "EUR"),
                NumeroParticipacionesVisible = true,
                NumeroParticipaciones = Convert.ToDouble(_detalleResponseAnulacion.NumeroParticipaciones),
                FechaOperacionOrden = _detalleResponseAnulacion.FechaOperacion,
                FechaValorLiquidativo = _detalleResponseAnulacion.FechaOperacionGestora,
                NotaInformativa = GetLocalizedText("NotaValorLiquidativo"),
                FechaCreacion = _detalleResponseAnulacion.FechaCreacion,
                FechaGestora = _detalleResponseAnulacion.FechaOperacionGestora,
                TituloFirma = TituloFirma,
                CantidadFirmas = CantidadFirmas,
                Firmantes = Firmantes,
                FirmaVisible = FirmaVisible
            };
        }

        /// <summary>
        /// Scratch values that ObtenerFirmas fills and the two panel builders copy into
        /// DatosOperacion.
        /// </summary>
        private string TituloFirma { get; set; }
        private string CantidadFirmas { get; set; }
        private string Firmantes { get; set; }
        private bool FirmaVisible { get; set; }
        /// <summary>
        /// Sets FirmaVisible to true whenever signature data exists. The title and the count use
        /// the pending signatures when IsFirmasPendientes is true and the accepted ones otherwise,
        /// so 3 pending gives "3 firmas" under the pending title. Each signer is appended followed
        /// by a newline, so signers A and B add "A\nB\n" to the existing Firmantes text.
        /// </summary>
        private void ObtenerFirmas(DatosFirmaDto datosFirma)
        {
            FirmaVisible = true;
            if (FirmaVisible)
            {
                TituloFirma = datosFirma.IsFirmasPendientes == true ? GetLocalizedText("FirmasPendientes") : GetLocalizedText("FirmasAceptadas");

                CantidadFirmas = datosFirma.IsFirmasPendientes == true ?
                    $"{datosFirma.FirmasPendientes} firmas" : $"{datosFirma.FirmasAceptadas} firmas";

                if (datosFirma.Firmantes != null && datosFirma.Firmantes.Any())
                {
                    var firmantes = datosFirma.Firmantes.ToList();

                    foreach (var firmante in firmantes)
                    {
                        Firmantes += firmante + "\n";
                    }
                }
            }
        }

        /// <summary>
        /// Loads the fund's document list, and for a purchase with a precontract also the
        /// precontract bytes, then builds Documentacion from both.
        /// </summary>
        private async Task InitializeDocumentacion(string idFondo, Guid idOperacion, bool tienePreContrato, bool anulacion)
        {
            var managerFondos = Mvx.IoCProvider.Resolve<IFondosManager>();

            // A failure here is not caught locally; it propagates to the handler in Initialize and
            // leaves Documentacion unset.
            var response = await managerFondos.ObtenerDocumentosCuentaFondo(idFondo);
            byte[] documento = null;
            // PreContrato
            if (tienePreContrato && !anulacion)
            {
                try
                {
                    var preContratoResponse = await managerFondos.ObtenerPrecontratoCompraFondo(idOperacion);
                    documento = preContratoResponse?.Documento;
                }
                catch (Exception ex)
                {
                    // A precontract failure is reported without stopping the screen; documento
                    // stays null and the document list is still built.
                    await HandleTalvotixError(ex, false);
                }
            }
            Documentacion = DocumentacionComunFondosViewModel.CreateForDetalleVentas(response.Documentos, documento);
        }
        #endregion

        #region Commands

        IMvxAsyncCommand<FondosDocumentos> descargarDocumentoCommand;
        /// <summary>
        /// The command is created on first access and reused afterwards.
        /// </summary>
        public IMvxAsyncCommand<FondosDocumentos> DescargarDocumentoCommand =>
            descargarDocumentoCommand ??= new MvxAsyncCommand<FondosDocumentos>(async (documento) =>
            await ExecuteDescargarDocumentoCommand(documento));

        /// <summary>
        /// Opens the chosen document's URL as a PDF under a local file name and keeps the original
        /// name as the display title.
        /// </summary>
        private async Task ExecuteDescargarDocumentoCommand(FondosDocumentos documento)
        {
            var docManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

            try
            {
                IsBusy = true;

                string nombre = documento.Nombre;
                // The extension check ignores case, so "Folleto.pdf" is kept as it is and
                // "Folleto" becomes "Folleto.pdf".
                if (!nombre.ToUpper().EndsWith(".PDF"))
                {
                    nombre += ".pdf";
                }

                // The local file name is prefixed with the current date formatted as ddMMyyyy plus
                // an underscore.
                await docManager.OpenPdf(documento.Url, DateTime.Now.ToString("ddMMyyyy") + "_" + nombre, documento.Nombre);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion
        #region Properties

        public string TipoOperacion
        {
            get => _tipoOperacion;
            set => SetProperty(ref _tipoOperacion, value);
        }
        private string _tipoOperacion;

        /// <summary>
        /// FechaOperacionStr is computed from this value, so its change notification is raised here
        /// by hand.
        /// </summary>
        public DateTime FechaOperacion
        {
            get => _fechaOperacion;
            set
            {
                SetProperty(ref _fechaOperacion, value);
                RaisePropertyChanged(nameof(FechaOperacionStr));
            }
        }

        public string FechaOperacionStr => FechaOperacion.ToString("dd/MM/yyyy");

        /// <summary>
        /// Holds a fixed early date until InitializePanelInfoTransaccion copies the real one.
        /// </summary>
        private DateTime _fechaOperacion = new DateTime(1900, 01, 01);
        public bool EsAnulacion
        {
            get => _EsAnulacion;
            set => SetProperty(ref _EsAnulacion, value);
        }
        private bool _EsAnulacion;

        public string DatosFondos
        {
            get => _DatosFondos;
            set => SetProperty(ref _DatosFondos, value);
        }
        private string _DatosFondos;

        public bool TienePreContrato
        {
            get => _TienePreContrato;
            set => SetProperty(ref _TienePreContrato, value);
        }
        private bool _TienePreContrato;

        public bool Anulable
        {
            get => _anulable;
            set => SetProperty(ref _anulable, value);
        }
        private bool _anulable;

        public EstadosOperacionFondo? EstadoOperacion
        {
            get => estadoOperacion;
            set => SetProperty(ref estadoOperacion, value);
        }
        private EstadosOperacionFondo? estadoOperacion;

        public FondosDetalleOperacionParcialViewModel DatosOperacion
        {
            get => _datosOperacion;
            set => SetProperty(ref _datosOperacion, value);
        }
        private FondosDetalleOperacionParcialViewModel _datosOperacion;

        public bool InformacionPeriodicaVisible
        {
            get => _informacionPeriodicaVisible;
            set => SetProperty(ref _informacionPeriodicaVisible, value);
        }
        private bool _informacionPeriodicaVisible;

        public string EnvioInformeTexto
        {
            get => _envioInformeTexto;
            set => SetProperty(ref _envioInformeTexto, value);
        }
        private string _envioInformeTexto;
        public string PeriodicidadInformeTexto
        {
            get => _periodicidadInformeTexto;
            set => SetProperty(ref _periodicidadInformeTexto, value);
        }
        private string _periodicidadInformeTexto;

        public string FormatoInformeTexto
        {
            get => _formatoInformeTexto;
            set => SetProperty(ref _formatoInformeTexto, value);
        }
        private string _formatoInformeTexto;

        public string EnvioCuentasAnualesInformeTexto
        {
            get => _envioCuentasAnualesInformeTexto;
            set => SetProperty(ref _envioCuentasAnualesInformeTexto, value);
        }
        private string _envioCuentasAnualesInformeTexto;

        public string MetodoEnvioTexto
        {
            get => _metodoEnvioTexto;
            set => SetProperty(ref _metodoEnvioTexto, value);
        }
        private string _metodoEnvioTexto;

        /// <summary>
        /// Only InitializeDocumentacion sets this, through the private setter.
        /// </summary>
        public DocumentacionComunFondosViewModel Documentacion
        {
            get => _documentacion;
            private set => SetProperty(ref _documentacion, value);
        }
        private DocumentacionComunFondosViewModel _documentacion;

        public PosicionGlobalCuentaFondosPerfiladaDto CuentaFondo
        {
            get => cuentaFondo;
            set => SetProperty(ref cuentaFondo, value);
        }
        private PosicionGlobalCuentaFondosPerfiladaDto cuentaFondo;

        public string NumOperacion
        {
            get => numOperacion;
            set => SetProperty(ref numOperacion, value);
        }
        private string numOperacion;

        #endregion

        /// <summary>
        /// Returns no data layer; this screen reports analytics through RegistrarDetalle instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Builds the analytics data layer for the order detail, using the fund name and id as
        /// product name and code, and sends it with TrackState.
        /// </summary>
        private void RegistrarDetalle(string nombreFondo, string idFondo)
        {
            var data = new AdobeAnalyticsService.DataLayerBuilder()
                        .WithSubsections("fondos", "detalle orden", "Tipo Suscripcion Fondo", "", "", "")
                        .WithProductType("fondos")
                        .WithProductName(nombreFondo)
                        .WithProductCode(idFondo)
                        .Build();

            TrackState(data);
        }
    }
}
