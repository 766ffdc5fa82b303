/*
 * Answers every ISegurosDecesosService operation with a response built in memory from literals,
 * the current clock and fresh GUIDs, and no method reads its request or idOperacion argument. Each
 * method follows the same sequence: construct the response object, await the inherited PreExecute,
 * then return the response through an already-completed Task.FromResult. No state is kept between
 * calls. An identifier produced by GuardarProyectoSeguroDecesos, SimularOperacionSeguroDecesos or
 * IniciarSeguroDecesos therefore never reappears elsewhere, and the getters that take idOperacion
 * return the same content for any value. Where a method sets Rejected or Error, it sets it to
 * false with an empty message.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// PreExecute comes from BaseServiceDemo. DemoConstants supplies the document bytes. Nothing else
/// outside this class is called.
/// </summary>
public class SegurosDecesosServiceDemo : BaseServiceDemo, ISegurosDecesosService
{
    /// <summary>
    /// The request is ignored and the signature state is always FirmaFinalizada with a fixed title
    /// and message, so a caller that branches on EstadoFirma always takes the completed path.
    /// </summary>
    public async Task<FinalizarSeguroDecesosResponse> FinalizarSeguroDecesos([Body] FinalizarOperacionRequest request)
    {
        // The response is built before PreExecute is awaited. If PreExecute throws, this object is
        // discarded and the exception reaches the caller instead.
        var response = new FinalizarSeguroDecesosResponse()
        {
            EstadoFirma = EstadoFirmaSeguroDecesos.FirmaFinalizada,
            Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
            Titulo = "Operación aceptada correctamente",
        };

        // This is the only awaited work in the method. Its placement between construction and
        // return is the same in every method of this class.
        await PreExecute();

        // Task.FromResult wraps the already-built object in a completed task, so the await yields
        // the same instance at once; returning response directly would behave the same inside this
        // async method.
        return await Task.FromResult(response);
    }

    public async Task<FirmarPrecontratoSeguroDecesosResponse> FirmarPrecontratoSeguroDecesos(FirmarPrecontratoSeguroDecesosRequest request)
    {
        // Rejected false with an empty RejectedMessage marks the precontract signature as accepted
        // whatever the request contains.
        var response = new FirmarPrecontratoSeguroDecesosResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Supplies the master data the contracting flow needs in one response: document links, three
    /// legal texts, and the province, street-type and payment-method lists. List order here is the
    /// order the caller receives.
    /// </summary>
    public async Task<GetDatosMaestrosSeguroDecesosResponse> GetDatosMaestros()
    {
        // The three Texto values separate paragraphs with HTML line-break tags, so a consumer must
        // render them as HTML or the tags appear as text. TiposVia pairs a short code with an
        // uppercase description, for example CL with CALLE, in thirteen entries sorted by
        // description. FormasPago pairs each FormasPagoSeguroDecesos value with a display label in
        // five entries starting with IndefinidoUnDefined, so a picker built from it lists that
        // option first.
        var response = new GetDatosMaestrosSeguroDecesosResponse()
        {
            UrlDocumentoPdfCondicionesParticulares = "https://www3.bancodirecto.example/htmanuncio/dc533401a.pdf",
            UrlDocumentoInformacionPreviaContrato = "https://www3.bancodirecto.example/htmanuncio/ip533401a.pdf",
            TextoCondicionesLegalesSeguroDecesos = "El tomador/asegurado manifiesta haber recibido y leído con anterioridad suficiente a la contratación los siguientes documentos: (i) la información precontractual del mediador de seguros, emitida por Talvotix Mediación de Seguros, S.A.U., como (ii) la información previa a la celebración del contrato de seguro , emitida por Aseguradora Modelo, S.A. como (iii) toda la información requerida por el artículo 122 del Real Decreto 1060/2015, de Ordenación, supervisión y solvencia de las entidades aseguradoras y reaseguradoras. .<br/><br/>El Tomador/ asegurado declara ser ciertos los datos contenidos en la declaración de riesgo, que ha sido rellenada personalmente por el tomador/ asegurado y en la que no ha omitido ningún dato. .<br/><br/>El Tomador/ asegurado declara recibir y muestra su conformidad con el contenido de las condiciones particulares, generales y especiales, del seguro concertado y, en particular, el Tomador/ asegurado recibe y acepta expresamente las cláusulas destacadas en negrita que se corresponden con las exclusiones y cláusulas limitativas del contrato.",
            TextoTratamientoDatosPersonalesPublicidad = "Talvotix Banco S.A. (en adelante Talvotix), le informa que sus datos de carácter personal serán almacenados en un fichero cuyo responsable es Talvotix, destinataria de la información, ubicado en su sede social (Plaza Ejemplo, 1 00000 Ciudad Ejemplo), para tramitar la presente solicitud, y con fines publicitarios y de prospección comercial, de forma que Talvotix pueda dirigirle ofertas, de forma general o adaptadas a su específico perfil comercial, de todos aquellos productos y servicios de Talvotix, de los productos, servicios y actividades de las entidades del grupo Talvotix cuya actividad figura en el tablón de anuncios existente en cada una de las oficinas de Talvotix y en la web www.banco.example, de todas las promociones comerciales que realice Talvotix de productos propios y de otras empresas y de los servicios y actividades realizadas, promovidas o patrocinadas por, la Fundación Bancaria Talvotix, la Fundación Ejemplo A, Fundación Ejemplo B y la Fundación Ejemplo C.<br/><br/>El abajo firmante autoriza el tratamiento de sus datos personales suministrados para las finalidades señaladas. El abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a las entidades del grupo Talvotix, cuya razón social, tipo de actividad y domicilio figuran en el tablón de anuncios existente en cada una de las oficinas de Talvotix y en www.banco.example.<br/><br/>En el caso de que nuevas entidades se integren en el grupo Talvotix, la comunicaciñón se producirá transcurrido un mes desde la inclusión de la entidad en el citado Tablón de Anuncios, de los que el abajo firmante queda enterado y consiente expresamente. Igualmente, el abajo firmante consiente y queda notificado de que, en este caso (o, caso de no tener vinculación con aquellas entidades, en el momento en que solicite o formalice con aquellas cualquier operación, servicio o actividad), son comunicados a Talvotix todos sus datos de carácter personal que obran en el fichero de todas aquellas entidades. La finalidad de estas cesiones es la de recibir información publicitaria y promocional de los productos, servicios y actividades de cada una de las entidades del grupo Talvotix, la de asegurar el buen fin de las operaciones con el grupo Talvotix y permitir el inicio, desarrollo e incremento de la relación negocial con el grupo Talvotix.<br/><br/>El abajo firmante presta su consentimiento expreso tanto a Talvotix, como a las entidades del grupo Talvotix cesionarias, para que puedan remitirle o dirigirle cualquier comunicación comercial o publicitaria, a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS…) así como por medios no electrónicos (correo postal, teléfono…).<br/><br/>Del mismo modo, el abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a la Fundación Bancaria Talvotix, la Fundación Ejemplo A, Fundación Ejemplo B y Fundación Ejemplo C, cuyo domicilio y actividad figuran en el Tablón de Anuncios existente en todas las oficinas del Grupo Talvotix y en www.banco.example, con la exclusiva finalidad de recibir información sobre las actividades y servicios realizadas por estas entidades a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS,…) así como medios no electrónicos (correo postal, teléfono,…).<br/><br/>Así mismo el abajo firmante queda notificado y consiente expresamente que, en este acto, sus datos personales (número de identificación fiscal, parentesco, sexo, fecha de nacimiento y nombre y apellidos) así como los del resto de intervinientes en caso de haberlos, son comunicados a la Compañía Aseguradora: ASEGURADORA MODELO, Compañía de Seguros y Reaseguros, S.A. ASMOD CIF: A-00000000, con sede social en Avda. Ejemplo, 1 - 00000 Ciudad Ejemplo, para la gestión y tramitación de su petición.<br/><br/>Le informamos, asimismo, que puede ejercer sus derechos de revocación, acceso, oposición, recitificación y cancelación de sus datos personales incluidos en los ficheros de Talvotix y en los ficheros del resto de las entidades del grupo Talvotix, dirigiéndose por escrito, acreditando su identidad, al Servicio de Atención al Cliente del Grupo Talvotix (Plaza Ejemplo 1-00000 Ciudad Ejemplo) o a atencioncliente@banco.example y respoecto de las fundaciones expresadas, en su domicilio social.<br/><br/>",
            TextoDetallePresupuestoSimulacionSeguroDecesos = "Los datos de su simulación tienen carácter meramente informativo para el interesado, no siendo por tanto una proposición de seguro a efectos del Artículo 6, Apartado 1 de la ley 50/80 de Contrato de Seguro.<br/><br/>Una vez guardada, esta simulación tiene una validez de 5 días naturales.<br/><br/>La contratación de la póliza con la prima calculada elaborado de acuerdo con la tarifa en vigor a la fecha del día de emisión y con la información que usted nos ha facilitado estará, en todo caso, supeditada a la realidad de los datos facilitados.<br/><br/>El primer recibo podrá variar con respecto a esta cantidad ya que incorporará los impuestos vigentes (0,15% sobre la prima). Si contratase la póliza durante los últimos 15 días del mes, el importe del primer recibo incluirá la prima de los días correspondientes sumada a la del siguiente periodo seleccionado en la forma de pago.<br/><br/>Coberturas sujetas a lo establecido en el condicionado general y particular de la póliza.<br/><br/>Seguro comercializado por Talvotix Meidación de Seguros, S.A.U., Operador de Banca Seguros Vinculado nº Registro de la D.G.S.Y.F.P OV.0000, en la red de distribución de Talvotix Banco S.A. Inscrita en el Registro Mercantil de Ciudad Ejemplo, tomo 0000, folio 000, hoja X-00000, y domicilio social en el Paseo Ejemplo nº1, de Ciudad Ejemplo. Concertado Seguro de Responabilidad Civil. Entidades aseguradoras, consulte aquí. Compañía aseguradora: Asmod, Aseguradora Modelo, Compañía de Seguros y Reaseguros, S.A. ASMOD CIF: A-00000000, con ubicación en Avda. Ejemplo, 1, 00000 Ciudad Ejemplo.<br/><br/>",
            UrlDocumentoCoberturasSeguroDecesos = "https://www3.bancodirecto.example/htmanuncio/Coberturas%20seguro%20decesos.pdf",
            Provincias = new List<ProvinciaDto>
            {
                new ProvinciaDto
                {
                    // Province codes are strings, so the leading zero survives and "01" stays two
                    // characters instead of becoming 1. The list holds four entries, so a lookup
                    // for any other code finds nothing.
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
                },
            },
            TiposVia = new List<TipoVia>
            {
                new TipoVia {Codigo = "AVD", Descripcion = "AVENIDA"},
                new TipoVia {Codigo = "BDA", Descripcion = "BARRIADA"},
                new TipoVia {Codigo = "CL", Descripcion = "CALLE"},
                new TipoVia {Codigo = "CJN", Descripcion = "CALLEJA/CALLEJON"},
                new TipoVia {Codigo = "CNO", Descripcion = "CAMINO"},
                new TipoVia {Codigo = "CRA", Descripcion = "CARRETERA"},
                new TipoVia {Codigo = "CAS", Descripcion = "CASERIO"},
                new TipoVia {Codigo = "COL", Descripcion = "COLONIA"},
                new TipoVia {Codigo = "CTA", Descripcion = "CUESTA"},
                new TipoVia {Codigo = "EDF", Descripcion = "EDIFICIO"},
                new TipoVia {Codigo = "GTA", Descripcion = "GLORIETA"},
                new TipoVia {Codigo = "GPO", Descripcion = "GRUPO"},
                new TipoVia {Codigo = "PZA", Descripcion = "PLAZA"},
            },
            FormasPago = new List<KeyValuePair<FormasPagoSeguroDecesos, string>>
            {
                new KeyValuePair<FormasPagoSeguroDecesos, string>(FormasPagoSeguroDecesos.IndefinidoUnDefined, "Indefinido"),
                new KeyValuePair<FormasPagoSeguroDecesos, string>(FormasPagoSeguroDecesos.Anual, "Anual"),
                new KeyValuePair<FormasPagoSeguroDecesos, string>(FormasPagoSeguroDecesos.Mensual, "Mensual"),
                new KeyValuePair<FormasPagoSeguroDecesos, string>(FormasPagoSeguroDecesos.Trimestral, "Trimestral"),
                new KeyValuePair<FormasPagoSeguroDecesos, string>(FormasPagoSeguroDecesos.Semestral, "Semestral"),
            },
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        // As elsewhere, the large initializer above is fully evaluated before this await.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// A new GUID is generated as IdOperacion on every call and is not stored. Two saves of the
    /// same project return different ids, and neither id changes what ObtenerSimulacion later
    /// returns.
    /// </summary>
    public async Task<GuardarProyectoSeguroDecesosResponse> GuardarProyectoSeguroDecesos([Body] GuardarProyectoSeguroDecesosRequest request)
    {
        var response = new GuardarProyectoSeguroDecesosResponse()
        {
            IdOperacion = Guid.NewGuid(),
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Unlike the Guardar and Simular operations, IdOperacion here is a string: Guid.ToString()
    /// gives the 36-character hyphenated form of five hex groups, 8-4-4-4-12. Error false with an
    /// empty Mensaje marks success, and UrlFirma is the same fixed absolute link for every call.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarSeguroDecesos([Body] IniciarSeguroDecesosRequest request)
    {
        var response = new IniciarOperacionResponse()
        {
            IdOperacion = Guid.NewGuid().ToString(),
            Error = false,
            Mensaje = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl",
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<GetCoberturasSeguroDecesosResponse> ObtenerCoberturasSeguroDecesos()
    {
        // Three fixed coverage names. No Rejected value is set on this response, so it carries
        // whatever default the response type gives it.
        var response = new GetCoberturasSeguroDecesosResponse()
        {
            Coberturas = new List<string>
            {
                "Cobertura1 Demo",
                "Cobertura2 Demo",
                "Cobertura3 Demo",
            },
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// The [AliasAs] name matches the C# parameter name. The value is not read, so every operation
    /// id gets the same file bytes and name.
    /// </summary>
    public async Task<GetJustificanteSeguroDecesosResponse> ObtenerJustificanteSeguroDecesos([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Convert.FromBase64String decodes DemoConstants.FicheroDemoBase64 on each call into a new
        // byte array. If that constant were not valid Base64, this throws FormatException before
        // PreExecute runs.
        var response = new GetJustificanteSeguroDecesosResponse()
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            Nombre = "Justificante-Seguro-Decesos-Demo",
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<GetModalidadSeguroDecesosResponse> ObtenerModalidadSeguroDecesos([Body] GetModalidadSeguroDecesosRequest request)
    {
        // CapitalAccidenteAsegurado has eleven values: 6310 and 63 followed by nine zeros. Every
        // figure in this quote equals those in ObtenerSimulacion's Modalidad, so changing one side
        // alone makes the quote and the stored simulation disagree. FechaDelPrimerPago uses
        // DateTime.Now.AddMonths(1), which keeps the day of month or clamps it to the month's last
        // day. A call on the 31st before a 30-day month gives the 30th. Because the value uses
        // local time, it depends on the server's time zone.
        var response = new GetModalidadSeguroDecesosResponse()
        {
            CapitalAccidenteAsegurado = new List<decimal> { 6310, 63, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m },
            PrimaTotalSeguro = 41.93m,
            ImporteOperacion = 27.82m,
            FormaDePago = FormasPagoSeguroDecesos.Anual,
            CapitalAsegurado = 4462.50m,
            FechaDelPrimerPago = DateTime.Now.AddMonths(1),
            ImpuestosPrimerPago = 0.03m,
            PrimaTotalPorPago = 41.84m,
            Errores = new List<ErrorBaseSeguroDecesos>(),
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Same decoded bytes as ObtenerJustificanteSeguroDecesos under a different name. The
    /// idOperacion argument is ignored.
    /// </summary>
    public async Task<GetPrecontratoSeguroDecesosResponse> ObtenerPrecontratoSeguroDecesos([AliasAs("idOperacion")] Guid idOperacion)
    {
        var response = new GetPrecontratoSeguroDecesosResponse()
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "NombrePrecontratoSeguroDecesos_Demo",
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<GetSimulacionSeguroDecesosResponse> ObtenerSimulacion([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Every date is relative to DateTime.Now at the moment of the call: the insured was born
        // 30 years back, the policyholder 33 years back, the effect date is tomorrow and the first
        // payment is one month ahead. AddYears on 29 February lands on 28 February when the target
        // year is not a leap year. TomadorIgualAsegurado is true while the two records keep
        // separate names.
        var response = new GetSimulacionSeguroDecesosResponse()
        {
            Asegurados = new List<AseguradoDecesos>
            {
                new AseguradoDecesos
                {
                    // Orden 1 marks the single insured. Apellidos holds both surnames in one
                    // comma-separated string, whereas Tomador splits them into Apellido1 and
                    // Apellido2.
                    DatosAdicionales = new DatosAdicionalesAsegurado
                    {
                        Nombre = "NombreDemo",
                        Apellidos = "ApellidoPrimeroDemo, ApellidoSegundoDemo",
                        NumeroDocumento = "12123456A",
                        Orden = 1,
                    },
                    FechaNacimiento = DateTime.Now.AddYears(-30),
                },
            },
            FechaEfecto = DateTime.Now.AddDays(1),
            FormaDePago = FormasPagoSeguroDecesos.Anual,
            Modalidad = new ModalidadDecesosDto
            {
                CapitalAccidenteAsegurado = new List<decimal> { 6310, 63, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m, 0.00m },
                PrimaTotalSeguro = 41.93m,
                ImporteOperacion = 27.82m,
                FormaDePago = FormasPagoSeguroDecesos.Anual,
                CapitalAsegurado = 4462.50m,
                FechaDelPrimerPago = DateTime.Now.AddMonths(1),
                ImpuestosPrimerPago = 0.03m,
                PrimaTotalPorPago = 41.84m,
            },
            Tomador = new TomadorSeguroDecesos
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
                TomadorIgualAsegurado = true,
            },
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        // The whole nested graph is built before this await, so all DateTime.Now reads happen
        // before PreExecute.
        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<GetSimulacionesSeguroDecesosResponse> ObtenerSimulacionesSeguroDecesos()
    {
        // Returns two entries for the same Dni, dated one and two days before the call, newest
        // first. Each IdOperacion is a new GUID on every call, so the ids change every time and
        // match none returned by other methods.
        var response = new GetSimulacionesSeguroDecesosResponse()
        {
            Simulaciones = new List<DatosBasicosSimulacionSeguroDecesos>
            {
                new DatosBasicosSimulacionSeguroDecesos
                {
                    Dni = "12345678X",
                    FechaSimulacion = DateTime.Now.AddDays(-1),
                    IdOperacion = Guid.NewGuid()
                },
                new DatosBasicosSimulacionSeguroDecesos
                {
                    Dni = "12345678X",
                    FechaSimulacion = DateTime.Now.AddDays(-2),
                    IdOperacion = Guid.NewGuid()
                }
            },
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<SimularOperacionSeguroDecesosResponse> SimularOperacionSeguroDecesos([Body] SimularOperacionSeguroDecesosRequest request)
    {
        // This follows the same pattern as GuardarProyectoSeguroDecesos: a fresh unstored GUID and
        // a non-rejected result, with the simulation request left unread.
        var response = new SimularOperacionSeguroDecesosResponse()
        {
            IdOperacion = Guid.NewGuid(),
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        // If PreExecute throws here, the GUID generated above is lost with the response, and a
        // retry returns a different one.
        await PreExecute();

        return await Task.FromResult(response);
    }
}
