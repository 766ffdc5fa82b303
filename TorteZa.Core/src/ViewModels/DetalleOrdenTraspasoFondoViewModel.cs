/*
 * Loads and shows the detail of a fund transfer order in one of three cases, chosen from the
 * navigation arguments: an external transfer looked up by GUID, a cancellation, or an ordinary
 * transfer. Initialize picks the case and calls the matching IFondosManager detail method. It then
 * fills the signature fields, the origin and destination panels, the documentation and the
 * analytics state, in that order, because each panel copies the signature values when it is built.
 * The origin fund id kept from the response is later passed to the cancel navigation in
 * HandleOperationItemClicked, whose menu entries are loaded only when the order is cancellable.
 * Any failure during loading goes to HandleTalvotixError, and IsBusy is cleared at the end either
 * way.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Globalization;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using System.Linq;
using TorteZa.Core.Converters;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail screen state for one transfer order, read from DetalleOrdenTraspasoFondoViewModelArgs
    /// and refreshed entirely inside Initialize.
    /// </summary>
    public class DetalleOrdenTraspasoFondoViewModel : BaseOperativesViewModel<DetalleOrdenTraspasoFondoViewModelArgs>
    {
        /// <summary>
        /// Used only to load the operations menu; the funds manager is instead resolved from the
        /// container each time it is needed.
        /// </summary>
        private readonly IProductsManager _productManager;
        public DetalleOrdenTraspasoFondoViewModel(IProductsManager productManager)
        {
            _productManager = productManager;
        }

        #region Propiedades
        /// <summary>
        /// Only forwards to the base; every read of the arguments happens later, in Initialize.
        /// </summary>
        public override void Prepare(DetalleOrdenTraspasoFondoViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy stays true across every awaited call below and is reset in the finally
                // block, whether or not an exception occurs.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                this.CuentaFondo = InputParameter?.CuentaFondo;
                this.NumOperacion = InputParameter?.NumOperacion;

                // Reset before branching so that only the external path leaves it true;
                // InitializeDatosOperacionExterno later copies this value into both panels.
                this.IsTraspasoExterno = false;
                var managerFondos = Mvx.IoCProvider.Resolve<IFondosManager>();
                // Reads InputParameter without a null check, so a missing parameter throws here
                // and is handled by the catch. Anulable must be set here before the operations
                // check at the end, and these fields stay visible even if the detail call below
                // fails.
                InitializePanelInfoTransaccion();
                
                // EsAnulacion and DatosFondos keep these defaults unless the cancellation branch
                // overwrites them.
                this.EsAnulacion = false;
                this.DatosFondos = GetLocalizedText("DatosFondos");
                // The string match on TipoOperacion is tested before TipoAccion, so an order with
                // the external type and a cancellation action takes the external path.
                if (this.InputParameter?.TipoOperacion == "Traspaso Externo")
                {
                    this.IsTraspasoExterno = true;
                    // The external detail is looked up by GUID, so NumOperacion must parse as one.
                    // Otherwise the Guid constructor throws, and the outer catch sends it to
                    // HandleTalvotixError instead of loading the screen.
                    var response = await managerFondos.GetDetalleTraspasoExternoFondo(new Guid(this.InputParameter.NumOperacion));
                    // A null response leaves the panels, documentation, analytics event and
                    // _idFondo unset, and the screen finishes loading with only the transaction
                    // info fields.
                    if (response != null)
                    {
                        // Any positive amount marks a partial transfer, and zero or a negative
                        // amount marks a total one. For example, Importe 250.00 gives Traspaso
                        // Parcial and Importe 0 gives Traspaso Total.
                        this.TipoTraspasoStr = response.Importe > 0M ? "Traspaso Parcial" : "Traspaso Total";
                        this.TienePreContrato = response.TienePreContrato;
                        // Builds the signatures and then both panels. The external panels carry
                        // IsTraspasoExterno, so the assignment to true above must stay before this
                        // call.
                        this.InitializeDatosOperacionExterno(response);
                        // Datos comercializadora
                        this.Gestora = response.Gestora;
                        this.CuentaParticipe = response.IdCuentaFondo;
                        this.Entidad = response.Entidad;
                        this.NifComercializadora = response.NifComercializadora;
                        // externo true selects the external precontract call. A failure in that
                        // fetch is handled inside InitializeDocumentacion and does not stop the
                        // screen.
                        await InitializeDocumentacion(response.IdFondoDestino, response.IdOperacion, response.TienePreContrato, false, true);
                      
                        this.RegistrarInicio(response?.NombreFondoOrigen, response?.IdFondoOrigen);
                        // Stored only when a detail arrived; HandleOperationItemClicked passes it
                        // on as FondoNumber.
                        this._idFondo = response?.IdFondoOrigen;

                    }
                }
                else if (this.InputParameter?.TipoAccion == TipoAccionFondo.Anulacion)
                {
                    this.EsAnulacion = true;
                    // The cancellation view swaps the section heading text set above.
                    this.DatosFondos = GetLocalizedText("DatosStr");
                    var response = await managerFondos.ObtenerDetalleAnulacionTraspaso(this.InputParameter.NumOperacion);

                    if (response != null)
                    {
                        this.TipoTraspasoStr = response.Importe > 0M ? "Traspaso Parcial" : "Traspaso Total";
                        this.TienePreContrato = response.TienePreContrato;
                        this.InitializeDatosOperacionAnulacion(response);
                        // anulacion true means no precontract document is requested even when
                        // TienePreContrato is true, so only the fund's general documents are
                        // listed.
                        await InitializeDocumentacion(response.IdFondoDestino, response.IdOperacion, response.TienePreContrato, true, false);
                        
                        this.RegistrarInicio(response?.NombreFondoOrigen, response?.IdFondoOrigen);
                        this._idFondo = response?.IdFondoOrigen;

                    }
                }
                else
                {
                    // Ordinary transfers pass NumOperacion as a plain string, with no GUID
                    // parsing.
                    var response = await managerFondos.ObtenerDetalleTraspasoFondo(this.InputParameter.NumOperacion);

                    if (response != null)
                    {
                        this.TipoTraspasoStr = response.Importe > 0M ? "Traspaso Parcial" : "Traspaso Total";
                        this.TienePreContrato = response.TienePreContrato;
                        this.InitializeDatosOperacion(response);
                        await InitializeDocumentacion(response.IdFondoDestino, response.IdOperacion, response.TienePreContrato, false, false);
                        
                        this.RegistrarInicio(response?.NombreFondoOrigen, response?.IdFondoOrigen);
                        this._idFondo = response?.IdFondoOrigen;

                    }
                }

                // Anulable comes from the input arguments, not from the loaded detail, so the
                // operations menu is loaded even when the detail response was null.
                if (this.Anulable)
                {
                    var operations = await _productManager.GetOperationsByContextoOperacion(ContextoOperacion.DetalleFondos, false, true);
                    this.Operations = operations;
                }

            }
            catch (Exception ex)
            {
                // Catches the GUID parse, the detail, documents and operations calls, and any null
                // dereference above. It passes true where InitializeDocumentacion passes false for
                // precontract errors.
                await HandleTalvotixError(ex, true, "Client Operation","",-1, @"https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }

        }
        /// <summary>
        /// Backing field for TipoOperacion, copied from the arguments in
        /// InitializePanelInfoTransaccion.
        /// </summary>
        private string _tipoOperacion;
        private bool _anulable;
        /// <summary>
        /// Origin fund id of the loaded order; null until a detail response arrives.
        /// </summary>
        private string _idFondo { get; set; }

        /// <summary>
        /// Handles only the item titled exactly Anular Orden. It opens the cancel screen with the
        /// account number from the arguments and the stored origin fund id, and returns true. Any
        /// other item returns false, which leaves it to the caller.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            if (item.Titulo == "Anular Orden")
            {
                var argsAnular = new AnularOrdenFondosInversionViewModelArgs()
                {
                    CuentaNumber = this.InputParameter.NumCuenta,
                    FondoNumber = this._idFondo,
                    Flat = new PropiedadesFlat()
                    {
                        ProcessOrigin = "menu operativas"
                    }
                };
                // The result of Navigate is not awaited, so true is returned as soon as navigation
                // is requested.
                this._navigationService.Navigate<AnularOrdenFondosInversionViewModel, AnularOrdenFondosInversionViewModelArgs>(argsAnular);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies the transaction info fields straight from the arguments. It runs before any
        /// service call, so these fields are set even when a later call fails.
        /// </summary>
        private void InitializePanelInfoTransaccion()
        {
            this.TipoOperacion = this.InputParameter.TipoOperacion;
            this.FechaOperacion = this.InputParameter.FechaOperacion;
            this.Anulable = this.InputParameter.Anulable;
            this.EstadoOperacion = this.InputParameter.EstadoOperacion;
        }

        /// <summary>
        /// Builds both panels for a cancellation. Signatures are read first because each panel
        /// copies TituloFirma, CantidadFirmas, Firmantes and FirmaVisible when it is constructed.
        /// If DatosFirma is null, these stay at their defaults of false and null. Amounts use the
        /// currency symbol from the response, while the other two builders always use EUR.
        /// </summary>
        private void InitializeDatosOperacionAnulacion(GetDetalleAnulacionTraspasoFondosResponse detalleResponse)
        {
            if (detalleResponse?.DatosFirma != null)
            {
                ObtenerFirmas(detalleResponse.DatosFirma);
            }

            // The origin account is the masked account number, then " - ", then the alias of the
            // fund account from the arguments. The ?. guards only InputParameter, so CuentaFondo
            // must be non-null here.
            this.DatosOperacionOrigen = new FondosDetalleOperacionParcialViewModel()
            {
                Titulo = GetLocalizedText("PanelFondoOrigen"),
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(detalleResponse.CuentaOrigen) + " - " + this.InputParameter?.CuentaFondo.Alias,
                FondoInversion = detalleResponse.NombreFondoOrigen,
                Creador = detalleResponse.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(detalleResponse.Importe), detalleResponse.SimboloMoneda),
                ISIN = detalleResponse.CodigoIsinOrigen,
                ComisionAplicar = new AmountViewModel(Convert.ToDouble(detalleResponse.ComisionOrigen), detalleResponse.SimboloMoneda),
                NumeroParticipacionesVisible = true,
                NumeroParticipaciones = Convert.ToDouble(detalleResponse.NumeroParticipacionesOrigen),
                FechaOperacionOrden = detalleResponse.FechaOperacion,
                FechaValorLiquidativo = detalleResponse.FechaOperacionGestoraOrigen,
                FechaCreacion = detalleResponse.FechaCreacion,
                TituloFirma = this.TituloFirma,
                CantidadFirmas = this.CantidadFirmas,
                Firmantes = this.Firmantes,
                FirmaVisible = this.FirmaVisible
            };

            // The destination account falls back to an empty string when the masked value is null
            // and gets no alias. Only the destination panel carries the two informative notes
            // about the liquidation value.
            this.DatosOperacionDestino = new FondosDetalleOperacionParcialViewModel()
            {
                Titulo = GetLocalizedText("PanelFondoDestino"),
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(detalleResponse.CuentaDestino) ?? "",
                FondoInversion = detalleResponse.NombreFondoDestino,
                Creador = detalleResponse.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(detalleResponse.Importe), detalleResponse.SimboloMoneda),
                ISIN = detalleResponse.CodigoIsinDestino,
                ComisionAplicar = new AmountViewModel(Convert.ToDouble(detalleResponse.ComisionDestino), detalleResponse.SimboloMoneda),
                NumeroParticipacionesVisible = true,
                NumeroParticipaciones = Convert.ToDouble(detalleResponse.NumeroParticipacionesDestino),
                NotaInformativa = GetLocalizedText("InformacionValorLiquidativo"),
                NotaInformativaAdicional = GetLocalizedText("NotaValorLiquidativo"),
                FechaValorLiquidativo = detalleResponse.FechaOperacionGestoraDestino,
                FechaCreacion = detalleResponse.FechaCreacion,
                TituloFirma = this.TituloFirma,
                CantidadFirmas = this.CantidadFirmas,
                Firmantes = this.Firmantes,
                FirmaVisible = this.FirmaVisible
            };
        }

        /// <summary>
        /// Same layout as the cancellation builder, but amounts and commissions are always labelled
        /// EUR and the destination panel gets no creation date.
        /// </summary>
        private void InitializeDatosOperacion(GetDetalleTraspasoFondosResponse detalleResponse)
        {
            if (detalleResponse?.DatosFirma != null)
            {
                ObtenerFirmas(detalleResponse.DatosFirma);
            }
            this.DatosOperacionOrigen = new FondosDetalleOperacionParcialViewModel()
            {
                Titulo = GetLocalizedText("PanelFondoOrigen"),
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(detalleResponse.CuentaOrigen) + " - " + this.InputParameter?.CuentaFondo.Alias,
                FondoInversion = detalleResponse.NombreFondoOrigen,
                Creador = detalleResponse.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(detalleResponse.Importe), "EUR"),
                ISIN = detalleResponse.CodigoIsinOrigen,
                ComisionAplicar = new AmountViewModel(Convert.ToDouble(detalleResponse.ComisionOrigen), "EUR"),
                NumeroParticipacionesVisible = true,
                NumeroParticipaciones = Convert.ToDouble(detalleResponse.NumeroParticipacionesOrigen),
                FechaOperacionOrden = detalleResponse.FechaOperacion,
                FechaValorLiquidativo = detalleResponse.FechaOperacionGestoraOrigen,
                FechaCreacion = detalleResponse.FechaCreacion,
                TituloFirma = this.TituloFirma,
                CantidadFirmas = this.CantidadFirmas,
                Firmantes = this.Firmantes,
                FirmaVisible = this.FirmaVisible
            };

            this.DatosOperacionDestino = new FondosDetalleOperacionParcialViewModel()
            {
                Titulo = GetLocalizedText("PanelFondoDestino"),
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(detalleResponse.CuentaDestino) ?? "",
                FondoInversion = detalleResponse.NombreFondoDestino,
                Creador = detalleResponse.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(detalleResponse.Importe), "EUR"),
                ISIN = detalleResponse.CodigoIsinDestino,
                ComisionAplicar = new AmountViewModel(Convert.ToDouble(detalleResponse.ComisionDestino), "EUR"),
                NumeroParticipacionesVisible = true,
                NumeroParticipaciones = Convert.ToDouble(detalleResponse.NumeroParticipacionesDestino),
                NotaInformativa = GetLocalizedText("InformacionValorLiquidativo"),
                NotaInformativaAdicional = GetLocalizedText("NotaValorLiquidativo"),
                FechaValorLiquidativo = detalleResponse.FechaOperacionGestoraDestino,
                TituloFirma = this.TituloFirma,
                CantidadFirmas = this.CantidadFirmas,
                Firmantes = this.Firmantes,
                FirmaVisible = this.FirmaVisible
            };
        }
        /// <summary>
        /// External transfers show no commission, no participation counts and no destination
        /// account. The order date on the origin panel is the creation date, and both panels
        /// receive IsTraspasoExterno, which is already true here.
        /// </summary>
        private void InitializeDatosOperacionExterno(GetDetalleTraspasoExternoFondosResponse detalleResponseExterno)
        {
            if (detalleResponseExterno?.DatosFirma != null)
            {
                ObtenerFirmas(detalleResponseExterno.DatosFirma);
            }

            this.DatosOperacionOrigen = new FondosDetalleOperacionParcialViewModel()
            {
                Titulo = GetLocalizedText("PanelFondoOrigen"),
                Cuenta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(detalleResponseExterno.CuentaOrigen) + " - " + this.InputParameter?.CuentaFondo.Alias,
                FondoInversion = detalleResponseExterno.NombreFondoOrigen,
                Creador = detalleResponseExterno.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(detalleResponseExterno.Importe), "EUR"),
                ISIN = detalleResponseExterno.CodigoIsinOrigen,
                NumeroParticipacionesVisible = true,
                FechaOperacionOrden = detalleResponseExterno.FechaCreacion,
                IsTraspasoExterno = this.IsTraspasoExterno,
                FechaCreacion = detalleResponseExterno.FechaCreacion,
                TituloFirma = this.TituloFirma,
                CantidadFirmas = this.CantidadFirmas,
                Firmantes = this.Firmantes,
                FirmaVisible = this.FirmaVisible
            };

            this.DatosOperacionDestino = new FondosDetalleOperacionParcialViewModel()
            {
                Titulo = GetLocalizedText("PanelFondoDestino"),
                FondoInversion = detalleResponseExterno.NombreFondoDestino,
                Creador = detalleResponseExterno.Ordenante,
                Importe = new AmountViewModel(Convert.ToDouble(detalleResponseExterno.Importe), "EUR"),
                ISIN = detalleResponseExterno.CodigoIsinDestino,
                NumeroParticipacionesVisible = true,
                IsTraspasoExterno = this.IsTraspasoExterno,
                TituloFirma = this.TituloFirma,
                CantidadFirmas = this.CantidadFirmas,
                Firmantes = this.Firmantes,
                FirmaVisible = this.FirmaVisible
            };
        }

        /// <summary>
        /// Signature summary copied into every panel built after ObtenerFirmas; only that method
        /// assigns these four values.
        /// </summary>
        private string TituloFirma { get; set; }
        private string CantidadFirmas { get; set; }
        private string Firmantes { get; set; }
        private bool FirmaVisible { get; set; }
        /// <summary>
        /// Makes signatures visible whenever a signature DTO exists. The title and count follow the
        /// pending flag: with IsFirmasPendientes true and FirmasPendientes 2, CantidadFirmas
        /// becomes "2 firmas"; otherwise the accepted count is used in the same way.
        /// </summary>
        private void ObtenerFirmas(DatosFirmaDto datosFirma)
        {   


            this.FirmaVisible = true;
            if (this.FirmaVisible)
            {
                TituloFirma = datosFirma.IsFirmasPendientes ? GetLocalizedText("FirmasPendientes") : GetLocalizedText("FirmasAceptadas");
                CantidadFirmas = datosFirma.IsFirmasPendientes ? $"{datosFirma.FirmasPendientes} firmas" : $"{datosFirma.FirmasAceptadas} firmas";
                // A null or empty signer list leaves Firmantes unchanged.
                if(datosFirma.Firmantes!= null && datosFirma.Firmantes.Any()){
                foreach (var firmante in datosFirma.Firmantes.ToList())
                {
                        // Appends to any existing value, and each name ends with a line break.
                        // Starting from null, signers A and B give A, a break, B and a break.
                        Firmantes += firmante + "\n";
                }
                }
            }
            
        }

        /// <summary>
        /// Fetches the destination fund's documents, plus the precontract bytes only when
        /// tienePreContrato is true and anulacion is false. externo chooses between the external
        /// and ordinary precontract calls. A failed precontract fetch is handled here and the
        /// documentation is still built with a null precontract. A failed documents fetch is not
        /// caught here and reaches the catch in Initialize.
        /// </summary>
        private async Task InitializeDocumentacion(string idFondoDestino, Guid idOperacion, bool tienePreContrato, bool anulacion, bool externo)
        {
            var managerFondos = Mvx.IoCProvider.Resolve<IFondosManager>();
            var response = await managerFondos.ObtenerDocumentosCuentaFondo(idFondoDestino);
            byte[] documentoPrecontractual = null;
            if (tienePreContrato)
            {
                try
                {
                    if (!anulacion)
                    {
                        if (externo)
                        {
                            var precontratoExterno = await managerFondos.ObtenerPrecontratoTraspasoExternoFondo(idOperacion);
                            documentoPrecontractual = precontratoExterno?.Documento;
                        }
                        else
                        {
                            var precontrato = await managerFondos.ObtenerPrecontratoTraspasoFondo(idOperacion);
                            documentoPrecontractual = precontrato?.Documento;
                        }
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false, "Client Operation", "", -1, @"https://www.bank.example/forms/informacion");
                }
            }

            // response must be non-null at this point; its Documentos are combined with the
            // precontract bytes, which may be null.
            this.Documentacion = DocumentacionComunFondosViewModel.CreateForTraspasosDetalle(response.Documentos, documentoPrecontractual);
        }


        #endregion

        #region Propiedades de pantalla

        public string TipoOperacion
        {
            get => _tipoOperacion;
            set => SetProperty(ref _tipoOperacion, value);
        }          
        
        /// <summary>
        /// Defaults to 1 January 1900 until the arguments supply a date, so FechaOperacionStr shows
        /// 01/01/1900 before then.
        /// </summary>
        private DateTime _fechaOperacion = new DateTime(1900, 1, 1);
        public DateTime FechaOperacion
        {
            get => _fechaOperacion;
            // Also raises FechaOperacionStr, because that property is computed from this one and
            // has no backing field of its own.
            set  { SetProperty(ref _fechaOperacion, value);  RaisePropertyChanged(() => FechaOperacionStr); }
        }          
        /// <summary>
        /// The invariant culture keeps two-digit day, two-digit month and four-digit year separated
        /// by slashes, whatever the device culture.
        /// </summary>
        public string FechaOperacionStr { get { return FechaOperacion.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture); } } 

        /// <summary>
        /// Decides in Initialize whether the operations menu, and so the cancel entry, is loaded.
        /// </summary>
        public bool Anulable
        {
            get => _anulable;
            set => SetProperty(ref _anulable, value);
        }             
        
        private EstadosOperacionFondo? estadoOperacion;
        public EstadosOperacionFondo? EstadoOperacion
        {
            get => estadoOperacion;
            set => SetProperty(ref estadoOperacion, value);
        }            
        
        private FondosDetalleOperacionParcialViewModel _datosOperacionOrigen;
        public FondosDetalleOperacionParcialViewModel DatosOperacionOrigen
        {
            get => _datosOperacionOrigen;
            set => SetProperty(ref _datosOperacionOrigen, value);
        }            
        
        private FondosDetalleOperacionParcialViewModel _datosOperacionDestino;
        public FondosDetalleOperacionParcialViewModel DatosOperacionDestino
        {
            get => _datosOperacionDestino;
            set => SetProperty(ref _datosOperacionDestino, value);
        }        
        
        private bool _informacionPeriodicaVisible;
        public bool InformacionPeriodicaVisible
        {
            get => _informacionPeriodicaVisible;
            set => SetProperty(ref _informacionPeriodicaVisible, value);
        }          
        
        private string _envioInformeTexto;
        public string EnvioInformeTexto
        {
            get => _envioInformeTexto;
            set => SetProperty(ref _envioInformeTexto, value);
        }          
        
        private string _periodicidadInformeTexto;
        public string PeriodicidadInformeTexto
        {
            get => _periodicidadInformeTexto;
            set => SetProperty(ref _periodicidadInformeTexto, value);
        }         

        private string _formatoInformeTexto;
        public string FormatoInformeTexto
        {
            get => _formatoInformeTexto;
            set => SetProperty(ref _formatoInformeTexto, value);
        }     
        
        private string _envioCuentasAnualesInformeTexto;
        public string EnvioCuentasAnualesInformeTexto
        {
            get => _envioCuentasAnualesInformeTexto;
            set => SetProperty(ref _envioCuentasAnualesInformeTexto, value);
        }          
        
        private string _metodoEnvioTexto;
        public string MetodoEnvioTexto
        {
            get => _metodoEnvioTexto;
            set => SetProperty(ref _metodoEnvioTexto, value);
        }

        /// <summary>
        /// Taken from the arguments at the start of Initialize; its Alias is appended to the origin
        /// account text.
        /// </summary>
        private PosicionGlobalCuentaFondosPerfiladaDto cuentaFondo;
        public PosicionGlobalCuentaFondosPerfiladaDto CuentaFondo
        {
            get => cuentaFondo;
            set => SetProperty(ref cuentaFondo, value);
        }

        private string numOperacion;
        public string NumOperacion
        {
            get => numOperacion;
            set => SetProperty(ref numOperacion, value);
        }

        private bool _EsAnulacion;
        public bool EsAnulacion
        {
            get => _EsAnulacion;
            set => SetProperty(ref _EsAnulacion, value);
        }

        private string _DatosFondos;
        public string DatosFondos
        {
            get => _DatosFondos;
            set => SetProperty(ref _DatosFondos, value);
        }

        private bool _TienePreContrato;
        public bool TienePreContrato
        {
            get => _TienePreContrato;
            set => SetProperty(ref _TienePreContrato, value);
        }

        /// <summary>
        /// The private setter means only InitializeDocumentacion assigns it.
        /// </summary>
        private DocumentacionComunFondosViewModel _documentacion;
        public DocumentacionComunFondosViewModel Documentacion
        {
            get => _documentacion;
            private set => SetProperty(ref _documentacion, value);
        }
        /// <summary>
        /// Reset to false on each Initialize and set to true only on the external path.
        /// </summary>
        private bool isTraspasoExterno;
        public bool IsTraspasoExterno
        {
            get => this.isTraspasoExterno;
            set => SetProperty(ref this.isTraspasoExterno, value);
        }
        private string _Gestora;
        public string Gestora
        {
            get => _Gestora;
            set => SetProperty(ref _Gestora, value);
        }
        private string _CuentaParticipe;
        public string CuentaParticipe
        {
            get => _CuentaParticipe;
            set => SetProperty(ref _CuentaParticipe, value);
        }
        private string _Entidad;
        public string Entidad
        {
            get => _Entidad;
            set => SetProperty(ref _Entidad, value);
        }
        private string _NifComercializadora;
        public string NifComercializadora
        {
            get => _NifComercializadora;
            set => SetProperty(ref _NifComercializadora, value);
        }
        /// <summary>
        /// Set in every branch that receives a detail response, from the sign of Importe.
        /// </summary>
        private string _TipoTraspasoStr;
        public string TipoTraspasoStr
        {
            get => _TipoTraspasoStr;
            set => SetProperty(ref _TipoTraspasoStr, value);
        }
        #endregion
        #region DataLayer Adobe
        /// <summary>
        /// Returns no dictionary; this screen's analytics state is sent by RegistrarInicio instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Sends one state-tracking event per detail load that returned a response. It names the
        /// product by the origin fund's name and id, and the empty strings fill the remaining
        /// subsection slots.
        /// </summary>
        private void RegistrarInicio(string nombreFondoOrigen, string idFondoOrigen)
        {
            this.TrackState(
                new DataLayerBuilder()
                .WithSubsections("fondos", "detalle orden", "Tipo Traspaso Fondo", "", "", "")
                .WithProductType("fondos")
                .WithProductName(nombreFondoOrigen)
                .WithProductCode(idFondoOrigen)
                .Build()
                );
        }
        #endregion
    }
}
