/*
 * Returns fixed life-insurance answers through ISegurosVidaService. Each method fills a response
 * object from literals, from the shared demo file decoded out of DemoConstants.FicheroDemoBase64,
 * or from fresh Guid and clock values, then awaits the inherited PreExecute and hands that object
 * back. The class keeps no fields, so nothing links one call to the next: the operation id
 * returned by SimularContratacion or IniciarFirmaContratacion is not checked by the signing or
 * document methods, and the calls may come in any order. Requests, ids and policy numbers passed
 * in are never read, and nothing in this class looks at the Refit [Body] and [AliasAs] markers on
 * the parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Canned life-insurance answers for the quote, enrolment, e-signature, document and detail
    /// steps; requests and ids passed in are ignored, and every method awaits PreExecute before
    /// returning.
    /// </summary>
    public class SegurosVidaServiceDemo : BaseServiceDemo, ISegurosVidaService
    {
        /// <summary>
        /// Nothing here depends on input, so every call returns the same content except the birth
        /// date. That date is recomputed from the local clock, giving a person who turns 20 on the
        /// day of the call; if called on 29 February, AddYears lands on 28 February. The {0}
        /// markers in HtmlCoberturasDescripcion are left as they are, because this method does not
        /// format them.
        /// </summary>
        public async Task<GetDatosMaestrosResponse> GetDatosMaestros()
        {
            // Master data for the enrolment screens: person, privacy text, insured-sum limits,
            // payment frequencies and cover texts.
            var response = new GetDatosMaestrosResponse
            {
                DatosPersona = new DatosPersona
                {
                    Nombre = "Nombre",
                    Apellidos = "apellido1 apellido2",
                    FechaNacimiento = DateTime.Now.AddYears(-20),
                    Nif = "12345678z",
                },
                TextoTratamientoDatosPublicidad = "Talvotix Mediación tratará sus datos, en nombre y por cuenta de la Compañía Aseguradora con la que ha celebrado un Contrato de Agencia, para realizar todos los trámites y gestiones relacionados con la mediación de esta póliza.\r\nLa Compañía Aseguradora es la entidad responsable de sus datos, teniendo la Mediadora la consideración de su encargada del tratamiento.\r\nTalvotix como red de distribución de la Mediadora comunicará a la Mediadora y a la Compañía Aseguradora sus datos personales que sean necesarios para realizar todos los trámites (previos, simultáneos y posteriores) relativos a la contratación del seguro referenciado.\r\nLos datos personales que se faciliten a la Aseguradora, a través de la Mediadora, necesarios para poder suscribir, en su caso, la correspondiente póliza de seguro, serán utilizados para la gestión de la relación contractual.\r\nLa base legal que permite el tratamiento de los Datos Personales proporcionados, para la finalidad señalada en el apartado anterior, es el cumplimiento del contrato y se conservarán, por la Mediadora, como encargada del tratamiento, durante el periodo de vigencia de la relación contractual del cliente y el plazo de prescripción de las acciones legales derivadas del contrato, finalizados los cuales, la mediadora no conservará ningún Dato Personal.",
                LimitesSumaAsegurado = new LimitesSumaAsegurado
                {
                    LimiteInferiorSumaAsegurado = 20000,
                    LimiteSuperiorSumaAsegurado = 50000
                },
                FormasPago = new List<FormaPagoSeguroVida>
                {
                    FormaPagoSeguroVida.Trimestral,
                    FormaPagoSeguroVida.Semestral,
                    FormaPagoSeguroVida.Anual
                },
                TextosWelcome = new TextosWelcome
                {
                    TextPrevioCoberturas = "El Seguro Renrara Personal te ofrece:",
                    HtmlTextCoberturas = "<ul><li>&nbsp;&nbsp;Protección personal, frente a una Incapacidad Permanente Absoluta y Cáncer Femenino o Masculino.</li><li>&nbsp;&nbsp;Protección de tu familia en caso de que fallezcas, mediante la designación de beneficiarios.</li><li>&nbsp;&nbsp;Los capitales asegurados para cada una de las coberturas serán de 20.000 €.</li></ul>"
                },
                TextosCoberturas = new TextosCoberturas
                {
                    Coberturas = new List<string> {"Fallecimiento", "Invalidez absoluta permanente", "Cáncer femenino o masculino:\nCapital Adicional"},

                    HtmlCoberturasDescripcion = "<font color='#0b7ad0'><b>Fallecimiento:</b></font><ul><li>&nbsp;&nbsp;Fallecimiento del asegurado por cualquier causa.</li></ul><font color='#0b7ad0'><b>Invalidez absoluta permanente:</b></font><ul><li>&nbsp;&nbsp;Incapacita al asegurado para cualquier tipo de relación laboral (todas las profesiones).</li></ul><font color='#0b7ad0'><b>Cáncer femenino o masculino:</b></font><ul><li>&nbsp;&nbsp;El cáncer femenino es aquel tumor maligno de cérvix uterino, útero, ovarios, trompas de Falopio, vulva, mamas y en coriocarcinoma de la placenta.</li><li>&nbsp;&nbsp;El cáncer masculino es aquel tumor maligno de próstata, testículo o pene.</li><li>&nbsp;&nbsp;Existen dos tipologías de prestación sobre la cobertura de cáncer femenino o masculino:</li></ul><p><b>&nbsp;&nbsp;&nbsp;- Cáncer in situ:</b> Carcinoma localizado en el propio órgano que no se ha extendido. El importe de la prestación es de 5.000 €.</p><p><b>&nbsp;&nbsp;&nbsp;- Cáncer invasivo:</b> Carcinoma extendido. El capital asegurado es la diferencia entre {0} € y la prestación de Cáncer in situ, si se hubiera abonado. En caso contrario, la prestación es de {0} €.</p><p>Ambas tipologías de prestación sólo se podrán utilizar por parte del asegurado una vez y, una vez abonada la prestación de la tipología de cáncer invasivo, la cobertura de cáncer masculino o femenino quedará anulada y el seguro quedaría en vigor para el resto de las coberturas.</p><p><b>En caso de fallecimiento o Invalidez Absoluta Permanente del asegurado, la póliza se anula de forma automática.</b></p><p><b>En la <u>Información Precontrato</u> se detallan las definiciones y exclusiones de todas las coberturas. Por favor, revisa los documentos con atención.</b></p>"
                }
            };

            // Awaiting PreExecute after the large object is built means the object is discarded
            // whenever PreExecute throws.
            await PreExecute();
            // Task.FromResult gives an already completed task, so this await carries on at once
            // and yields the same response object; the result matches a plain return of response.
            return await Task.FromResult(response);
        }

        //Cotización
        public async Task<SimularTarifaResponse> SimularTarifa([Body] SimularTarifaRequest request)
        {
            // Fixed CaseId, so every quote in the demo refers to the same case whatever the
            // request holds.
            SimularTarifaResponse response = new SimularTarifaResponse
            {
                CaseId = "E6207DA12FD64681AB6E240073B0AE83",
                Tarifa = new Tarifa()
                {
                    PrimaAnual = 200,
                    ImportePrima = 100,
                    Coberturas = new List<Cobertura>
                    {
                        new Cobertura{Descripcion = "FALLECIMIENTO POR CUALQUIER CAUSA", Capital = 150M},
                        new Cobertura{Descripcion = "INVALIDEZ ABSOLUTA Y PERMANENTE", Capital = 150M},
                    },
                },
                PrecisaCumplimentarCuestionario = false,
                UrlCuestionario = string.Empty
                
            };

            // The premium and cover figures are literals, not worked out from each other or from
            // the request. A caller that branches on PrecisaCumplimentarCuestionario is sent past
            // the questionnaire step, and UrlCuestionario is empty to match.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Always reports the questionnaire as not answered, whatever CaseId is passed.
        /// </summary>
        public async Task<ComprobarEstadoFormularioResponse> CheckFormularioGuardado(string CaseId)
        {
            // This pending state is fixed and independent of SimularTarifa, which reports that no
            // questionnaire is needed. Neither method reads the other's output, so a caller that
            // checks both gets answers that do not agree with each other.
            var response = new ComprobarEstadoFormularioResponse
            {
                
                EstadoFormulario = EstadoCuestionario.PendienteCumplimentar,
            };

            await PreExecute();
            // Like every method in the class, the response reaches the caller only after
            // PreExecute has finished.
            return await Task.FromResult(response);
        }
        //Contratación
        public async Task<SimularContratacionResponse> SimularContratacion([Body] SimularContratacionRequest request)
        {
            // A new Guid on every call, so two simulations never share an operation id, and that
            // id is not linked to later steps.
            var response = new SimularContratacionResponse
            {
                IdOperacion = Guid.NewGuid()
            };

            // Only IdOperacion is set. Any other member of the response keeps whatever its type
            // gives it by default.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The id comes back as a string, while FirmarDocumentosPrecontractuales and the document
        /// getters take a Guid. A caller that feeds it forward must parse it; Guid.ToString() gives
        /// the 36-character hyphenated form, which Guid.Parse accepts. Error false with an empty
        /// Mensaje steers the caller onto its success path.
        /// </summary>
        public async Task<IniciarContratacionResponse> IniciarFirmaContratacion([Body] IniciarContratacionRequest request)
        {
            // The signing URL is a placeholder; the id is a fresh Guid as a string, so it is
            // unrelated to the one from SimularContratacion.
            var response = new IniciarContratacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl"
                ,
                Mensaje = "",
                Error = false
                ,
                IdOperacion = Guid.NewGuid().ToString()
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request is not read, so any FinalizarOperacionRequest, including one for an unknown
        /// operation, gets an accepted signature. FechaEfecto is local time with
        /// DateTimeKind.Local, so two calls a moment apart return different dates.
        /// </summary>
        public async Task<FinalizarContratacionResponse> FinalizarFirmaContratacion([Body] FinalizarOperacionRequest request)
        {
            // Signing always ends as validated, with the effective date taken from the current
            // clock at call time.
            var response = new FinalizarContratacionResponse
            {
                EstadoFirma = EstadoFirmaContratacionSeguroVida.Aceptada,
                Rejected = false,
                RejectedMessage = string.Empty,
                FechaEfecto = DateTime.Now
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The operation id and request are ignored; signing is never rejected.
        /// </summary>
        public async Task<FirmarDocumentosPrecontractualesResponse> FirmarDocumentosPrecontractuales([AliasAs("idOperacion")] Guid idOperacion,
            [Body] FirmarDocumentosPrecontractualesRequest request)
        {
            // Only the rejection fields are set, so the caller sees a success with no other data
            // attached.
            var response = new FirmarDocumentosPrecontractualesResponse
            {
                RejectedMessage = string.Empty,
                Rejected = false
            };

            await PreExecute();
            // Both arguments are unread, so Guid.Empty and a null request receive the same answer
            // as real values.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The receipt reuses the same demo file and document name as GetDocumentoCondiciones.
        /// </summary>
        public async Task<GetJustificanteContratacionSeguroResponse> GetJustificanteContratacionSeguro([AliasAs("idOperacion")] Guid idOperacion)
        {
            // The base64 constant is decoded on every call, giving each caller its own byte array.
            var response = new GetJustificanteContratacionSeguroResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoCondiciones"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Every document getter decodes the same base64 constant, so the returned bytes are
        /// identical across documents. Only NombreDocumento tells them apart, and a caller that
        /// stores them by name keeps separate copies of one file.
        /// </summary>
        public async Task<GetDocumentoInformacionPrecontractualResponse> GetDocumentoInformacionPrecontractual(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            // FromBase64String runs on every call; if the constant were not valid base64, it would
            // throw a FormatException before PreExecute is reached.
            var response = new GetDocumentoInformacionPrecontractualResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoInformacionPrecontractual"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// idOperacion is ignored here as well, so any Guid, including one never issued by
        /// SimularContratacion, returns this document.
        /// </summary>
        public async Task<GetDocumentoInformacionPreviaContratoResponse> GetDocumentoInformacionPreviaContrato(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new GetDocumentoInformacionPreviaContratoResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoInformacionPreviacontrato"
            };

            // PreExecute runs only after the decode, so a decode failure would skip it.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Although the alias is idOperacion, the parameter is a string case id, unlike the Guid
        /// used by the sibling document methods.
        /// </summary>
        public async Task<GetDocumentoCuestionarioSaludResponse> GetDocumentoCuestionarioSalud([AliasAs("idOperacion")] string caseId)
        {
            // caseId is never read, so null, an empty string or the fixed CaseId from
            // SimularTarifa all give the same document.
            var response = new GetDocumentoCuestionarioSaludResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoCuestionarioSalud"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The file name matches the one GetJustificanteContratacionSeguro returns, so a caller
        /// that saves by NombreDocumento would overwrite one file with the other.
        /// </summary>
        public async Task<GetDocumentoCondicionesResponse> GetDocumentoCondiciones([AliasAs("idOperacion")] Guid idOperacion)
        {
            // A fresh byte array is built on each call, so changing a returned Documento does not
            // affect later callers.
            var response = new GetDocumentoCondicionesResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_DocumentoCondiciones"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        // Modificación 
        public async Task<FirmarCuestionarioSuscripcionIniciarResponse> FirmarCuestionarioSuscripcionIniciar([Body] FirmarCuestionarioSuscripcionIniciarRequest request)
        {
            // Same shape as IniciarFirmaContratacion: placeholder URL and a fresh string Guid per
            // call.
            var response = new FirmarCuestionarioSuscripcionIniciarResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl"
                ,
                Mensaje = "",
                Error = false
                ,
                IdOperacion = Guid.NewGuid().ToString()
            };

            // The URL and the Guid id are not kept anywhere, so
            // FirmarCuestionarioSuscripcionFinalizar accepts any id and not only the one returned
            // here.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// This method takes the same FinalizarOperacionRequest type as FinalizarFirmaContratacion,
        /// and neither reads it, so one request object can finish either flow.
        /// </summary>
        public async Task<FirmarCuestionarioSuscripcionFinalizarResponse> FirmarCuestionarioSuscripcionFinalizar([Body] FinalizarOperacionRequest request)
        {
            // The signature always ends validated; unlike FinalizarFirmaContratacion, there is no
            // effective date.
            var response = new FirmarCuestionarioSuscripcionFinalizarResponse
            {
                EstadoFirma = EstadoFirmaCuestionarioSuscripcion.Aceptada,
                Rejected = false,
                RejectedMessage = string.Empty,
            };

            // The accepted state is written before PreExecute runs; if PreExecute throws, the
            // caller gets the exception and never sees Aceptada.
            await PreExecute();
            return await Task.FromResult(response);
        }

        //Nueva Visión
        public async Task<ObtenerDetalleSeguroVidaResponse> ObtenerDetalleSeguroVida([AliasAs("numSeguro")] string numSeguro)
        {
            // Fixed detail rows regardless of numSeguro; Longitud and DecimalesDato describe how
            // each Valor is formatted for display.
            ObtenerDetalleSeguroVidaResponse response = new ObtenerDetalleSeguroVidaResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                DatosSeguroVida = (new List<DetalleSeguroDatos>
                {
                    new DetalleSeguroDatos { Descripcion = "INFORMACION VIGENTE A 24-01-2023", Valor = ":", Tipo = TipoDatoSeguroVida.Texto, NumeroDocumento=null, Longitud=1, CoberturaPrima = " ", DecimalesDato=0},
                    new DetalleSeguroDatos{Descripcion="NUMERO DE CONTRATO", Valor="35-3000206. (EN VIGORº)", Tipo=TipoDatoSeguroVida.NumeroPoliza, NumeroDocumento=null, Longitud=40, CoberturaPrima=" ", DecimalesDato=0},
                    new DetalleSeguroDatos{Descripcion="NUMERO DE POLIZA", Valor="3500000090623", Tipo=TipoDatoSeguroVida.TDocumento, NumeroDocumento=null, Longitud=12, CoberturaPrima=" ", DecimalesDato=0},
                    new DetalleSeguroDatos{Descripcion="DATOS DEL ASEGURADO", Valor=":", Tipo=TipoDatoSeguroVida.Texto, NumeroDocumento=null, Longitud=1, CoberturaPrima=" ", DecimalesDato=0},
                }),
            };

            // The four rows are built in a fixed order, and numSeguro is unused, so null or
            // unknown numbers get the same detail list. The date in the first row's description is
            // literal text, so unlike FechaEfecto it does not move with the clock. NumeroDocumento
            // is null on every row, so a caller that opens documents from these rows has none to
            // open.
            await PreExecute();
            // The returned list is new on each call, so a caller may change or sort it without
            // affecting the next response.
            return await Task.FromResult(response);
        }
    }
}
