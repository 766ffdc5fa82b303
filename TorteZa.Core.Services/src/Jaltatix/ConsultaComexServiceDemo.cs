/*
 * Supplies fixed foreign-trade (comex) operation details for the two query methods of
 * IConsultaComexService, so callers get fully populated opening-request and modification-request
 * responses built from literal values. Each method first builds its whole response object, then
 * awaits the PreExecute inherited from BaseServiceDemo, and then returns that same object through
 * an already-completed task. The methods share no state, and every call builds a fresh object.
 * Between calls, only the dates change, because each one is computed from DateTime.Now at call
 * time.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex;
using TorteZa.Core.Models.Jaltatix;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Holds no fields of its own, so the two methods are independent and can be called in any
    /// order or concurrently without affecting each other's output.
    /// </summary>
    public class ConsultaComexServiceDemo : BaseServiceDemo, IConsultaComexService
    {
        /// <summary>
        /// Returns an opening-request (apertura) detail of import type in state RECIBIDO_IBD. The
        /// Refit AliasAs attribute only tags the parameter with the name "idOperacion" and has no
        /// effect on the values built below.
        /// </summary>
        public async Task<ObtenerDetalleOperacionSolicitudAperturaResponse> ObtenerDetalleOperacionSolicitudApertura([AliasAs("idOperacion")] Guid idOperacion)
        {

            // The relative dates are read from separate DateTime.Now calls at build time. For a
            // call at 10:00 on day D, Fecha is about D 10:00, FechaVencimiento is D+5, FechaLimite
            // is D+20 and FechaLimiteEmbarque is D+30. Because of this, the credit falls due
            // before the general deadline, which in turn comes before the shipment deadline.
            // Nullable fields are set to null explicitly, and DetallePagoMixto,
            // DetallePagoDiferido and PeriodoEmbarque are set to empty strings, so consumers see
            // both kinds of blank value.
            ObtenerDetalleOperacionSolicitudAperturaResponse response = new ObtenerDetalleOperacionSolicitudAperturaResponse
            {
                Estado = EstadosOperacionComex.RECIBIDO_IBD,
                DatosGenerales = new DatosGeneralesComex
                {
                    UsuarioIBD = "12345678",
                    NumeroOperacion = "12313213",
                    Fecha = DateTime.Now,
                    FechaLimite = DateTime.Now.AddDays(20),
                    Tipo = TipoOperacionComex.IMPORTACION,
                    ClienteUsuario = "X01321564"
                },
                DatosOrdenante = new DatosOrdenanteSolicitudAperturaCDI
                {
                    Linea = "15615641651461561136",
                    CuentaAsociadaIban = "ES9715615641651465165136",
                    NumeroInternoOrdenante = "121312316",
                    DniOrdenante = "12345678A",
                    Titular= "TITULAR ORDENANTE DEMO",
                    Direccion= "DIRECCION DEMO",
                    Localidad= "LOCALIDAD DEMO",
                    CodigoPostalOrdenante= 123456,
                    Pais= "ESPAÑA",
                },
                DatosPersonaContacto = new DatosPersonaContactoSolicitudAperturaCDI
                {
                    Nombre = "USUARIODEMO",
                    PrefijoTelefono = null,
                    Telefono = "TELEFONODEMO",
                    Correo = "demo@demo.example"
                },
                DatosBeneficiario = new DatosBeneficiarioSolicitudAperturaCDI
                {
                    NumeroCuenta = "12341234123311231314",
                    NumeroCuentaIBAN = "ES9712341234123311231314",
                    Nombre = "BENEFICIARIO DEMO",
                    Localidad = "LOCALIDAD DEMO",
                    Direccion = "DIRECCION DEMO",
                    Pais = "ESPAÑA",
                },
                DatosBancoBeneficiario = new DatosBancoBeneficiarioSolicitudAperturaCDI
                {
                    BIC = "BICDEMO",
                    Nombre = "NOMBRE BANCO DEMO",
                    Localidad="ZARAGOZA",
                    Direccion = "DIRECCION DEMO",
                    Pais= "ESPAÑA",
                },
                CondicionadoCreditoDocumentario = new DatosCondicionadoCreditoDocumentarioSolicitudAperturaCDI
                {
                    TipoCredito = TipoCreditoSolicitudAperturaCDI.REVOCABLE,
                    Importe = 123.45m,
                    Moneda = "EUR",
                    DatosDetalleImporte = new DatosDetalleImporteSolicitudAperturaCDI
                    {
                        TipoDetalleImporte = TipoDetalleImporteSolicitudAperturaCDI.TOLERANCIA,
                        ToleranciaMin = 0,
                        ToleranciaMax = 1,
                    },
                    OtrosImportesCubiertos = "TODOS",
                    FechaVencimiento = DateTime.Now.AddDays(5),
                    LugarVencimiento = "VALENCIA",
                    DatosPagaderoCajas = new DatosPagaderoCajasSolicitudAperturaCDI
                    {
                        TipoPagadero = TipoPagaderoSolicitudAperturaCDI.CONFIRMADO_V_PRESENTACION_DOCS,
                        CodigoBicAvisador = "CODIGOBICDEMO",
                        NombreAvisador = "NOMBREAVISADOR DEMO",
                        DireccionAvisador = "DIRECCION DEMO",
                        LocalidadAvisador = "LOCALIDAD DEMO",
                        PaisAvisador = "ESPAÑA",
                        PaisOtroBanco= "ESPAÑA",
                    },
                    DatosFormaPago = new DatosFormaPagoSolicitudAperturaCDI
                    {
                        TipoFormaPago = TipoPagoSolicitudAperturaCDI.PAGO_DIFERIDO,
                        DetallePagoMixto = "",
                        DetallePagoDiferido = ""
                    },
                    TipoEmbarquesParciales = TipoEmbarquesParcialesSolicitudAperturaCDI.PERMITIDOS,
                    TipoTransbordos = TipoTransbordosSolicitudAperturaCDI.PERMITIDOS,
                    EmbarqueDesde = "MADRID",
                    Destino = "VALENCIA",
                    FechaLimiteEmbarque = DateTime.Now.AddDays(30),
                    PeriodoEmbarque= "",
                    DatosComisionesGastosFuera = new DatosComisionesGastosFueraSolicitudAperturaCDI
                    {
                        TipoPorCuentaDe=TipoPorCuentaDeSolicitudAperturaCDI.ORDENANTE,
                        PorCuentaDeTexto = "A CUENTA DE ORDENANTE",
                    },
                    DiasPeriodoPresentacion = 9,
                    TipoInstruccionesConfirmacion = TipoInstruccionesConfirmacionSolicitudAperturaCDI.CONFIRMAR,
                },
                MercanciasYDocumentos = new DatosMercanciasDocumentosSolicitudAperturaCDI
                {
                    CodigoIncoterm = "DAS",
                    TextoIncoterm = "Entregada lugar",
                    Localidad = "VALENCIA",
                    Descripcion = "ENTREGADA VALENCIA",
                    DocumentosRequeridos=new DatosDocumentosRequeridosSolicitudAperturaCDI
                    {
                        FacturaComercialFirmada=9,
                        CertificadoGSP=null,
                        PaisCertificadoGSP=null,
                        CertificadoCamaraComercio=null,
                        PolizaOSeguro=null,
                        ListaEmpaque=null,
                        JuegoCompletoConsignado=null,
                        JuegoCompletoNotificado=null,
                        JuegoCompletoFlete=TipoFleteSolicitudAperturaCDI.CONTADO,
                        ConocimientoEmbarqueAereoConsignado=null,
                        ConocimientoEmbarqueAereoFlete=null,
                        ConocimientoEmbarqueAereoNotificado=null,
                        CRMConsignado="Transportista",
                        CRMFlete=TipoFleteSolicitudAperturaCDI.CONTADO
                    },
                    Transbordos = "TODOS",
                    CondicionesAdicionales = null,
                    OtrosDocumentosRequeridos = null,
                },
                DatosFirma = new DatosFirma
                {
                    DatosFirmantes=new System.Collections.Generic.List<Firmante> 
                    {
                        new Firmante
                        {
                            // Sets the signature one minute before now, so it precedes Fecha in
                            // DatosGenerales. The counters below are written by hand: one signed
                            // Firmante gives FirmasAceptadas 1 and FirmasPendientes 0, with both
                            // pending flags false. Nothing derives them from the list, so adding
                            // or unsigning a Firmante means updating all four by hand.
                            FechaFirma=DateTime.Now.AddMinutes(-1),
                            Firmado=true,
                            IdFirmante="IdFirmanteDemo",
                            Ip="203.0.113.88"
                        }
                    },
                    FirmasAceptadas=1,
                    FirmasPendientes=0,
                    IsFirmasPendientes=false,
                    IsFirmaUsuarioPendiente=false
                }
            };
            // Runs only after the response is fully built. If PreExecute throws, the built object
            // is discarded and the exception reaches the caller through the returned task instead
            // of a response.
            await PreExecute();
            // Task.FromResult gives an already-completed task, so this await finishes at once and
            // yields the very same instance built above.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Modification-request counterpart of the method above. It uses the same RECIBIDO_IBD
        /// state and the same DatosGenerales values, except that Tipo is MODIFICACION.
        /// </summary>
        public async Task<ObtenerDetalleOperacionSolicitudModificacionResponse> ObtenerDetalleOperacionSolicitudModificacion([AliasAs("idOperacion")] Guid idOperacion)
        {

            // The sections use the smaller modification types. The beneficiary is a single name
            // string, the ordering party carries the credit reference together with an amount of
            // 33 EUR, and the signature block sits in Firmantes rather than DatosFirma as in the
            // opening response. Code reading both responses must therefore look in different
            // properties for the same signature data.
            ObtenerDetalleOperacionSolicitudModificacionResponse response = new ObtenerDetalleOperacionSolicitudModificacionResponse
            {
                Estado = EstadosOperacionComex.RECIBIDO_IBD,
                DatosGenerales = new DatosGeneralesComex
                {
                    UsuarioIBD = "12345678",
                    NumeroOperacion = "12313213",
                    Fecha = DateTime.Now,
                    FechaLimite = DateTime.Now.AddDays(20),
                    Tipo = TipoOperacionComex.MODIFICACION,
                    ClienteUsuario = "X01321564"
                },
                DatosOrdenante = new DatosOrdenanteSolicitudModificacionCDI
                {
                    Linea = "15615641651461561136",
                    CuentaAsociadaIban = "ES9715615641651465165136",
                    Titular= "TITULAR ORDENANTE DEMO",
                    Direccion= "DIRECCION DEMO",
                    Localidad= "LOCALIDAD DEMO",
                    ReferenciaCredito="15165156161",
                    Importe= 33,
                    Moneda="EUR",
                    Pais= "ESPAÑA",
                },
                NombreBeneficiario = "NOMBRE BENEFICIARIO DEMO",
                PersonaContacto = new DatosPersonaContactoSolicitudModificacionCDI
                {
                    Nombre="NOMBRE DEMO",
                    Telefono="600000000",
                    Correo="demo@demo.example",
                    Modificaciones="DEMO"
                },
                Firmantes = new DatosFirma
                {
                    DatosFirmantes = new System.Collections.Generic.List<Firmante>
                    {
                        new Firmante
                        {
                            // Also set one minute before now. The counters that follow repeat the
                            // one-signed-signer values of the opening response and must likewise
                            // be kept in step with the list by hand.
                            FechaFirma=DateTime.Now.AddMinutes(-1),
                            Firmado=true,
                            IdFirmante="IdFirmanteDemo",
                            Ip="203.0.113.88"
                        }
                    },
                    FirmasAceptadas=1,
                    FirmasPendientes=0,
                    IsFirmasPendientes=false,
                    IsFirmaUsuarioPendiente=false
                }
            };
            // Uses the same ordering as the opening method: build first, then PreExecute, so a
            // failure there discards the object.
            await PreExecute();
            // Hands back the freshly built instance through a completed task. Nothing is cached,
            // so the next call builds new objects with new dates.
            return await Task.FromResult(response);
        }
    }
}
