/*
 * Returns canned dental-insurance results for the mobile-banking contract with no backend and no
 * memory between calls. None of the methods keeps state, and the ids that the simulate, save and
 * start steps hand out are never stored or checked. The whole flow therefore works in any order
 * and with any id a caller passes. Dates are taken from DateTime.Now at the moment of each call.
 * The two document downloads decode one shared base64 constant. The Refit attributes on the
 * parameters do not change the result, since no argument is read.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Offline demo of ISegurosDentalService. Every method ignores its arguments, builds a fixed
    /// sample response, awaits PreExecute from BaseServiceDemo and then returns that response. Any
    /// input, including a null request or an unknown id, gets the same answer.
    /// </summary>
    public class SegurosDentalServiceDemo : BaseServiceDemo, ISegurosDentalService
    {
        /// <summary>
        /// Ends the contracting flow with the accepted result. The request and the operation id
        /// inside it are never read, so finishing an operation that was never simulated, saved or
        /// started still returns the success title and message.
        /// </summary>
        public async Task<FinalizarOperacionSeguroDentalResponse> FinalizarSeguroDental([Body] FinalizarOperacionRequest request)
        {
            // Always reports that every signature is complete, so the demo flow always ends in the
            // accepted state.
            FinalizarOperacionSeguroDentalResponse response = new FinalizarOperacionSeguroDentalResponse() { EstadoFirma = EstadoFirmaSeguroDental.TodasFirmas, Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente", Titulo = "Operación Aceptada Correctamente"};

            // The same build, PreExecute, return order is repeated in every method of this class.
            await PreExecute();
            // Task.FromResult wraps a value that is already complete, so this await finishes at
            // once and only unwraps it. Any wait the caller sees in this method comes from the
            // PreExecute await above.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// A null request or an empty one is handled the same as a full one, because no member of
        /// the request is accessed.
        /// </summary>
        public async Task<FirmarPrecontratoSeguroDentalResponse> FirmarPrecontratoSeguroDental(FirmarPrecontratoSeguroDentalRequest request)
        {
            // Never rejects, so the flow can always proceed past signing the pre-contract.
            FirmarPrecontratoSeguroDentalResponse response = new FirmarPrecontratoSeguroDentalResponse() { Rejected = false, RejectedMessage = string.Empty};

            // If PreExecute throws, the prepared response is dropped and the exception reaches the
            // caller through the returned task, not as a rejected response.
            await PreExecute();
            // The caller gets Rejected = false together with an empty RejectedMessage. Code that
            // shows the message only when Rejected is true has nothing to display here.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The IdOperacion is a Guid, the same type that ObtenerSimulacion,
        /// ObtenerJustificanteSeguroDental and ObtenerPrecontratoSeguroDental take. A caller can
        /// pass it straight to them and gets their fixed data back.
        /// </summary>
        public async Task<GuardarProyectoSeguroDentalResponse> GuardarProyectoSeguroDental([Body] GuardarProyectoSeguroDentalRequest request)
        {
            // A fresh Guid on each call, so saving twice gives two different ids. No later method
            // looks these ids up.
            GuardarProyectoSeguroDentalResponse response = new GuardarProyectoSeguroDentalResponse() { IdOperacion = Guid.NewGuid(), Rejected = false, RejectedMessage = string.Empty};

            // The id is created before this await, so a new Guid is drawn even when PreExecute
            // then throws and the caller never sees it.
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The start step reports success through Error = false and an empty Mensaje, not through
        /// the Rejected and RejectedMessage pair that the other responses use. The client reads
        /// UrlFirma to continue to the signing page.
        /// </summary>
        public async Task<IniciarOperacionSeguroDentalResponse> IniciarSeguroDental([Body] IniciarOperacionSeguroDentalRequest request)
        {
            // Unlike the other operations, this response carries the id as a string. It is made
            // from a new Guid with ToString, giving the 36-character hyphenated form. UrlFirma
            // points to a placeholder address.
            IniciarOperacionSeguroDentalResponse response = new IniciarOperacionSeguroDentalResponse() { IdOperacion = Guid.NewGuid().ToString(), Error = false, Mensaje = string.Empty, UrlFirma = "https://www.dummy.com/dummyurl" };

            // Guid.NewGuid and the string conversion run before this await, so the string id
            // exists even if PreExecute then throws.
            await PreExecute();
            // The string id cannot be passed where a Guid is expected without Guid.Parse. The
            // hyphenated form made by ToString parses back to the same value.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Takes no arguments. A new list is built on each call, so a caller that adds or removes
        /// entries in Coberturas does not change what the next call returns.
        /// </summary>
        public async Task<GetCoberturasSeguroDentalResponse> ObtenerCoberturasSeguroDental()
        {
            // Three placeholder coverage names. Callers should not depend on this count.
            GetCoberturasSeguroDentalResponse response = new GetCoberturasSeguroDentalResponse() { Coberturas = new List<string>() { "Cobertura1 Demo", "Cobertura2 Demo", "Cobertura3 Demo" } };

            // The coverage names end in "Demo" and are meant only for display. No other method in
            // this class reads them back.
            await PreExecute();
            // The caller receives only the Coberturas list. No Rejected flag is set on this
            // response.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Supplies the form data in one response: four long legal and information texts, three
        /// document addresses, provinces, street types and payment forms. FormasPago pairs each
        /// FormasPagoSeguroDental value with the label shown to the user, with Indefinida first
        /// under the label "Indefinido" and then Anual, Mensual, Trimestral and Semestral. All
        /// lists are new on each call, so editing them does not affect later calls.
        /// </summary>
        public async Task<GetDatosMaestrosSeguroDentalResponse> ObtenerDatosMaestros()
        {
            // The legal and information texts use <br/> for paragraph breaks, so the consumer has
            // to render them as HTML.
            GetDatosMaestrosSeguroDentalResponse response = new GetDatosMaestrosSeguroDentalResponse()
            {
                TextoCondicionesLegalesSeguroDental = "El tomador/asegurado manifiesta haber recibido y leído con anterioridad suficiente a la contratación los siguientes documentos: (i) la información precontractual del mediador de seguros, emitida por Talvotix Mediación de Seguros, S.A.U., como (ii) la información previa a la celebración del contrato de seguro , emitida por Aseguradora Demo, S.A. como (iii) toda la información requerida por el artículo 122 del Real Decreto 1060/2015, de Ordenación, supervisión y solvencia de las entidades aseguradoras y reaseguradoras.<br/><br/>El Tomador/asegurado declara ser ciertos los datos contenidos en la declaración de riesgo, que ha sido rellenada personalmente por el tomador/asegurado y en la que no ha omitido ningún dato.<br/><br/>El Tomador/asegurado declara recibir y muestra su conformidad con el contenido de las condiciones particulares, generales y especiales, del seguro concertado y, en particular, el Tomador/asegurado recibe y acepta expresamente las cláusulas destacadas en negrita que se corresponden con las exclusiones y cláusulas limitativas del contrato.",
                TextoInfoRelevanteCuestionarioSalud = "Le recordamos la importancia de una correcta cumplimentación del cuestionario de salud y la solicitud del seguro, siendo éste de carácter personal y debiendo ser rellenado íntegramente por el tomador y, en su caso, por el asegurado, debiendo firmar el documento que se presenta a continuación.<br/><br/>Dicha firma acreditará el vínculo legal entre el tomador/asegurado y la Compañía Aseguradora, y será la base con la que la Compañía definirá el riesgo que está dispuesto a asumir en cada caso. Es por ello que es necesario e imprescindible que se responda a todas y cada una de las cuestiones planteadas, aportando una información veraz y con la mayor amplitud y exactitud posible.<br/><br/>Es importante que en caso de que el asegurado sea mayor de edad, sea él quien cumplimente y firme su propio cuestionario de salud. Sólo si el Asegurado es menor de edad o tiene algún tipo de discapacidad podrá ser rellenado por su padre/madre o tutor legal.<br/><br/>En caso de que se detecte alguna anomalía en la póliza en el proceso de contratación de alguno de los asegurados, de acuerdo con lo definido anteriormente, la compañía podrá dar de baja la póliza, generando con ello una reclamación de las comisiones pagadas.<br/><br/>",
                TextoInfoDatosSimulacion = "Los datos de su simulación tienen carácter meramente informativo para el interesado, no siendo por tanto una proposición de seguro a efectos del Artículo 6, Apartado 1 de la Ley 50/80 de Contrato de Seguro.<br/><br/>Una vez guardada, esta simulación tiene una validez de 5 días naturales desde hoy día 08/05/2024.<br/><br/>La contratación de la póliza con la prima calculada elaborada de acuerdo con la tarifa en vigor a la fecha del día de emisión y con la información que usted nos ha facilitado estará, en todo caso, supeditada a la realidad de los datos facilitados.<br/><br/>El primer recibo podrá variar con respecto a esta cantidad ya que incorporará los impuestos vigentes (0,15% sobre la prima). Si contratase la póliza durante los últimos 15 días del mes, el importe del primer recibo incluirá la prima de los días correspondientes sumada a la del siguiente periodo seleccionado en la forma de pago.<br/><br/>Coberturas sujetas a lo establecido en el condicionado general y particular de la póliza.<br/><br/>Seguro comercializado por Talvotix Mediación de Seguros, S.A.U., Operador de Banca Seguros Vinculado nº Registro de la D.G.S.Y.F.P. OV-0000, en la red de distribución de Talvotix Banco S.A. Inscrita en el Registro Mercantil de Ciudad Demo, tomo 0000, folio 000, hoja Z-00000, y domicilio social en Paseo Demo nº 1, de Ciudad Demo. Concertado Seguro de Responsabilidad Civil. Entidades aseguradoras, consulte aquí. Compañía aseguradora: Aseguradora Demo, Compañía de Seguros y Reaseguros, S.A. CIF: A-00000000, con ubicación en Avda. Ejemplo, 1, 00000 Ciudad Demo.",
                TextoTratamientoDatosPersonalesPublicidad = "Talvotix Banco S.A. (en adelante Talvotix), le informa que sus datos de carácter personal serán almacenados en un fichero cuyo responsable es Talvotix, destinataria de la información, ubicado en su sede social (Pza. Ejemplo, 1 00000 Ciudad Demo), para tramitar la presente solicitud, y con fines publicitarios y de prospección comercial, de forma que Talvotix pueda dirigirle ofertas, de forma general o adaptadas a su específico perfil comercial, de todos aquellos productos y servicios de Talvotix, de los productos, servicios y actividades de las entidades del grupo Talvotix cuya actividad figura en el tablón de anuncios existente en cada una de las oficinas de Talvotix y en la web www.banco-demo.example, de todas las promociones comerciales que realice Talvotix de productos propios y de otras empresas y de los servicios y actividades realizadas, promovidas o patrocinadas por, la Fundación Bancaria Talvotix, la Fundación Demo Uno, la Fundación Demo Dos y la Fundación Demo Tres.<br/><br/>El abajo firmante autoriza el tratamiento de sus datos personales suministrados para las finalidades señaladas. El abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a las entidades del grupo Talvotix, cuya razón social, tipo de actividad y domicilio figuran en el tablón de anuncios existente en cada una de las oficinas de Talvotix y en www.banco-demo.example.<br/><br/>En el caso de que nuevas entidades se integren en el grupo Talvotix, la comunicaciñón se producirá transcurrido un mes desde la inclusión de la entidad en el citado Tablón de Anuncios, de los que el abajo firmante queda enterado y consiente expresamente. Igualmente, el abajo firmante consiente y queda notificado de que, en este caso (o, caso de no tener vinculación con aquellas entidades, en el momento en que solicite o formalice con aquellas cualquier operación, servicio o actividad), son comunicados a Talvotix todos sus datos de carácter personal que obran en el fichero de todas aquellas entidades. La finalidad de estas cesiones es la de recibir información publicitaria y promocional de los productos, servicios y actividades de cada una de las entidades del grupo Talvotix, la de asegurar el buen fin de las operaciones con el grupo Talvotix y permitir el inicio, desarrollo e incremento de la relación negocial con el grupo Talvotix.<br/><br/>El abajo firmante presta su consentimiento expreso tanto a Talvotix, como a las entidades del grupo Talvotix cesionarias, para que puedan remitirle o dirigirle cualquier comunicación comercial o publicitaria, a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS…) así como por medios no electrónicos (correo postal, teléfono…).<br/><br/>Del mismo modo, el abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a la Fundación Bancaria Talvotix, la Fundación Demo Uno, la Fundación Demo Dos y Fundación Demo Tres, cuyo domicilio y actividad figuran en el Tablón de Anuncios existente en todas las oficinas del Grupo Talvotix y en www.banco-demo.example, con la exclusiva finalidad de recibir información sobre las actividades y servicios realizadas por estas entidades a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS,…) así como medios no electrónicos (correo postal, teléfono,…).<br/><br/>Así mismo el abajo firmante queda notificado y consiente expresamente que, en este acto, sus datos personales (número de identificación fiscal, parentesco, sexo, fecha de nacimiento y nombre y apellidos) así como los del resto de intervinientes en caso de haberlos, son comunicados a la Compañía Aseguradora: ASEGURADORA DEMO, Compañía de Seguros y Reaseguros, S.A. CIF: A-00000000, con sede social en Avda. Ejemplo, 1 - 00000 Ciudad Demo, para la gestión y tramitación de su petición.<br/><br/>Le informamos, asimismo, que puede ejercer sus derechos de revocación, acceso, oposición, recitificación y cancelación de sus datos personales incluidos en los ficheros de Talvotix y en los ficheros del resto de las entidades del grupo Talvotix, dirigiéndose por escrito, acreditando su identidad, al Servicio de Atención al Cliente del Grupo Talvotix (Plaza Ejemplo 1-00000 Ciudad Demo) o a atencioncliente@banco-demo.example y respoecto de las fundaciones expresadas, en su domicilio social.<br/><br/>",

                UrlDocumentoPdfCondicionesParticulares = "https://docs.banco-demo.example/htmanuncio/dc477221a.pdf",
                UrlDocumentoPdfInfoPreviaCelebracionContrato = "https://docs.banco-demo.example/htmanuncio/ip477221a.pdf",
                UrlDocumentoCoberturasDental = "https://docs.banco-demo.example/htmanuncio/coberrturas%20dental.pdf",

                Provincias = new List<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.ProvinciaDto>()
                {
                    // Only four provinces are listed. CodigoProvincia is kept as a two-character
                    // string with its leading zero, so "01" and "1" are different values when
                    // compared as text. AbreviaturaProvincia is one or two letters long, for
                    // example "A" and "AB".
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.ProvinciaDto(){CodigoProvincia = "01", AbreviaturaProvincia ="VI", NombreProvincia="ALAVA"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.ProvinciaDto(){CodigoProvincia = "02", AbreviaturaProvincia ="AB", NombreProvincia="ALBACETE"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.ProvinciaDto(){CodigoProvincia = "03", AbreviaturaProvincia ="A", NombreProvincia="ALICANTE"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.ProvinciaDto(){CodigoProvincia = "29", AbreviaturaProvincia ="M", NombreProvincia="MADRID"},
                },
                TiposVia = new List<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia>()
                {
                    // Thirteen street types, each with a short uppercase code of two or three
                    // letters and its description, for example "CL" for CALLE and "AVD" for
                    // AVENIDA. The codes are not in alphabetical order.
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "AVD", Descripcion="AVENIDA"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "BDA", Descripcion="BARRIADA"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "CL", Descripcion ="CALLE"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "CJN", Descripcion="CALLEJA/CALLEJON"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "CNO", Descripcion="CAMINO"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "CRA", Descripcion="CARRETERA"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "CAS", Descripcion="CASERIO"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "COL", Descripcion="COLONIA"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "CTA", Descripcion="CUESTA"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "EDF", Descripcion ="EDIFICIO"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "GTA", Descripcion ="GLORIETA"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "GPO", Descripcion ="GRUPO"},
                    new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia(){ Codigo = "PZA", Descripcion="PLAZA"},
                },
                FormasPago = new List<KeyValuePair<FormasPagoSeguroDental, string>>()
                {
                    new KeyValuePair<FormasPagoSeguroDental, string>(FormasPagoSeguroDental.Indefinida, "Indefinido"),
                    new KeyValuePair<FormasPagoSeguroDental, string>(FormasPagoSeguroDental.Anual, "Anual"),
                    new KeyValuePair<FormasPagoSeguroDental, string>(FormasPagoSeguroDental.Mensual, "Mensual"),
                    new KeyValuePair<FormasPagoSeguroDental, string>(FormasPagoSeguroDental.Trimestral, "Trimestral"),
                    new KeyValuePair<FormasPagoSeguroDental, string>(FormasPagoSeguroDental.Semestral, "Semestral"),
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The response is built before PreExecute, so any DateTime.Now values are taken before
            // it runs. Task.FromResult only wraps the object that was already built.
            await PreExecute();
            // The texts are string literals, but the lists and DTOs are allocated again on every
            // call. A caller that keeps the response can change it without touching the next one.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Any Guid, whether it came from an earlier call or was made up, returns the same document
        /// bytes and the same Nombre. An unknown id never produces a rejection.
        /// </summary>
        public async Task<GetJustificanteSeguroDentalResponse> ObtenerJustificanteSeguroDental([AliasAs("idOperacion")] Guid idOperacion)
        {
            // The sample document is decoded from the shared DemoConstants base64 constant on
            // every call. If that constant is not valid base64, Convert.FromBase64String throws
            // FormatException, and it does so before PreExecute runs.
            // ObtenerPrecontratoSeguroDental depends on the same constant.
            GetJustificanteSeguroDentalResponse response = new GetJustificanteSeguroDentalResponse() { Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64), Nombre = "Justificante-Seguro-Dental-Demo", Rejected = false, RejectedMessage = string.Empty };

            // Each call decodes into a new byte array, so a caller that writes into Justificante
            // does not change what later calls return.
            await PreExecute();
            // Nombre has no file extension. A client that saves the bytes has to choose one
            // itself.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns one fixed plan whatever the request asks for, with the payment form fixed at
        /// Anual. CapitalAccidenteAsegurado holds eleven entries: 6310, 63 and then nine zeros.
        /// Code that indexes it by position must allow for that length. FechaDelPrimerPago uses
        /// AddMonths, which clamps to the last valid day. A call on 31 January gives 28 February,
        /// or 29 February in a leap year.
        /// </summary>
        public async Task<GetModalidadSeguroDentalResponse> ObtenerModalidadSeguroDental([Body] GetModalidadSeguroDentalRequest request)
        {
            // Fixed plan figures returned whatever the request contains. The first payment is
            // dated one month from the call.
            GetModalidadSeguroDentalResponse response = new GetModalidadSeguroDentalResponse()
            {
                CapitalAccidenteAsegurado = new List<decimal>()
                {
                    6310,
                    63,
                    0.00m,
                    0.00m,
                    0.00m,
                    0.00m,
                    0.00m,
                    0.00m,
                    0.00m,
                    0.00m,
                    0.00m,
                },
                PrimaTotalSeguro = 41.93m,
                ImporteOperacion = 27.82m,
                FormasPago = FormasPagoSeguroDental.Anual,
                CapitalAsegurado = 4462.50m,
                FechaDelPrimerPago = DateTime.Now.AddMonths(1),
                ImpuestosPrimerPago = 0.03m,
                PrimaTotalPorPago = 41.84m,
                Errores = new List<ErrorBaseSeguroDental>(),
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // FechaDelPrimerPago is computed before this await. When PreExecute delays, the date
            // is slightly older than the moment the caller receives the response.
            await PreExecute();
            // Errores is an empty list, not null, so callers can loop over it without a null
            // check.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Justificante and Documento decode the same constant into separate arrays, so the two
        /// downloads have the same bytes. Only the name field differs, and it is called
        /// NombreDocumento here but Nombre in the receipt response.
        /// </summary>
        public async Task<GetPrecontratoSeguroDentalResponse> ObtenerPrecontratoSeguroDental([AliasAs("idOperacion")] Guid idOperacion)
        {
            // The same sample file as the receipt, under a different name. The idOperacion is
            // ignored.
            GetPrecontratoSeguroDentalResponse response = new GetPrecontratoSeguroDentalResponse() { Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64), NombreDocumento = "NombrePrecontratoSeguroDental_Demo", Rejected = false, RejectedMessage = string.Empty };

            // As with the receipt, a FormatException from decoding is thrown before this await, so
            // PreExecute does not run in that case.
            await PreExecute();
            // NombreDocumento also has no file extension.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The nested Modalidad repeats the figures from ObtenerModalidadSeguroDental, so a
        /// simulation read back matches the earlier quote. Change both together to keep them
        /// matching. This Modalidad sets no FormasPago of its own, and the payment form is carried
        /// by the outer FormasPago.
        /// </summary>
        public async Task<GetSimulacionSeguroDentalResponse> ObtenerSimulacion([AliasAs("idOperacion")] Guid idOperacion)
        {
            // The idOperacion is not used. Any id, including one just returned by
            // SimularOperacionSeguroDental or GuardarProyectoSeguroDental, returns this same
            // simulation.
            GetSimulacionSeguroDentalResponse response = new GetSimulacionSeguroDentalResponse() 
            { 
                Asegurados = new List<AseguradoDental>()
                {
                    new AseguradoDental()
                    {
                        // The single insured person carries Orden = 1. If more insured entries are
                        // added, give each its own Orden so that the list order stays well
                        // defined.
                        DatosAdicionales = new DatosAdicionalesAseguradoDentalDto()
                        {
                            Nombre = "NombreDemo",
                            Apellidos = "ApellidoPrimeroDemo, ApellidoSegundoDemo",
                            NumeroDocumento = "12123456A",
                            Orden = 1
                        }
                    }
                },
                FechaEfecto = DateTime.Now.AddDays(15.0),
                FormasPago = FormasPagoSeguroDental.Anual,
                Modalidad = new ModalidadSeguroDental()
                {
                    CapitalAccidenteAsegurado = new List<decimal>()
                    {
                        6310,
                        63,
                        0.00m,
                        0.00m,
                        0.00m,
                        0.00m,
                        0.00m,
                        0.00m,
                        0.00m,
                        0.00m,
                        0.00m,
                    },
                    PrimaTotalSeguro = 41.93m,
                    ImporteOperacion = 27.82m,
                    CapitalAsegurado = 4462.50m,
                    FechaDelPrimerPago = DateTime.Now.AddMonths(1),
                    ImpuestosPrimerPago = 0.03m,
                    PrimaTotalPorPago = 41.84m
                },
                Tomador = new TomadorSeguroDental()
                {
                    Apellido1 = "ApellidoTomadorDemo1",
                    Apellido2 = "ApellidoTomadorDemo2",
                    Nombre = "NombreTomadorDemo1",
                    CodigoPostal = "12345",
                    Direccion = "Direccion Demo1",
                    Domicilio = "Domicilio Demo1",
                    FechaNacimiento = DateTime.Now.AddYears(-33),
                    Localidad = "Localidad1Demo",
                    Poblacion = "Poblacion1Demo",
                    Provincia = "Provincia2Demo",
                    Telefono = "Telefono1Demo",
                    TomadorIgualAsegurado = true
                },
                Rejected = false, RejectedMessage = string.Empty
            };

            // Three dates depend on the time of the call. FechaEfecto is 15 days ahead, so a call
            // on day 10 of a 31-day month gives day 25. The first payment is one month ahead. The
            // holder's birth date is 33 years back, so the holder turns 33 on the day of the call,
            // and any age check sees a birthday that falls today.
            await PreExecute();
            // The asegurado list always has exactly one entry here. Code that assumes at least one
            // insured person works with this sample.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Entries are listed newest first, one day old and then two days old, and both share the
        /// Dni "12345678X". A client grouping by Dni sees one person with two simulations.
        /// </summary>
        public async Task<GetSimulacionesSeguroDentalResponse> ObtenerSimulacionesSeguroDental()
        {
            // Two sample simulations for the same Dni, dated one and two days before the call.
            // Their ids are new on every call, so they change between two listings.
            GetSimulacionesSeguroDentalResponse response = new GetSimulacionesSeguroDentalResponse()
            {
                Simulaciones = new List<DatosBasicosSimulacionSeguroDental>()
                {
                    new DatosBasicosSimulacionSeguroDental() { Dni = "12345678X", FechaSimulacion = DateTime.Now.AddDays(-1), IdOperacion= Guid.NewGuid() },
                    new DatosBasicosSimulacionSeguroDental() { Dni = "12345678X", FechaSimulacion = DateTime.Now.AddDays(-2), IdOperacion= Guid.NewGuid() },
                },
                Rejected = false, 
                RejectedMessage = string.Empty
            };

            // The two FechaSimulacion values are taken before this await, so they stay exactly one
            // day apart, whatever PreExecute does.
            await PreExecute();
            // No simulation listed here comes from an earlier SimularOperacionSeguroDental call.
            // The list does not grow when simulations are made.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The request's values are not used to compute anything. The figures a caller sees later
        /// come from the fixed values in ObtenerModalidadSeguroDental and ObtenerSimulacion.
        /// </summary>
        public async Task<SimularOperacionSeguroDentalResponse> SimularOperacionSeguroDental([Body] SimularOperacionSeguroDentalRequest request)
        {
            // A fresh Guid on each call. ObtenerSimulacion returns the same data whatever id it is
            // given.
            SimularOperacionSeguroDentalResponse response = new SimularOperacionSeguroDentalResponse() { IdOperacion = Guid.NewGuid(), Rejected = false, RejectedMessage = string.Empty};

            // The Guid is drawn before this await, so repeated calls return different ids even
            // when PreExecute behaves the same each time.
            await PreExecute();
            // The caller receives only the new IdOperacion and the Rejected = false flag. The
            // simulated plan has to be read with ObtenerSimulacion.
            return await Task.FromResult(response);
        }
    }
}
