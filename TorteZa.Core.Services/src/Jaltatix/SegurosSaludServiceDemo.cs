/*
 * Serves the health-insurance operations of ISegurosSaludService from fixed, in-memory sample data
 * rather than from a remote backend. Each method first builds its whole response object, then
 * awaits the inherited PreExecute, then returns that same object through Task.FromResult. No
 * method reads or writes shared state. Operation ids are new Guids on every call, and request
 * arguments are mostly ignored: GetModalidad is the only method that copies request values into
 * its response. No method looks up an id it receives, so the methods can be called in any order
 * and an id returned by one call has no effect on later calls.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// The class declares no fields. Every value it returns comes from literals, constants, clock
/// reads, new Guids or the request. The only behaviour it shares with other demo services is
/// PreExecute, inherited from BaseServiceDemo.
/// </summary>
public class SegurosSaludServiceDemo : BaseServiceDemo, ISegurosSaludService
{
    /// <summary>
    /// Returns three fixed contact entries, each pairing a label for the user with a phone number.
    /// The numbers are kept as preformatted text with spaces, so callers should display them as
    /// given rather than parse them.
    /// </summary>
    public async Task<GetSaludTelefonosResponse> GetTelefonos()
    {
        var response = new GetSaludTelefonosResponse()
        {
            Telefonos = new List<DatosTelefono>
            {
                new DatosTelefono
                {
                    // Nombre is the text shown to the user and Telefono is the number dialled. The
                    // three entries share one object shape, so the client can render them in a
                    // single loop.
                    Nombre = "Necesito una ambulancia",
                    Telefono = "111 111 111"
                },

                new DatosTelefono
                {
                    Nombre = "Necesito asistencia médica en casa",
                    Telefono = "111 111 111"
                },

                new DatosTelefono
                {
                    Nombre = "Necesito asistencia médica en el extranjero",
                    Telefono = "1111 111 111 111"
                }
            }
        };

        // PreExecute runs after the response is built but before it is returned. If it throws, the
        // built response is discarded and the caller receives the exception instead.
        await PreExecute();

        // Task.FromResult wraps an already finished task, so this await completes at once and
        // yields response unchanged. Any real waiting in the method comes only from PreExecute.
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Gathers the reference data a health-insurance form needs: payment frequencies, provinces,
    /// street types, document links and legal texts. All of it is built fresh on each call, so
    /// callers may change the returned lists without affecting later calls.
    /// </summary>
    public async Task<GetDatosMaestrosSeguroSaludResponse> GetDatosMaestros()
    {
        #region Constantes Textuales para Demo

        // The values in this region are const, so they are compile-time literals that cannot
        // change at run time. Each is copied one-for-one into the response property of the same
        // name further down.
        const string UrlPublicidadCondiciones =
            "https://www3.docs.example/htmanuncio/Condiciones%20de%20tratamiento%20de%20datos%20y%20publicidad.pdf";

        const string UrlCoberturasActive = "https://www3.docs.example/htmanuncio/coberturas%20salud%20activa.pdf";
        const string UrlCoberturasIntegral = "https://www3.docs.example/htmanuncio/coberturas%20salud%20integral.pdf";
        const string UrlCoberturasMedical = "https://www3.docs.example/htmanuncio/coberturas%20salud%20medica.pdf";
        const string UrlCoberturasPrestige = "https://www3.docs.example/htmanuncio/coberrturas%20salud%20prestigio.pdf";

        const string UrlDocumentoInformacionPrevia =
            "http://www3.docs.example/htmanuncio/ip477221a.pdf";

        const string UrlCondicionesParticularesGeneralesEspeciales =
            "https://www3.docs.example/htmanuncio/dc476623a.pdf";

        // These legal texts separate paragraphs with <br/><br/>. They only appear as separate
        // paragraphs where the client renders them as HTML; shown as plain text, the tags appear
        // literally.
        const string TextoTratamientoDatosPersonalesPublicidad =
            "Banco Demo S.A. (en adelante Banco Demo), le informa que sus datos de carácter personal serán almacenados en un fichero cuyo responsable es Banco Demo, destinataria de la información, ubicado en su sede social (Plaza Ejemplo, 1 00000 Ciudad Ejemplo), para tramitar la presente solicitud, y con fines publicitarios y de prospección comercial, de forma que Banco Demo pueda dirigirle ofertas, de forma general o adaptadas a su específico perfil comercial, de todos aquellos productos y servicios de Banco Demo, de los producots, servicios y actividades de las entidades del grupo Banco Demo cuya actividad figura en el tablón de anuncios existente en cada una de las oficinas de Banco Demo y en la web www.bank.example, de todas las promociones comerciales que realice Banco Demo de productos propios y de otras empresas y de los servicios y actividades realizadas, promovidas o patrocinadas por, la Fundación Bancaria Demo, la Fundación Ejemplo Uno, la Fundación Ejemplo Dos y la Fundación Ejemplo Tres.<br/><br/>El abajo firmante autoriza el tratamiento de sus datos personales suministrados para las finalidades señaladas. El abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a las entidades del grupo Banco Demo, cuya razón social, tipo de actividad y domicilio figuran en el tablón de anuncios existente en cada una de las oficinas de Banco Demo y en www.bank.example.<br/><br/>En el caso de que nuevas entidades se integren en el grupo Banco Demo, la comunicaciñón se producirá transcurrido un mes desde la inclusión de la entidad en el citado Tablón de Anuncios, de los que el abajo firmante queda enterado y consiente expresamente. Igualmente, el abajo firmante consiente y queda notificado de que, en este caso (o, caso de no tener vinculación con aquellas entidades, en el momento en que solicite o formalice con aquellas cualquier operación, servicio o actividad), son comunicados a Banco Demo todos sus datos de carácter personal que obran en el fichero de todas aquellas entidades. La finalidad de estas cesiones es la de recibir información publicitaria y promocional de los productos, servicios y actividades de cada una de las entidades del grupo Banco Demo, la de asegurar el buen fin de las operaciones con el grupo Banco Demo y permitir el inicio, desarrollo e incremento de la relación negocial con el grupo Banco Demo.<br/><br/>El abajo firmante presta su consentimiento expreso tanto a Banco Demo, como a las entidades del grupo Banco Demo cesionarias, para que puedan remitirle o dirigirle cualquier comunicación comercial o publicitaria, a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS…) así como por medios no electrónicos (correo postal, teléfono…).<br/><br/>Del mismo modo, el abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a la Fundación Bancaria Demo, la Fundación Ejemplo Uno, la Fundación Ejemplo Dos y la Fundación Ejemplo Tres, cuyo domicilio y actividad figuran en el Tablón de Anuncios existente en todas las oficinas del Grupo Banco Demo y en www.bank.example, con la exclusiva finalidad de recibir información sobre las actividades y servicios realizadas por estas entidades a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS,…) así como medios no electrónicos (correo postal, teléfono,…).<br/><br/>Así mismo el abajo firmante queda notificado y consiente expresamente que, en este acto, sus datos personales (número de identificación fiscal, parentesco, sexo, fecha de nacimiento y nombre y apellidos) así como los del resto de intervinientes en caso de haberlos, son comunicados a la Compañía Aseguradora: ASEGURADORA DEMO, Compañía de Seguros y Reaseguros, S.A. CIF: A-00000000, con sede social en Avda. Ejemplo, 1 - 00000 Ciudad Ejemplo, para la gestión y tramitación de su petición.<br/><br/>Le informamos, asimismo, que puede ejercer sus derechos de revocación, acceso, oposición, recitificación y cancelación de sus datos personales incluidos en los ficheros de Banco Demo y en los ficheros del resto de las entidades del grupo Banco Demo, dirigiéndose por escrito, acreditando su identidad, al Servicio de Atención al Cliente del Grupo Banco Demo (Plaza Ejemplo 1-00000 Ciudad Ejemplo) o a atencioncliente@bank.example y respoecto de las fundaciones expresadas, en su domicilio social.";

        const string TextoInfoDatosSimulacion =
            "Los datos de su simulación tienen carácter meramente informativo para el interesado, no siendo por tanto una proposición de seguro a efectos del Artículo 6, Apartado 1 de la ley 50/80 de Contrato de Seguro.<br/><br/>Una vez guardada, esta simulación tiene una validez de 5 días naturales.<br/><br/>La contratación de la póliza con la prima calculada elaborado de acuerdo con la tarifa en vigor a la fecha del día de emisión y con la información que usted nos ha facilitado estará, en todo caso, supeditada a la realidad de los datos facilitados.<br/><br/>El primer recibo podrá variar con respecto a esta cantidad ya que incorporará los impuestos vigentes (0,15% sobre la prima). Si contratase la póliza durante los últimos 15 días del mes, el importe del primer recibo incluirá la prima de los días correspondientes sumada a la del siguiente periodo seleccionado en la forma de pago.<br/><br/>Coberturas sujetas a lo establecido en el condicionado general y particular de la póliza. <br/><br/>Seguro comercializado por Demo Meidación de Seguros, S.A.U., Operador de Banca Seguros Vinculado nº Registro de la D.G.S.Y.F.P OV.0000, en la red de distribución de Banco Demo S.A. Inscrita en el Registro Mercantil de Ciudad Ejemplo, tomo 0000, folio 000, hoja Z-00000, y domicilio social en el Paseo Ejemplo nº1, de Ciudad Ejemplo. Concertado Seguro de Responabilidad Civil. Entidades aseguradoras, consulte aquí. Compañía aseguradora: Aseguradora Demo, Compañía de Seguros y Reaseguros, S.A. CIF: A-00000000, con ubicación en Avda. Ejemplo, 1, 00000 Ciudad Ejemplo.";

        const string TextoCondicionesLegalesSeguroSalud =
            "El tomador/asegurado manifiesta haber recibido y leído con anterioridad suficiente a la contratación los siguientes documentos: (i) la información precontractual del mediador de seguros, emitida por Demo Mediación de Seguros, S.A.U., como (ii) la información previa a la celebración del contrato de seguro, emitida por Aseguradora Demo, S.A. como (iii) toda la información requerida por el artículo 122 del Real Decreto 1060/2015, de Ordenación, supervisión y solvencia de las entidades aseguradoras y reaseguradoras. El Tomador/asegurado declara ser ciertos los datos contenidos en la declaración de riesgo, que ha sido rellenada personalmente por el tomador/asegurado y en la que no ha omitido ningún dato.<br/><br/>El tomador/asegurado declara recibir y muestra su conformidad con el contenido de las condiciones particulares, generales y especiales, del seguro concertado y, en particular, el tomador/asegurado recibe y acepta expresamente las cláusulas destacadas en negrita que se corresponden con las exclusiones y cláusulas limitativas del contrato. ";

        const string TextoInfoRelevanteContratacion =
            "Le recordamos la importancia de una correcta cumplimentación del cuestionario de salud y la solicitud del seguro, siendo éste de carácter personal y debiendo ser rellenado íntegramente por el tomador y, en su caso, por el asegurado, debiendo firmar el documento que se presenta a continuación.<br/><br/>Dicha firma acreditará el vínculo legal entre el tomador/asegurado y la Compañía Aseguradora, y será la base con la que la Compañía definirá el riesgo que está dispuesto a asumir en cada caso. Es por ello que es necesario e imprescindible que se responda a todas y cada una de las cuestiones planteadas, aportando una información veraz y con la mayor amplitud y exactitud posible.<br/><br/>Es importante que en caso de que el asegurado sea mayor de edad, sea él quien cumplimente y firme su propio cuestionario de salud. Sólo si el Asegurado es menor de edad o tiene algún tipo de discapacidad podrá ser rellenado por su padre/madre o tutor legal.<br/><br/>En caso de que se detecte alguna anomalía en la póliza en el proceso de contratación de alguno de los asegurados, de acuerdo con lo definido anteriormente, la compañía podrá dar de baja la póliza, generando con ello una reclamación de las comisiones pagadas.";

        #endregion

        // FormasPago pairs each FormaPagoSeguroSalud value with its display label. Indefinido is
        // listed first, next to the real frequencies, so a picker built straight from this list
        // offers it as a choice unless the client filters it out.
        var response = new GetDatosMaestrosSeguroSaludResponse()
        {
            FormasPago = new List<KeyValuePair<FormaPagoSeguroSalud, string>>()
            {
                new KeyValuePair<FormaPagoSeguroSalud, string>(FormaPagoSeguroSalud.Indefinido, "Indefinido"),
                new KeyValuePair<FormaPagoSeguroSalud, string>(FormaPagoSeguroSalud.Mensual, "Mensual"),
                new KeyValuePair<FormaPagoSeguroSalud, string>(FormaPagoSeguroSalud.Trimestral, "Trimestral"),
                new KeyValuePair<FormaPagoSeguroSalud, string>(FormaPagoSeguroSalud.Semestral, "Semestral"),
                new KeyValuePair<FormaPagoSeguroSalud, string>(FormaPagoSeguroSalud.Anual, "Anual")
            },

            Provincias = new List<ProvinciaDto>
            {
                new ProvinciaDto
                {
                    // CodigoProvincia is a two-digit string with a leading zero, so compare it as
                    // text. Parsing it to an int would turn "01" into 1, which no longer matches
                    // the stored code.
                    CodigoProvincia = "01",
                    AbreviaturaProvincia = "VI",
                    NombreProvincia = "ALAVA"
                },

                new ProvinciaDto
                {
                    CodigoProvincia = "02",
                    AbreviaturaProvincia = "AB",
                    NombreProvincia = "ALBACETE"
                },

                new ProvinciaDto
                {
                    CodigoProvincia = "03",
                    AbreviaturaProvincia = "A",
                    NombreProvincia = "ALICANTE"
                },

                new ProvinciaDto
                {
                    CodigoProvincia = "29",
                    AbreviaturaProvincia = "M",
                    NombreProvincia = "MADRID"
                }
            },

            TiposDeVia = new List<TipoVia>()
            {
                new TipoVia
                {
                    // Codigo holds a short abbreviation and Descripcion the full upper-case name.
                    // The thirteen entries are listed in alphabetical order of Descripcion, from
                    // AVENIDA to PLAZA.
                    Codigo = "AVD",
                    Descripcion = "AVENIDA"
                },

                new TipoVia
                {
                    Codigo = "BDA",
                    Descripcion = "BARRIADA"
                },

                new TipoVia
                {
                    Codigo = "CL",
                    Descripcion = "CALLE"
                },

                new TipoVia
                {
                    Codigo = "CJN",
                    Descripcion = "CALLEJA/CALLEJON"
                },

                new TipoVia
                {
                    Codigo = "CNO",
                    Descripcion = "CAMINO"
                },

                new TipoVia
                {
                    Codigo = "CRA",
                    Descripcion = "CARRETERA"
                },

                new TipoVia
                {
                    Codigo = "CAS",
                    Descripcion = "CASERIO"
                },

                new TipoVia
                {
                    Codigo = "COL",
                    Descripcion = "COLONIA"
                },

                new TipoVia
                {
                    Codigo = "CTA",
                    Descripcion = "CUESTA"
                },

                new TipoVia
                {
                    Codigo = "EDF",
                    Descripcion = "EDIFICIO"
                },

                new TipoVia
                {
                    Codigo = "GTA",
                    Descripcion = "GLORIETA"
                },

                new TipoVia
                {
                    Codigo = "GPO",
                    Descripcion = "GRUPO"
                },

                new TipoVia
                {
                    Codigo = "PZA",
                    Descripcion = "PLAZA"
                }
            },

            UrlPublicidadCondiciones = UrlPublicidadCondiciones,
            UrlCoberturasActive = UrlCoberturasActive,
            UrlCoberturasIntegral = UrlCoberturasIntegral,
            UrlCoberturasMedical = UrlCoberturasMedical,
            UrlCoberturasPrestige = UrlCoberturasPrestige,
            UrlDocumentoInformacionPrevia = UrlDocumentoInformacionPrevia,
            UrlCondicionesParticularesGeneralesEspeciales = UrlCondicionesParticularesGeneralesEspeciales,
            TextoTratamientoDatosPersonalesPublicidad = TextoTratamientoDatosPersonalesPublicidad,
            TextoInfoDatosSimulacion = TextoInfoDatosSimulacion,
            TextoCondicionesLegalesSeguroSalud = TextoCondicionesLegalesSeguroSalud,
            TextoInfoRelevanteContratacion = TextoInfoRelevanteContratacion
        };

        // Uses the same build-then-PreExecute order as every other method. The long texts add no
        // loading cost here because they are literals compiled into the assembly.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns one CoberturaSaludDto per product type, six entries in all. Each Descripcion is a
    /// list of placeholder lines: two per product, except Prestige, which has four. A client
    /// grouping coverages by Tipo finds exactly one entry for each type listed here.
    /// </summary>
    public async Task<GetCoberturasSeguroSaludResponse> GetCoberturas()
    {
        var response = new GetCoberturasSeguroSaludResponse
        {
            Coberturas = new List<CoberturaSaludDto>
            {
                new CoberturaSaludDto
                {
                    // Descripcion is a List<string>, so each coverage line is a separate item
                    // rather than part of one joined string.
                    Descripcion = new List<string> { "Cobertura 1 Integral", "Cobertura 2 Integral" },
                    Tipo = TipoProductoSalud.Integral
                },

                new CoberturaSaludDto
                {
                    Descripcion = new List<string> { "Cobertura 1 IntegralPack", "Cobertura 2 IntegralPack" },
                    Tipo = TipoProductoSalud.IntegralPack
                },

                new CoberturaSaludDto
                {
                    Descripcion = new List<string> { "Cobertura 1 Active", "Cobertura 2 Active" },
                    Tipo = TipoProductoSalud.Active
                },

                new CoberturaSaludDto
                {
                    Descripcion = new List<string> { "Cobertura 1 MedicalPack", "Cobertura 2 MedicalPack" },
                    Tipo = TipoProductoSalud.MedicalPack
                },

                new CoberturaSaludDto
                {
                    Descripcion = new List<string> { "Cobertura 1 Medical", "Cobertura 2 Medical" },
                    Tipo = TipoProductoSalud.Medical
                },

                new CoberturaSaludDto
                {
                    Descripcion = new List<string>
                        { "Cobertura 1 Prestige", "Cobertura 2 Prestige", "Cobertura 3 Prestige", "Cobertura 4 Prestige" },
                    Tipo = TipoProductoSalud.Prestige
                },
            }
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Produces two quote options: Active with product code 15 and Prestige with code 10. Their
    /// amounts are fixed; only the first-payment date and the payment form come from the request.
    /// For example, a request with FechaEfecto d and FormaDePago Mensual yields two entries, both
    /// dated d and both Mensual, with PrimaTotalPorPago 2000 and 1500. A null request throws
    /// NullReferenceException while the initializer reads it, before PreExecute runs.
    /// </summary>
    public async Task<GetModalidadSeguroSaludResponse> GetModalidad([Body] GetModalidadSeguroSaludRequest request)
    {
        var response = new GetModalidadSeguroSaludResponse
        {
            Modalidad = new List<ModalidadSalud>()
            {
                new ModalidadSalud
                {
                    // CapitalAccidenteAsegurado is a list although only one amount is given here.
                    // GetSimulacion fills the same property with two amounts.
                    CapitalAccidenteAsegurado = new List<decimal>() { 20000 },
                    CapitalAsegurado = 3000,
                    CodigoProducto = 15,
                    FechaDelPrimerPago = request.FechaEfecto,
                    ImporteOperacion = 100,
                    ImpuestosPrimerPago = 21,
                    PrimaTotalPorPago = 2000,
                    PrimaTotalSeguro = 30000,
                    TipoProducto = TipoProductoSalud.Active,
                    FormaPago = request.FormaDePago
                },

                new ModalidadSalud
                {
                    CapitalAccidenteAsegurado = new List<decimal>() { 20000 },
                    CapitalAsegurado = 3000,
                    CodigoProducto = 10,
                    FechaDelPrimerPago = request.FechaEfecto,
                    ImporteOperacion = 100,
                    ImpuestosPrimerPago = 21,
                    PrimaTotalPorPago = 1500,
                    PrimaTotalSeguro = 20000,
                    TipoProducto = TipoProductoSalud.Prestige,
                    FormaPago = request.FormaDePago
                },
            }
        };

        // The request is read only inside the initializer above, so PreExecute sees no further use
        // of it.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns only a new operation id. The request is not read and nothing is stored, so calling
    /// GetSimulacion with this id does not return the simulated data.
    /// </summary>
    public async Task<SimularOperacionSeguroSaludResponse> SimularSeguroSalud(
        [Body] SimularOperacionSeguroSaludRequest request)
    {
        // Guid.NewGuid gives a different value on every call, so two identical requests receive
        // different ids.
        var response = new SimularOperacionSeguroSaludResponse()
        {
            IdOperacion = Guid.NewGuid()
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Reports a started operation with Error false and an empty Mensaje, so a caller that checks
    /// Error always moves on to signing through the fixed UrlFirma value. The request is not read.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarSeguroSalud([Body] IniciarSeguroSaludRequest request)
    {
        // IdOperacion is a string here, while SimularSeguroSalud and GetSimulacion use Guid.
        // Guid.ToString() gives the 36-character hyphenated form, which Guid.Parse can turn back
        // into the same Guid.
        var response = new IniciarOperacionResponse
        {
            IdOperacion = Guid.NewGuid().ToString(),
            Error = false,
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Always returns EstadoFirma.Aceptada with a fixed success title and message, whatever
    /// operation the request names. A client's rejection path therefore cannot be reached through
    /// this class.
    /// </summary>
    public async Task<FinalizarSeguroSaludResponse> FinalizarSeguroSalud([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarSeguroSaludResponse
        {
            EstadoFirma = EstadoFirma.Aceptada,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "La Operación de contratación del seguro de salud ha sido realizada satisfactoriamente"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// idOperacion is not used. The returned IdOperacion is a new Guid, so it never equals the id
    /// that was asked for, and every call returns the same sample simulation apart from its ids and
    /// clock-based dates.
    /// </summary>
    public async Task<GetSimulacionSeguroSaludResponse> GetSimulacion([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Each DateTime.Now read is separate, so FechaEfecto, the birth dates and
        // FechaDelPrimerPago can differ by the time between reads, and all of them are in local
        // time. Example: if the method runs at noon, FechaEfecto is noon the next day and both
        // birth dates fall thirty years before the moment they were read.
        var response = new GetSimulacionSeguroSaludResponse
        {
            IdOperacion = Guid.NewGuid(),
            FechaEfecto = DateTime.Now.AddDays(1),
            TipoProducto = TipoProductoSalud.Active,
            BuenEstadoSalud = true,
            TomadorIgualAsegurado = true,

            Tomador = new TomadorSeguroSalud
            {
                Nombre = "Juan",
                Apellido1 = "Apellido1",
                Apellido2 = "Apellido2",
                Direccion = "Dirección 1",
                Domicilio = "Domicilio 1",
                CodigoPostal = "00000",
                Localidad = "Localidad 1",
                Poblacion = "Poblacion 1",
                Provincia = "Provincia 1",
                Telefono = "666666666",
                FechaNacimiento = DateTime.Now.AddYears(-30),
                TomadorIgualAsegurado = true
            },

            Asegurados = new List<AseguradoSeguroSalud>
            {
                new AseguradoSeguroSalud
                {
                    // The single insured entry carries its own name and document number in
                    // DatosAdicionales, kept apart from the Tomador fields above. Orden is set to
                    // 1.
                    FechaNacimiento = DateTime.Now.AddYears(-30),

                    DatosAdicionales = new DatosAdicionalesAseguradoSaludDto
                    {
                        Nombre = "Nombre 2",
                        Apellidos = "Apellidos 2",
                        NumeroDocumento = "123456789X",
                        Orden = 1
                    },
                }
            },

            Modalidad = new ModalidadSalud
            {
                CodigoProducto = 1,
                TipoProducto = TipoProductoSalud.Active,
                PrimaTotalSeguro = 10,
                ImporteOperacion = 20,
                FormaPago = FormaPagoSeguroSalud.Anual,
                PrimaTotalPorPago = 25,
                ImpuestosPrimerPago = 30,
                FechaDelPrimerPago = DateTime.Now,
                CapitalAccidenteAsegurado = new List<decimal>
                {
                    10,
                    20
                },
                CapitalAsegurado = 40
            }
        };

        // PreExecute runs after the clock reads, so any delay it adds makes FechaEfecto and the
        // other dates slightly older by the time the caller receives them.
        await PreExecute();

        return await Task.FromResult(response);
    }

    // ReSharper disable once InconsistentNaming
    public async Task<GetSimulacionesSaludResponse> GetSimulacionesSalud()
    {
        // Lists two saved simulations for the same Dni with different product types. Each gets
        // FechaSimulacion from its own DateTime.Now read and its own new Guid, and GetSimulacion
        // never matches either of those ids.
        var response = new GetSimulacionesSaludResponse
        {
            Simulaciones = new List<DatosBasicosSimulacionSalud>()
            {
                new DatosBasicosSimulacionSalud
                {
                    Dni = "12345678X",
                    TipoProducto = TipoProductoSalud.Active,
                    FechaSimulacion = DateTime.Now,
                    IdOperacion = Guid.NewGuid()
                },

                new DatosBasicosSimulacionSalud
                {
                    Dni = "12345678X",
                    TipoProducto = TipoProductoSalud.MedicalPack,
                    FechaSimulacion = DateTime.Now,
                    IdOperacion = Guid.NewGuid()
                }
            }
        };

        // Same order as the other methods: the list is complete before PreExecute runs.
        await PreExecute();

        return await Task.FromResult(response);
    }

    // ReSharper disable once InconsistentNaming
    public async Task<GuardarProyectoSeguroSaludResponse> GuardarProyecto([Body] GuardarProyectoSeguroSaludRequest request)
    {
        // Rejected is false with an empty RejectedMessage, so saving a project never fails here.
        // The returned IdOperacion is a new Guid that has no link to the request's contents.
        var response = new GuardarProyectoSeguroSaludResponse
        {
            IdOperacion = Guid.NewGuid(),
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// idOperacion is ignored, so every operation receives the same file bytes under the same name.
    /// </summary>
    public async Task<ObtenerJustificanteSeguroSaludResponse> GetJustificante([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Decodes DemoConstants.FicheroDemoBase64 into a new byte array on every call, so each
        // caller owns the array it gets. Convert.FromBase64String throws FormatException on
        // malformed input, and that exception would surface before PreExecute runs.
        var response = new ObtenerJustificanteSeguroSaludResponse
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            Nombre = "Justificante-Seguro-Salud-Demo"
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

// ReSharper disable once InconsistentNaming
    public async Task<ObtenerPrecontratoSeguroSaludResponse> ObtenerPrecontratoSeguroSalud([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Decodes the same constant as GetJustificante, so the precontract document and the
        // receipt are byte-identical and only their names differ. With Rejected false and an empty
        // message, the document is offered on every call. idOperacion is not read.
        var response = new ObtenerPrecontratoSeguroSaludResponse
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "Precontrato-Seguro-Salud-Demo",
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

// ReSharper disable once InconsistentNaming
    public async Task<FirmarPrecontratoSeguroSaludResponse> FirmarPrecontractualSeguroSalud(
        FirmarPrecontratoSeguroSaludRequest request)
    {
        // Signing the precontract is reported as accepted on every call, and the request is not
        // read. A client's handling of Rejected true therefore cannot be exercised here.
        var response = new FirmarPrecontratoSeguroSaludResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };

        // As in the other methods, an exception from PreExecute replaces this accepted result.
        await PreExecute();

        return await Task.FromResult(response);
    }
}
