/*
 * Shows the detail of a fund redemption order, or of its cancellation, in an MvvmCross view model.
 * Initialize copies summary fields from the navigation arguments into bindable properties. It then
 * fetches either the cancellation detail or the sale detail through an IFondosManager taken from
 * the IoC container, builds a DatosOperacion sub-model from the response, records an analytics
 * state and, for a cancellable order, loads the available operations. Signature data is staged in
 * private properties by ObtenerFirmas, which must run before the sub-model is built. The fund id
 * kept during Initialize is passed on when the user picks "Anular Orden".
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel para el detalle de la orden de reembolso de fondo.
    /// </summary>
    public class DetalleOrdenReembolsoFondoViewModel
        : BaseOperativesViewModel<DetalleOrdenReembolsoFondoViewModelArgs>
    {
        /// <summary>
        /// Used only to load the operations menu, and only when the order is cancellable.
        /// </summary>
        private readonly IProductsManager _productManager;

        private string _tipoOperacion;
        /// <summary>
        /// Holds 1900-01-01 until InitializePanelInfoTransaccion sets the real date, so
        /// FechaOperacionStr reads "01/01/1900" before then.
        /// </summary>
        private DateTime _fechaOperacion = new DateTime(1900, 1, 1);
        private bool _anulable;
        private EstadosOperacionFondo? estadoOperacion;
        private PosicionGlobalCuentaFondosPerfiladaDto cuentaFondo;
        private string numOperacion;
        private bool _EsAnulacion;
        private string _DatosFondos;
        private FondosDetalleOperacionParcialViewModel _datosOperacion;
        #region Propiedades
        /// <summary>
        /// Set from the detail response during Initialize and sent as FondoNumber when navigating
        /// to cancel the order; stays null if no detail response came back.
        /// </summary>
        private string _idFondo { get; set; }
        /// <summary>
        /// TipoOperacion.
        /// </summary>
        public string TipoOperacion
        {
            get => _tipoOperacion;
            set => SetProperty(ref _tipoOperacion, value);
        }

        /// <summary>
        /// FechaOperacion.
        /// </summary>
        public DateTime FechaOperacion
        {
            get => _fechaOperacion;
            set
            {
                SetProperty(ref _fechaOperacion, value);
                // FechaOperacionStr has no setter and is derived from this value, so it needs its
                // own notification or bound views keep the old date text.
                RaisePropertyChanged(() => FechaOperacionStr);
            }
        }

        /// <summary>
        /// FechaOperacionStr.
        /// </summary>
        public string FechaOperacionStr
        {
            // Two-digit day and month and a four-digit year, separated by slashes; the invariant
            // culture keeps this layout the same on every device locale.
            get => FechaOperacion.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Anulable.
        /// </summary>
        public bool Anulable
        {
            get => _anulable;
            set => SetProperty(ref _anulable, value);
        }

        /// <summary>
        /// EstadoOperacion.
        /// </summary>
        public EstadosOperacionFondo? EstadoOperacion
        {
            get => estadoOperacion;
            set => SetProperty(ref estadoOperacion, value);
        }
        /// <summary>
        /// CuentaFondo.
        /// </summary>
        public PosicionGlobalCuentaFondosPerfiladaDto CuentaFondo
        {
            get => cuentaFondo;
            set => SetProperty(ref cuentaFondo, value);
        }

        public string NumOperacion
        {
            get => numOperacion;
            set => SetProperty(ref numOperacion, value);
        }
        public bool EsAnulacion
        {
            get => _EsAnulacion;
            set => SetProperty(ref _EsAnulacion, value);
        }
        /// <summary>
        /// Holds the localized heading for the data panel: the "DatosFondos" text for a sale and
        /// the "DatosStr" text for a cancellation.
        /// </summary>
        public string DatosFondos
        {
            get => _DatosFondos;
            set => SetProperty(ref _DatosFondos, value);
        }
        /// <summary>
        /// Replaced with a new instance by whichever builder Initialize calls, so bindings see one
        /// change rather than one change per field.
        /// </summary>
        public FondosDetalleOperacionParcialViewModel DatosOperacion
        {
            get => _datosOperacion;
            set => SetProperty(ref _datosOperacion, value);
        }
        #endregion

        public DetalleOrdenReembolsoFondoViewModel(IProductsManager productManager)
        {
            _productManager = productManager;
        }

        /// <summary>
        /// Only forwards to the base class; the arguments are read later, in Initialize.
        /// </summary>
        public override void Prepare(DetalleOrdenReembolsoFondoViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        /// <summary>
        /// Inicializa el modelo.
        /// </summary>
        /// <returns>Retorna objeto vacío.</returns>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is cleared in finally, so the busy state ends whether the calls succeed
                // or throw. Exceptions go to HandleTalvotixError.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Later steps such as InitializePanelInfoTransaccion and the detail calls read
                // InputParameter without a null check, so missing arguments end in the catch
                // block.
                CuentaFondo = InputParameter?.CuentaFondo;
                NumOperacion = InputParameter?.NumOperacion;

                // Resolved from the MvvmCross container at call time rather than injected through
                // the constructor like the products manager.
                var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                // Must run before the Anulable check further down, because Anulable is copied here
                // from the arguments and not from any service response.
                InitializePanelInfoTransaccion();
                // Reset to the sale defaults first; the cancellation branch below overrides both
                // values.
                EsAnulacion = false;
                DatosFondos = GetLocalizedText("DatosFondos");
                // The action type picks both the service call and the builder for DatosOperacion.
                if (InputParameter?.TipoAccion == TipoAccionFondo.Anulacion)
                {
                    EsAnulacion = true;
                    DatosFondos = GetLocalizedText("DatosStr");
                    var detalleResponseAnulacion = await fondosManager.ObtenerDetalleAnulacionVentaFondos(InputParameter.NumOperacion);
                    // With a null response DatosOperacion is left unset, no analytics state is
                    // sent and _idFondo stays null; the method still goes on to the Anulable
                    // check.
                    if (detalleResponseAnulacion != null)
                    {
                        InitializeDatosOperacionAnulacion(detalleResponseAnulacion);
                        // Sends the screen's analytics state with the fund name and id returned by
                        // the service.
                        RegistrarInicio(detalleResponseAnulacion?.NombreFondo, detalleResponseAnulacion?.IdFondo);
                        _idFondo = detalleResponseAnulacion?.IdFondo;
                    }
                }
                else
                {
                    // Sale detail, fetched by the same operation number as the cancellation
                    // detail.
                    var detalleResponse = await fondosManager.ObtenerDetalleVentaFondo(InputParameter.NumOperacion);
                    if (detalleResponse != null)
                    {
                        InitializeDatosOperacion(detalleResponse);
                        RegistrarInicio(detalleResponse?.NombreFondo, detalleResponse?.IdFondo);
                        _idFondo = detalleResponse?.IdFondo;
                    }
                }
                // Operations are only loaded for orders the arguments mark as cancellable, so the
                // "Anular Orden" entry handled below can only come from this list.
                if (Anulable)
                {
                    var ops = await _productManager.GetOperationsByContextoOperacion(ContextoOperacion.DetalleFondos, false, true);
                    Operations = ops;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the detail fetch or the operations load ends up here; it is
                // awaited before the finally block clears IsBusy.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Inicializacion del apartado de Información Transacción
        /// </summary>
        private void InitializePanelInfoTransaccion()
        {
            // Straight copies from the arguments with no null check on InputParameter.
            TipoOperacion = InputParameter.TipoOperacion;
            FechaOperacion = InputParameter.FechaOperacion;
            Anulable = InputParameter.Anulable;
            EstadoOperacion = InputParameter.EstadoOperacion;
        }
        /// <summary>
        /// Inicializacion del apartado de Datos Operación
        /// </summary>
        /// <param name="detalleResponse">Detalle de la venta de fondos.</param>
        private void InitializeDatosOperacion(GetDetalleVentaFondosResponse detalleResponse)
        {
            // Signatures are gathered first because the object initializer below reads the private
            // signature properties; with no DatosFirma they keep their earlier values, which start
            // as null and false.
            if (detalleResponse?.DatosFirma != null)
            {
                ObtenerFirmas(detalleResponse.DatosFirma);
            }
            DatosOperacion = new FondosDetalleOperacionParcialViewModel
            {
                Titulo = GetLocalizedText("PanelDatosOperacion"),
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(detalleResponse.CuentaOrigen) + " - " + InputParameter.CuentaFondo.Alias,
                FondoInversion = detalleResponse.NombreFondo,
                Comision = new AmountViewModel(Convert.ToDouble(detalleResponse.Comision), detalleResponse.SimboloMoneda),
                RetencionAplicar = new AmountViewModel(Convert.ToDouble(detalleResponse.Retencion), detalleResponse.SimboloMoneda),
                Creador = detalleResponse.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(detalleResponse.Importe), detalleResponse.SimboloMoneda),
                ISIN = detalleResponse.CodigoIsin,
                ComisionAplicar = new AmountViewModel(Convert.ToDouble(detalleResponse.Comision), detalleResponse.SimboloMoneda),
                NumeroParticipacionesVisible = true,
                NumeroParticipaciones = Convert.ToDouble(detalleResponse.NumeroParticipaciones),
                FechaOperacionOrden = detalleResponse.FechaOperacion,
                FechaValorLiquidativo = detalleResponse.FechaOperacionGestora,
                NotaInformativa = GetLocalizedText("NotaValorLiquidativo"),
                TituloFirma = TituloFirma,
                CantidadFirmas = CantidadFirmas,
                Firmantes = Firmantes,
                FirmaVisible = FirmaVisible
            };
        }
        /// <summary>
        /// Inicializacion del apartado de Datos Operación en la anulación
        /// </summary>
        /// <param name="detalleResponseAnulacion">Detalle de la anulación de la venta.</param>
        private void InitializeDatosOperacionAnulacion(GetDetalleAnulacionVentaFondosResponse detalleResponseAnulacion)
        {
            if (detalleResponseAnulacion?.DatosFirma != null)
            {
                ObtenerFirmas(detalleResponseAnulacion.DatosFirma);
            }

            DatosOperacion = new FondosDetalleOperacionParcialViewModel
            {
                Titulo = GetLocalizedText("PanelDatosOperacion"),
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(detalleResponseAnulacion.CuentaOrigen) + " - " + InputParameter.CuentaFondo.Alias,
                FondoInversion = InputParameter?.NombreFondo,
                Comision = new AmountViewModel(Convert.ToDouble(detalleResponseAnulacion.Comision), detalleResponseAnulacion.SimboloMoneda),
                RetencionAplicar = new AmountViewModel(Convert.ToDouble(detalleResponseAnulacion.Retencion), detalleResponseAnulacion.SimboloMoneda),
                Creador = detalleResponseAnulacion.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(detalleResponseAnulacion.Importe), detalleResponseAnulacion.SimboloMoneda),
                ISIN = detalleResponseAnulacion.CodigoIsin,
                ComisionAplicar = new AmountViewModel(Convert.ToDouble(detalleResponseAnulacion.Comision), detalleResponseAnulacion.SimboloMoneda),
                NumeroParticipacionesVisible = true,
                NumeroParticipaciones = Convert.ToDouble(detalleResponseAnulacion.NumeroParticipaciones),
                FechaOperacionOrden = detalleResponseAnulacion.FechaOperacion,
                FechaValorLiquidativo = detalleResponseAnulacion.FechaOperacionGestora,
                NotaInformativa = GetLocalizedText("NotaValorLiquidativo"),
                TituloFirma = TituloFirma,
                CantidadFirmas = CantidadFirmas,
                Firmantes = Firmantes,
                FirmaVisible = FirmaVisible
            };
        }

        /// <summary>
        /// Staging values filled by ObtenerFirmas and read only when a DatosOperacion instance is
        /// built.
        /// </summary>
        private string TituloFirma { get; set; }
        private string CantidadFirmas { get; set; }
        private string Firmantes { get; set; }
        private bool FirmaVisible { get; set; }
        /// <summary>
        /// Método para inicializar datos de la firma
        /// </summary>
        /// <param name="datosFirma">Datos de la firma dto.</param>
        private void ObtenerFirmas(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosFirmaDto datosFirma)
        {
            // The signature block is visible whenever signature data is present in the response.
            FirmaVisible = true;

            if (FirmaVisible)
            {
                // Pending signatures take priority: if any are pending the title reports them,
                // otherwise it reports the accepted ones.
                TituloFirma = datosFirma.IsFirmasPendientes ? GetLocalizedText("FirmasPendientes") : GetLocalizedText("FirmasAceptadas");
                // For example, with FirmasPendientes at 2 and IsFirmasPendientes true this yields
                // "2 firmas"; the suffix is a fixed literal, not localized text.
                CantidadFirmas = datosFirma.IsFirmasPendientes ? $"{datosFirma.FirmasPendientes} firmas" : $"{datosFirma.FirmasAceptadas} firmas";

                // A null or empty signer list leaves Firmantes unchanged.
                if (datosFirma.Firmantes != null && datosFirma.Firmantes.Any())
                {
                    foreach (var firmante in datosFirma.Firmantes.ToList())
                    {
                        // Appends each signer followed by a newline to whatever Firmantes already
                        // holds; starting from null, signers A and B give "A\nB\n", with a
                        // trailing newline.
                        Firmantes = Firmantes + firmante + "\n";
                    }
                }
            }
        }
        /// <summary>
        /// Maneja el clic en un ítem de operación.
        /// </summary>
        /// <param name="item">Ítem seleccionado.</param>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            bool handled = true;
            // Matches the literal title text of the link, so a link whose title differs even
            // slightly falls through to the default case.
            switch (item.Titulo)
            {
                case "Anular Orden":
                    AnularOrdenFondosInversionViewModelArgs anularOrdenViewModelArgs = new AnularOrdenFondosInversionViewModelArgs()
                    {
                        CuentaNumber = InputParameter.NumCuenta,
                        FondoNumber = _idFondo,
                        Flat = new PropiedadesFlat()
                        {
                            ProcessOrigin = "menu operativas"
                        }
                    };
                    // Navigation is started without awaiting, so the click is reported as handled
                    // at once.
                    _navigationService.Navigate<AnularOrdenFondosInversionViewModel, AnularOrdenFondosInversionViewModelArgs>(anularOrdenViewModelArgs);
                    break;
                default:
                    // Any other link is reported back as not handled, leaving it to the caller.
                    handled = false;
                    break;
            }

            return handled;
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // This screen's analytics are sent through RegistrarInicio and TrackState rather than
            // through this data layer.
            return null; 
        }

        /// <summary>
        /// Builds a data layer with fixed subsection, product type and process labels plus the fund
        /// name and code, then sends it through TrackState; Initialize calls it once for each
        /// non-null detail response.
        /// </summary>
        private void RegistrarInicio(string nombreFondo, string idFondo)
        {
            var data = new DataLayerBuilder()
            .WithSubsections("fondos", "detalle orden", "Tipo Reembolso Fondo", "", "", "")
            .WithProductType("fondos")
            .WithProductName(nombreFondo)
            .WithProductCode(idFondo)
            .Build();

            this.TrackState(data);
        }
    }

    /// <summary>
    /// `Modelo de argumentos comunes para la vista de detallle de la orden de suscripción de fondos.
    /// </summary>
    public class DetalleOrdenSuscripcionFondoViewModelArgs
    {
        /// <summary>
        /// Cuenta fondo.
        /// </summary>
        public PosicionGlobalCuentaFondosPerfiladaDto CuentaFondo { get; set; }

        /// <summary>
        /// Numero de operación.
        /// </summary>
        public string NumOperacion { get; set; }

        /// <summary>
        /// Número de la cuenta.
        /// </summary>
        public string NumCuenta { get; set; }

        /// <summary>
        /// FechaOperacion.
        /// </summary>
        public DateTime FechaOperacion { get; set; }

        /// <summary>
        /// TipoOperacion.
        /// </summary>
        public string TipoOperacion { get; set; }

        /// <summary>
        /// Anulable.
        /// </summary>
        public bool Anulable { get; set; }
        /// <summary>
        /// TipoAccionFondo.Anulacion is the value the view model above tests on its own arguments
        /// to choose the cancellation path.
        /// </summary>
        public TipoAccionFondo TipoAccion { get; set; }
        /// <summary>
        /// EstadoOperacion.
        /// </summary>
        public EstadosOperacionFondo? EstadoOperacion { get; set; }
        public string NombreFondo { get; set; }
    }
}
