/*
 * Serves every car-insurance operation of ISegurosAutoService from fixed, in-memory data. Each
 * public method builds a new response object from literals, fills a few fields from DateTime.Now,
 * Guid.NewGuid or a Base64 decode, then awaits PreExecute from BaseServiceDemo and returns the
 * object. The class has no fields, so no state passes between calls and the methods can be called
 * in any order. No response is shaped by its arguments, so each call gives the same content apart
 * from clock- and Guid-based values. Several values match across methods, such as the licence-type
 * Id and country code in GetSimulacion, so a client can resolve them against the lists returned
 * elsewhere.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.Services;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Every method follows the same sequence: build the whole response, await PreExecute, then
    /// await Task.FromResult(response). These are async methods, so an exception thrown while the
    /// response is built does not reach the caller directly. For example, a bad Base64 constant in
    /// GetJustificante is stored in the returned task, and PreExecute never runs. An exception from
    /// PreExecute also faults the task, and the built object is dropped. The Refit AliasAs and Body
    /// attributes on parameters describe HTTP request mapping for Refit; in a direct call on this
    /// class they do not change the argument values.
    /// </summary>
    public class SegurosAutoServiceDemo : BaseServiceDemo, ISegurosAutoService
    {
        /// <summary>
        /// Método que obtiene los datos maestros de seguros de automóviles
        /// </summary>
        /// <returns></returns>
        public async Task<GetDatosMaestrosAutomovilResponse> GetDatosMaestrosAutomovil()
        {
            // A new response is built on every call, so a caller may change the returned lists
            // without affecting later calls. The four UrlDocumento fields are absolute URL strings
            // with spaces percent-encoded as %20, handed back as they are. The three Texto fields
            // are verbatim (@) strings whose paragraphs are separated by <br/><br/>. A client has
            // to render them as HTML or split on that marker to keep the breaks. The
            // FormaPagoAutomovil, TipoAseguradora and UsoDelVehiculo lists are List<KeyValuePair>
            // rather than dictionaries. They keep their listed order, allow repeated keys, and a
            // lookup by enum value means scanning the list.
            var response = new GetDatosMaestrosAutomovilResponse
            {
                UrlDocumentoPdfCondiciones = "https://documentos.brenal.example/htmanuncio/Condiciones%20de%20tratamiento%20de%20datos%20y%20publicidad.pdf",
                UrlDocumentoInformacionPreviaContrato = "http://documentos.brenal.example/htmanuncio/Cyvelin-informacion-previa-Autos.pdf",
                UrlDocumentoCoberturas = "https://documentos.brenal.example/htmanuncio/Coberturas%20seguro%20auto.pdf",
                UrlDocumentoDocumentosCondicionesParticularesGeneralesEspeciales = "http://documentos.brenal.example/htmanuncio/nm029794a.pdf",
                Provincias = new List<ProvinciaDto>
                {
                    new ProvinciaDto{
                        // Provinces are listed in CodigoProvincia order, 52 entries from "01" to
                        // "52". Each code is a two-character zero-padded string, so string order
                        // and numeric order agree. AbreviaturaProvincia is always two characters;
                        // one-letter abbreviations carry a trailing space, as in "A " for code
                        // "03". Comparing against an unpadded letter therefore needs Trim first.
                        // NombreProvincia is uppercase and, apart from one name with Ñ,
                        // unaccented, so matching typed input calls for upper-casing and accent
                        // folding. GetDatosDgtAutomovil reports ProvinciaMatriculacion in this
                        // same spelling.
                        CodigoProvincia = "01",
                        AbreviaturaProvincia = "VI",
                        NombreProvincia = "ALAVA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "02",
                        AbreviaturaProvincia = "AB",
                        NombreProvincia = "ALBACETE"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "03",
                        AbreviaturaProvincia = "A ",
                        NombreProvincia = "ALICANTE"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "04",
                        AbreviaturaProvincia = "AL",
                        NombreProvincia = "ALMERIA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "05",
                        AbreviaturaProvincia = "AV",
                        NombreProvincia = "AVILA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "06",
                        AbreviaturaProvincia = "BA",
                        NombreProvincia = "BADAJOZ"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "07",
                        AbreviaturaProvincia = "PM",
                        NombreProvincia = "BALEARES"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "08",
                        AbreviaturaProvincia = "B ",
                        NombreProvincia = "BARCELONA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "09",
                        AbreviaturaProvincia = "BU",
                        NombreProvincia = "BURGOS"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "10",
                        AbreviaturaProvincia = "CC",
                        NombreProvincia = "CACERES"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "11",
                        AbreviaturaProvincia = "CA",
                        NombreProvincia = "CADIZ"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "12",
                        AbreviaturaProvincia = "CS",
                        NombreProvincia = "CASTELLON"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "13",
                        AbreviaturaProvincia = "CR",
                        NombreProvincia = "CIUDAD REAL"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "14",
                        AbreviaturaProvincia = "CO",
                        NombreProvincia = "CORDOBA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "15",
                        AbreviaturaProvincia = "C ",
                        NombreProvincia = "A CORUÑA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "16",
                        AbreviaturaProvincia = "CU",
                        NombreProvincia = "CUENCA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "17",
                        AbreviaturaProvincia = "GE",
                        NombreProvincia = "GIRONA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "18",
                        AbreviaturaProvincia = "GR",
                        NombreProvincia = "GRANADA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "19",
                        AbreviaturaProvincia = "GU",
                        NombreProvincia = "GUADALAJARA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "20",
                        AbreviaturaProvincia = "SS",
                        NombreProvincia = "GUIPUZCOA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "21",
                        AbreviaturaProvincia = "H ",
                        NombreProvincia = "HUELVA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "22",
                        AbreviaturaProvincia = "HU",
                        NombreProvincia = "HUESCA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "23",
                        AbreviaturaProvincia = "J ",
                        NombreProvincia = "JAEN"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "24",
                        AbreviaturaProvincia = "LE",
                        NombreProvincia = "LEON"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "25",
                        AbreviaturaProvincia = "L ",
                        NombreProvincia = "LLEIDA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "26",
                        AbreviaturaProvincia = "LO",
                        NombreProvincia = "LA RIOJA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "27",
                        AbreviaturaProvincia = "LU",
                        NombreProvincia = "LUGO"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "28",
                        AbreviaturaProvincia = "M ",
                        NombreProvincia = "MADRID"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "29",
                        AbreviaturaProvincia = "MA",
                        NombreProvincia = "MALAGA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "30",
                        AbreviaturaProvincia = "MU",
                        NombreProvincia = "MURCIA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "31",
                        AbreviaturaProvincia = "NA",
                        NombreProvincia = "NAVARRA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "32",
                        AbreviaturaProvincia = "OR",
                        NombreProvincia = "ORENSE"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "33",
                        AbreviaturaProvincia = "O ",
                        NombreProvincia = "ASTURIAS"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "34",
                        AbreviaturaProvincia = "P ",
                        NombreProvincia = "PALENCIA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "35",
                        AbreviaturaProvincia = "GC",
                        NombreProvincia = "LAS PALMAS"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "36",
                        AbreviaturaProvincia = "PO",
                        NombreProvincia = "PONTEVEDRA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "37",
                        AbreviaturaProvincia = "SA",
                        NombreProvincia = "SALAMANCA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "38",
                        AbreviaturaProvincia = "TF",
                        NombreProvincia = "SANTA CRUZ DE TENERIFE"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "39",
                        AbreviaturaProvincia = "S ",
                        NombreProvincia = "CANTABRIA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "40",
                        AbreviaturaProvincia = "SG",
                        NombreProvincia = "SEGOVIA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "41",
                        AbreviaturaProvincia = "SE",
                        NombreProvincia = "SEVILLA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "42",
                        AbreviaturaProvincia = "SO",
                        NombreProvincia = "SORIA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "43",
                        AbreviaturaProvincia = "T ",
                        NombreProvincia = "TARRAGONA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "44",
                        AbreviaturaProvincia = "TE",
                        NombreProvincia = "TERUEL"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "45",
                        AbreviaturaProvincia = "TO",
                        NombreProvincia = "TOLEDO"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "46",
                        AbreviaturaProvincia = "V ",
                        NombreProvincia = "VALENCIA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "47",
                        AbreviaturaProvincia = "VA",
                        NombreProvincia = "VALLADOLID"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "48",
                        AbreviaturaProvincia = "BI",
                        NombreProvincia = "VIZCAYA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "49",
                        AbreviaturaProvincia = "ZA",
                        NombreProvincia = "ZAMORA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "50",
                        AbreviaturaProvincia = "Z ",
                        NombreProvincia = "ZARAGOZA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "51",
                        AbreviaturaProvincia = "CE",
                        NombreProvincia = "CEUTA"
                    },
                    new ProvinciaDto{
                        CodigoProvincia = "52",
                        AbreviaturaProvincia = "ML",
                        NombreProvincia = "MELILLA"
                    }
                },
                TextoTratamientoDatosPersonalesPublicidad =
                    @"Brenal Finanzas S.A. (en adelante Brenal), le informa que sus datos de carácter personal serán almacenados en un fichero cuyo responsable es Brenal, destinataria de la información, ubicado en su sede social (Plaza Mayor, 1 00000 Villaejemplo), para tramitar la presente solicitud, y con fines publicitarios y de prospección comercial, de forma que Brenal pueda dirigirle ofertas, de forma general o adaptadas a su específico perfil comercial, de todos aquellos productos y servicios de Brenal, de los producots, servicios y actividades de las entidades del grupo Brenal cuya actividad figura en el tablón de anuncios existente en cada una de las oficinas de Brenal y en la web www.brenal.example, de todas las promociones comerciales que realice Brenal de productos propios y de otras empresas y de los servicios y actividades realizadas, promovidas o patrocinadas por, la Fundación Bancaria Brenal, la Fundación Alfa, la Fundación Beta y la Fundación Gamma.<br/><br/>El abajo firmante autoriza el tratamiento de sus datos personales suministrados para las finalidades señaladas. El abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a las entidades del grupo Brenal, cuya razón social, tipo de actividad y domicilio figuran en el tablón de anuncios existente en cada una de las oficinas de Brenal y en www.brenal.example.<br/><br/>En el caso de que nuevas entidades se integren en el grupo Brenal, la comunicaciñón se producirá transcurrido un mes desde la inclusión de la entidad en el citado Tablón de Anuncios, de los que el abajo firmante queda enterado y consiente expresamente. Igualmente, el abajo firmante consiente y queda notificado de que, en este caso (o, caso de no tener vinculación con aquellas entidades, en el momento en que solicite o formalice con aquellas cualquier operación, servicio o actividad), son comunicados a Brenal todos sus datos de carácter personal que obran en el fichero de todas aquellas entidades. La finalidad de estas cesiones es la de recibir información publicitaria y promocional de los productos, servicios y actividades de cada una de las entidades del grupo Brenal, la de asegurar el buen fin de las operaciones con el grupo Brenal y permitir el inicio, desarrollo e incremento de la relación negocial con el grupo Brenal.<br/><br/>El abajo firmante presta su consentimiento expreso tanto a Brenal, como a las entidades del grupo Brenal cesionarias, para que puedan remitirle o dirigirle cualquier comunicación comercial o publicitaria, a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS…) así como por medios no electrónicos (correo postal, teléfono…).<br/><br/>Del mismo modo, el abajo firmante queda notificado y consiente expresamente que, en este acto, todos sus datos (actuales y futuros) son comunicados a la Fundación Bancaria Brenal, la Fundación Alfa, la Fundación Beta y la Fundación Gamma, cuyo domicilio y actividad figuran en el Tablón de Anuncios existente en todas las oficinas del Grupo Brenal y en www.brenal.example, con la exclusiva finalidad de recibir información sobre las actividades y servicios realizadas por estas entidades a través del correo electrónico o de cualquier otro medio de comunicación electrónica equivalente (e-mail, SMS,…) así como medios no electrónicos (correo postal, teléfono,…).<br/><br/>Así mismo el abajo firmante queda notificado y consiente expresamente que, en este acto, sus datos personales (número de identificación fiscal, parentesco, sexo, fecha de nacimiento y nombre y apellidos) así como los del resto de intervinientes en caso de haberlos, son comunicados a la Compañía Aseguradora: CAJA DE SEGUROS REUNIDOS, Compañía de Seguros y Reaseguros, S.A. CYVELIN CIF: A-28013050, con sede social en Avda. de Burgos, 109 - 28050 Madrid, para la gestión y tramitación de su petición.<br/><br/>Le informamos, asimismo, que puede ejercer sus derechos de revocación, acceso, oposición, recitificación y cancelación de sus datos personales incluidos en los ficheros de Brenal y en los ficheros del resto de las entidades del grupo Brenal, dirigiéndose por escrito, acreditando su identidad, al Servicio de Atención al Cliente del Grupo Brenal (Plaza Mayor 1-00000 Villaejemplo) o a atencioncliente@brenal.example y respoecto de las fundaciones expresadas, en su domicilio social.",

                TextoCondicionesLegalesSeguroAutomovil =
                    @"El tomador/asegurado manifiesta haber recibido y leído con anterioridad suficiente a la contratación los siguientes documentos: (i) la información precontractual del mediador de seguros, emitida por Brenal Mediación de Seguros, S.A.U., como (ii) la información previa a la celebración del contrato de seguro, emitida por Caja de Seguros Reunidos, S.A. como (iii) toda la información requerida por el artículo 122 del Real Decreto 1060/2015, de Ordenación, supervisión y solvencia de las entidades aseguradoras y reaseguradoras. El Tomador/asegurado declara ser ciertos los datos contenidos en la declaración de riesgo, que ha sido rellenada personalmente por el tomador/asegurado y en la que no ha omitido ningún dato.<br/><br/>El tomador/asegurado declara recibir y muestra su conformidad con el contenido de las condiciones particulares, generales y especiales, del seguro concertado y, en particular, el tomador/asegurado recibe y acepta expresamente las cláusulas destacadas en negrita que se corresponden con las exclusiones y cláusulas limitativas del contrato.",

                TextoInfoDatosSimulacion =
                    @"Los datos de su simulación tienen carácter meramente informativo para el interesado, no siendo por tanto una proposición de seguro a efectos del Artículo 6, Apartado 1 de la Ley 50/80 de Contrato de Seguro.<br/><br/>Una vez guardada, esta simulación tiene una validez de 15 días naturales desde hoy día 27/02/2023.<br/><br/>La contratación de la póliza con la prima calculada elaborada de acuerdo con la tarifa en vigor a la fecha del día de emisión y con la información que usted nos ha facilitado estará, en todo caso, supeditada a la realidad de los datos facilitados.<br/><br/>Coberturas sujetas a lo establecido en el condicionado general y particular de la póliza. Queda excluido el uso profesional del vehículo para transporte de carga y los vehículos en contrato de renting. El uso será exclusivamete particular.<br/><br/>Seguro comercializado por Brenal Mediación de Seguros, S.A.U., Operador de Banca Seguros Vinculado nº Registro de la D.G.S.Y.F.P. OV-0039, en la red de distribución de Brenal Finanzas S.A. Inscrita en el Registro Mercantil de Villaejemplo, tomo 2943, folio 160, hoja Z-17593, y domicilio social en Calle Ejemplo nº 1, de Villaejemplo. Concertado Seguro de Responsabilidad Civil. Entidades aseguradoras, consulte aquí. Compañía aseguradora: Cyvelin, Caja de Seguros Reunidos, Compañía de Seguros y Reaseguros, S.A. CYVELIN CIF: A-28013050, con ubicación en Avda. Burgos, 109, 28050 Madrid.",

                TiposDeVia = new List<TipoVia>
                {
                    new TipoVia
                    {
                        // Thirteen street types, listed in alphabetical order of Descripcion.
                        // Codigo is an uppercase string of two or three letters; "CL" is the only
                        // two-letter one. Descripcion is uppercase without accents, and one entry
                        // joins two words with a slash. A client resolving a TipoVia value against
                        // this list must cope with null. GetSimulacion returns null there for the
                        // Tomador, the Propietario and every Conductor.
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

                FormaPagoAutomovil = new List<KeyValuePair<FormaPagoAutomovil, string>>
                {
                    new KeyValuePair<FormaPagoAutomovil, string>(FormaPagoAutomovil.Indefinido, "Indefinido"),
                    new KeyValuePair<FormaPagoAutomovil, string>(FormaPagoAutomovil.Anual, "Anual"),
                    new KeyValuePair<FormaPagoAutomovil, string>(FormaPagoAutomovil.Trimestral, "Trimestral"),
                    new KeyValuePair<FormaPagoAutomovil, string>(FormaPagoAutomovil.Semestral, "Semestral")
                },

                TipoAseguradora = new List<KeyValuePair<TipoAseguradora, string>>
                {
                    new KeyValuePair<TipoAseguradora, string>(TipoAseguradora.Indefinido, "Indefinido"),
                    new KeyValuePair<TipoAseguradora, string>(TipoAseguradora.SiCyvelin, "Sí, en el grupo CYVELIN"),
                    new KeyValuePair<TipoAseguradora, string>(TipoAseguradora.SiOtroGrupo, "Sí, en otra compañía")
                },

                UsoDelVehiculo = new List<KeyValuePair<UsoDelVehiculo, string>>
                {
                    new KeyValuePair<UsoDelVehiculo, string>(UsoDelVehiculo.UsoParticular, "Uso particular"),
                    new KeyValuePair<UsoDelVehiculo, string>(UsoDelVehiculo.UsoParticularMatriculadoEmpresa, "Uso particular matriculado a nombre de empresa")
                },

                Rejected = false,
                RejectedMessage = ""
            };

            // PreExecute gets no reference to the local response, so it cannot change the master
            // data built above. It runs only after the whole object exists, including the 52
            // provinces and the long texts. If PreExecute throws, the task returned by
            // GetDatosMaestrosAutomovil faults and the object is discarded.
            await PreExecute();

            // Task.FromResult wraps the finished response in a task that has already completed.
            // This await therefore resumes at once and hands back the same instance built above,
            // and the method's own task completes with it.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene las marcas de seguros de automóviles
        /// </summary>
        /// <returns></returns>
        public async Task<GetMarcasResponse> GetMarcasAutomoviles()
        {
            // Marcas is one flat list of uppercase brand strings. They are ordered alphabetically
            // with punctuation and spaces mostly ignored, and the two names starting with digits
            // come last. Ordinal order would put digits first, so a binary search over this list
            // could miss entries. Some entries differ only in punctuation or spacing, so matching
            // user input needs normalising rather than exact equality. MarcasDestacadas holds
            // seven entries with Orden 1 to 7 and Marca in mixed case. Linking a featured brand to
            // Marcas therefore needs a case-insensitive comparison such as
            // StringComparer.OrdinalIgnoreCase.
            var response = new GetMarcasResponse
            {
                Marcas = new List<string>
                {
                    "ABAD",
                    "ABARTH",
                    "ABAT",
                    "A&C",
                    "AC",
                    "ACCESS",
                    "ACE",
                    "ACHICE",
                    "ACM",
                    "ACURA",
                    "ADIVA",
                    "ADLER",
                    "ADLY MOTO",
                    "AEBI",
                    "AEC",
                    "AEM",
                    "AEON",
                    "AERMACCHI",
                    "AERO",
                    "AFIKIM",
                    "AGM",
                    "AGM-SITREX",
                    "AGRIA",
                    "AGRIFAC",
                    "AGRIFULL",
                    "AGRILUR",
                    "AGRIMAC",
                    "AGT",
                    "AIDEA",
                    "AIE",
                    "AIMA",
                    "AIREL",
                    "AIWAYS",
                    "AIXAM",
                    "AIXAMPRO",
                    "AIYUMO",
                    "AJP",
                    "AJS",
                    "ALBACH",
                    "ALBISA-HUGAR",
                    "ALEKO",
                    "ALEU",
                    "ALFA",
                    "ALFA ROMEO",
                    "ALFER",
                    "ALKE",
                    "ALLGAIER PORSCHE",
                    "ALLIS-CHALMERS",
                    "ALMA",
                    "ALPEX",
                    "ALPHA",
                    "ALPINA",
                    "ALPINA RENANIA",
                    "ALPINE",
                    "ALRENDO",
                    "ALTAI",
                    "ALVIS",
                    "A&M",
                    "AM GENERAL",
                    "AMAC",
                    "AMATE",
                    "AMAZONE",
                    "AMC",
                    "AME",
                    "AMERICAN IRON HORSE",
                    "AMILCAR",
                    "AMOG",
                    "AMS",
                    "ANAIG",
                    "ANCILLOTTI",
                    "ANDREOLI",
                    "ANEMAKONO",
                    "ANIBAL",
                    "AOBASHI",
                    "APE REGINA",
                    "APEX",
                    "APRILIA",
                    "ARBOS",
                    "ARC",
                    "ARCTIC CAT",
                    "ARDILLA",
                    "ARENA",
                    "ARGILES",
                    "ARGO",
                    "ARIEL",
                    "ARIIC",
                    "ARLAN NESS",
                    "ARMSTRONG",
                    "ARMSTRONG SIDDELEY",
                    "ARNGREN",
                    "ARO",
                    "AROLA",
                    "ARTIC  CAT",
                    "ARTIC CAT",
                    "ARTISAN",
                    "A.S.A",
                    "ASA",
                    "ASCARI",
                    "A.SCHUM",
                    "ASIA MOTORS",
                    "ASIAWING",
                    "ASKOLL",
                    "ASQUITH",
                    "ASTER",
                    "ASTOA",
                    "ASTON MARTIN",
                    "ASTOR",
                    "ASTRA",
                    "ASYA",
                    "ATALA",
                    "ATK",
                    "AUBURN",
                    "AUDI",
                    "AUKER",
                    "AUSA",
                    "AUSAMA",
                    "AUSTIN",
                    "AUSTIN HEALEY",
                    "AUTHI",
                    "AUTOBIANCHI",
                    "AUTOBUS",
                    "AUTOMOTO",
                    "AUVERLAND",
                    "AVIA",
                    "AVTO",
                    "AWS",
                    "AXR",
                    "AXY",
                    "AYATS",
                    "AYME",
                    "AZEL",
                    "AZIG BIKE",
                    "AZURE DYNAMICS",
                    "B & I TRIKE",
                    "BABIECA",
                    "BAIC",
                    "BAIJAH",
                    "BAIMO",
                    "BAJAJ",
                    "BAKUS",
                    "BALLOT",
                    "BANHE",
                    "BAOTIAN",
                    "BAOYA",
                    "BARBIERI",
                    "BARIGELLI",
                    "BARIGO",
                    "BAROSSA",
                    "BARREIROS",
                    "BASHAN",
                    "BATAVUS",
                    "BATEAU",
                    "BATERY",
                    "BATISTINIS",
                    "BAW",
                    "BCS",
                    "BEDFORD",
                    "BEDOGNI",
                    "BEELINE",
                    "BEEPO",
                    "BELARUS",
                    "BELLIER",
                    "BEN LING",
                    "BENASSI",
                    "BENATI",
                    "BENDA",
                    "BENDAO",
                    "BENELLI",
                    "BENIMAR",
                    "BENOD",
                    "BENSOM",
                    "BENSUR",
                    "BENTLEY",
                    "BERECO",
                    "BERLIET",
                    "BERTHOUD",
                    "BERTOLINI",
                    "BERTOLMACH",
                    "BERTONE",
                    "BETA",
                    "BEULAS",
                    "BEXX",
                    "BEYOND",
                    "BH MOBILE",
                    "BIAGINI",
                    "BIG BEAR",
                    "BIG DOG",
                    "BIKER ONLY",
                    "BIMOTA",
                    "BISAN",
                    "BISCUTER VOISIN",
                    "BITTER",
                    "BIZON",
                    "BJR",
                    "BL",
                    "BLACK TEA",
                    "BLACK¿N ROLL",
                    "BLATA",
                    "BLINKEE",
                    "BLUCAR",
                    "BLUESHARK",
                    "BM TRACTORS",
                    "BMC",
                    "BMC ROMANIA",
                    "BMW",
                    "BOBCAT",
                    "BOLINDER MUNKTELL",
                    "BOMA",
                    "BOMBARDIER",
                    "BOND",
                    "BOND CARS",
                    "BONETTI",
                    "BOOM",
                    "BORGWARD",
                    "BORILE",
                    "BOROSSI",
                    "BOSCO",
                    "BOURGETS BIKE WORKS",
                    "BOURGOIN",
                    "BOVA",
                    "BRAMMO",
                    "BRANSON",
                    "BRAUD",
                    "BRAVO",
                    "BREDA",
                    "BREMACH",
                    "BRICKLIN",
                    "BRIMONT",
                    "BRISTOL",
                    "BRITISH LEYLAND",
                    "BRIXTON",
                    "BRM",
                    "BROUGH SUPERIOR",
                    "BROUWER",
                    "BRUMITAL",
                    "BSA",
                    "BSG",
                    "BTC",
                    "BTHRCUGHBRED MOTORSP",
                    "BTM",
                    "BUCHER",
                    "BUELL",
                    "BUGATO",
                    "BUGATTI",
                    "BUGS BUGGIES",
                    "BUGWAY",
                    "BUICK",
                    "BULLIT",
                    "BULTACO",
                    "BUNKER",
                    "BUOMO",
                    "BURBYS",
                    "BURNOUT",
                    "BUXO",
                    "BUYANG",
                    "BYD",
                    "BYE BIKE",
                    "CABEDO",
                    "CADDYCAR",
                    "CADILLAC",
                    "CAETANO",
                    "CAGIVA",
                    "CAKE",
                    "CAMECO",
                    "CAMON",
                    "CAMPAGNA",
                    "CAMPELL",
                    "CAN-AM",
                    "CANNONDALE",
                    "CANOMOBILITY",
                    "CAPTAIN",
                    "CARBODIES",
                    "CARNIELLI",
                    "CARON",
                    "CARRARO",
                    "CARSA",
                    "CARTER",
                    "CARVER",
                    "CASAL",
                    "CASALINI",
                    "CASE",
                    "CASE INTERNATIONAL",
                    "CASORZO",
                    "CASTROSUA",
                    "CATERHAM",
                    "CATERPILLAR",
                    "CATRON",
                    "CAVASOLA",
                    "CBK",
                    "CCM",
                    "CCM ARMSTRONG",
                    "CCS",
                    "CECOTEC",
                    "CENNTRO",
                    "CF MOTO",
                    "CH RACING",
                    "CHALLENGER",
                    "CHAMPION",
                    "CHANG JIANG",
                    "CHANGJIANG",
                    "CHAOYA",
                    "CHARLATTE",
                    "CHATELAINE",
                    "CHATENET",
                    "CHENARD",
                    "CHERY",
                    "CHEVROLET-GM",
                    "CHIHUI",
                    "CHITUMA",
                    "CHONGQING",
                    "CHRISTOPH",
                    "CHRYSLER",
                    "CHUANL",
                    "CHUN FENG",
                    "CITROEN",
                    "CITYCOCO",
                    "CKA",
                    "CLAAS",
                    "CLAYSON",
                    "CLENET",
                    "CLIPIC",
                    "CLM",
                    "CLUA",
                    "CLUBCAR",
                    "CMC",
                    "CMC ITALIA",
                    "COCON",
                    "COFERSA",
                    "COLIBRI",
                    "COLOMET",
                    "COMACA",
                    "COMAI",
                    "COMAN",
                    "COMARTH",
                    "COMMER",
                    "COMPAIR HOLMAN",
                    "CONDOR",
                    "CONTINENTAL",
                    "COOLTRA",
                    "COOPMES",
                    "COOPOP",
                    "CORD",
                    "CORIMA",
                    "CO.RI.MA SRL",
                    "CORVETTE",
                    "CORVUS",
                    "COSMOPOLITAN",
                    "COTTON",
                    "COUNTY",
                    "CPI MOTOR",
                    "CRF",
                    "CR&S",
                    "CRS",
                    "CRYSTAL",
                    "CSEPEL",
                    "CSR",
                    "CUPRA",
                    "CURTISS",
                    "CUSHMAN",
                    "DACIA",
                    "DAEDONG",
                    "DAELIM",
                    "DAEWOO",
                    "DAF",
                    "DAFIER",
                    "DAIHATSU",
                    "DAIMLER",
                    "DAK",
                    "DAMON",
                    "DARTZ FREZE",
                    "DATSUN",
                    "DAVID",
                    "DAVID BROWN",
                    "DAX",
                    "DAYANG",
                    "DAYI MOTOR",
                    "DAYUN",
                    "DAZON",
                    "DE CLOET",
                    "DE NARDI",
                    "DE PIETRI",
                    "DE TOMASO",
                    "DECE",
                    "DELAGE",
                    "DELAHAYE",
                    "DELOREAN",
                    "DEMAG DEUTZ",
                    "DENNIS",
                    "DERBI",
                    "DESOTO",
                    "DETANK",
                    "DEUTZ FAHR (KHD)",
                    "DEVILS PLACE",
                    "DEVILS TRIKE",
                    "DEVINCI",
                    "DEWULF",
                    "DFLONG",
                    "DFSK",
                    "DH HAOTIAN",
                    "DI BLASI",
                    "DIAMO",
                    "DIAMOND",
                    "DIANA",
                    "DIATTO",
                    "DIAVOLINO",
                    "DIC",
                    "DIEMEN",
                    "DILIXI",
                    "DINGO",
                    "DINLI",
                    "DIRECT BIKES",
                    "DITCH WITCH",
                    "DJL",
                    "DKW",
                    "DMA",
                    "DMEMOTO",
                    "DMS",
                    "DMS MOTOS",
                    "DNEPR",
                    "DODGE",
                    "DOFERN",
                    "DOGEBOS",
                    "DOLLAR",
                    "DONG FANG",
                    "DONGFENG",
                    "DONGMA",
                    "DONKERVOORT",
                    "DOOHAN",
                    "DOPPSTADT",
                    "DORTON",
                    "DOT",
                    "DR",
                    "DRESDA",
                    "DRESSER",
                    "DS",
                    "DUCATI",
                    "DUCATI SCRAMBLER",
                    "DUCSON",
                    "DUE",
                    "DUNAX",
                    "DUPORT",
                    "DURANDAL",
                    "DURSO",
                    "DVS",
                    "EAGLE",
                    "EAGLE MOTOR",
                    "EASY TRIKE",
                    "E-ATV RACING",
                    "EBLADET",
                    "EBRO",
                    "EBROH",
                    "ECCITY MOTORCYCLES",
                    "ECM",
                    "ECOLOG",
                    "ECOLOGICARS",
                    "ECO&MOBILITE",
                    "ECONELO",
                    "ECOOTER",
                    "ECORIDER",
                    "ECOSCOOTER",
                    "ECOZONE",
                    "EDOMCAR",
                    "EEZON",
                    "EFFEDI",
                    "EFLUX",
                    "EFS",
                    "EFUN",
                    "EGARBIKE",
                    "EGL",
                    "E-GO",
                    "EICHER",
                    "EIDER",
                    "EKO-E",
                    "E-KUBOTA",
                    "ELECSI",
                    "ELECTRIC CITY MOTOR",
                    "ELECTRIC MOTION",
                    "ELECYCLE",
                    "ELEKTRA",
                    "ELETTRO ECO FRIENDLY",
                    "ELI",
                    "ELIG",
                    "ELITE",
                    "ELIZALDE",
                    "ELMOTO",
                    "E-MAX",
                    "EMBUGGY",
                    "EMCO",
                    "EMERRE",
                    "EMF",
                    "EMO",
                    "E-MONDO",
                    "ENERGICA",
                    "ENERGREEN",
                    "ENGTIAN",
                    "ENIAK",
                    "EPC",
                    "ERAD",
                    "ERATO",
                    "ERF",
                    "ERIDER",
                    "ERO",
                    "ERREPPI",
                    "ERSKINE",
                    "ESAGONO ENERGIA",
                    "ESCORTS LIMITED",
                    "ESSEX",
                    "ESTRIMA",
                    "ETESIA",
                    "E-TON",
                    "ETRICKS",
                    "ETROPOLIS",
                    "EURO WORLD GREEN",
                    "EUROCKA",
                    "EUROMOTORS",
                    "EUROMOTOS",
                    "EVADER",
                    "EVASAO",
                    "EVE",
                    "EVERUN",
                    "EVERWIN",
                    "EVF",
                    "EVO",
                    "EVOKE",
                    "E-VOLUTION",
                    "EVT",
                    "EVYCSA",
                    "EXCALIBUR",
                    "EXEED",
                    "EXMARK",
                    "EXO",
                    "EXPLORER",
                    "E-Z-GO",
                    "E-ZI",
                    "EZNEN",
                    "FAAM",
                    "FACCIA",
                    "FACEL VEGA",
                    "FACTORY",
                    "FAMEL-ZUNDAPP",
                    "FANTIC",
                    "FANTIC-GARELLI",
                    "FANTOZZI",
                    "FARESIN",
                    "FARMER",
                    "FARMTRAC",
                    "FAURO",
                    "FAZTEK",
                    "FD MOTORS",
                    "FDALS",
                    "FDI DERRUPE",
                    "FECHT",
                    "FEILING",
                    "FEISHEN",
                    "FEIYING",
                    "FELINO",
                    "FELQ",
                    "FEM",
                    "FENDT",
                    "FENG SHOU",
                    "FERNHAY",
                    "FERQUI",
                    "FERRARI",
                    "FERRIS",
                    "FGR",
                    "FIAT",
                    "FIATAGRI",
                    "FIATALLIS",
                    "FIAT-IVECO",
                    "FISKER",
                    "FITE-LEM",
                    "FK MOTORS",
                    "FLENSBFZBAU",
                    "FLEUR DE LYS",
                    "FLEX TECH",
                    "FMC",
                    "FMC MOTOR",
                    "FN",
                    "FODEN",
                    "FORCAR",
                    "FORCE",
                    "FORD",
                    "FORDSON",
                    "FOREST PIONEER",
                    "FOREST RIVER",
                    "FORNASARI",
                    "FORT",
                    "FORTSCHRITT",
                    "FORVEL",
                    "FOSHAN",
                    "FOSTI",
                    "FOTON",
                    "FOTONA",
                    "FOUR BY FOUR",
                    "FRANCIS BARNETT",
                    "FRANKLIN",
                    "FRC",
                    "FREEWIEL",
                    "FREIGHTLINER",
                    "FRISIAN MOTORS",
                    "FRISON",
                    "FRUITAR",
                    "FSM",
                    "FSO",
                    "FUJIANG",
                    "FULADEMA",
                    "FULLCHEER",
                    "FULU",
                    "FUN TECH",
                    "FURIA",
                    "FURIA MOTORWORKS",
                    "FUTUR-MOTO",
                    "FUXIN",
                    "FYM",
                    "GAIA",
                    "GALAXY",
                    "GALLOPER",
                    "GALOPIN",
                    "GAMAX",
                    "GAMMA4",
                    "GARELLI",
                    "GARIA",
                    "GASCON",
                    "GAS-GAS",
                    "GASPARDO",
                    "GATEAU",
                    "GAZ",
                    "GEELY",
                    "GEHLMAX",
                    "GEM",
                    "GENATA",
                    "GENERIC",
                    "GENESIS",
                    "GEO",
                    "GEORGE IRAT",
                    "GIANNI FERRARI",
                    "GIANTCO",
                    "GILERA",
                    "GILLES",
                    "GIMSON",
                    "GINAF",
                    "GINETTA",
                    "GINOMOTO",
                    "GIOTTI VICTORIA",
                    "GLAS",
                    "GMC",
                    "GME",
                    "GNOME ET RHOME",
                    "GO SPEED",
                    "GOCCIA",
                    "GOELIX",
                    "GOES",
                    "GOGGOMOBIL",
                    "GOGORO",
                    "GOING GREEN",
                    "GOKA",
                    "GOLDENKEY",
                    "GOLDENLION",
                    "GOLDONI",
                    "GOODYEAR",
                    "GORDON",
                    "GOUPIL",
                    "GOVECS",
                    "GOWINN",
                    "GRAHAN PAIGE",
                    "GRAN SCOOTER",
                    "GRAU",
                    "GREAT WALL",
                    "GRECAV",
                    "GREEN TOUR",
                    "GREEN WHEEL",
                    "GREENCAR",
                    "GREENGO",
                    "GREENLAND",
                    "GREENTRANS",
                    "GREGOIRE",
                    "GRILLO",
                    "GRIM",
                    "GRIMME",
                    "GRUPPO MACCHINA",
                    "GS-MOON",
                    "GTA MOTOR",
                    "GTS",
                    "GUARESI",
                    "GUERRA",
                    "GUEWER",
                    "GULDNER",
                    "GUOBEN",
                    "GURGEL",
                    "GVM",
                    "GYRMET",
                    "HAILI",
                    "HAIMA",
                    "HAIZHIMENG",
                    "HAKO",
                    "HAMMEL",
                    "HAMMERHEAD",
                    "HANGLONG",
                    "HANOMAG",
                    "HANWAY",
                    "HAOJIN",
                    "HAOLING",
                    "HAOSTONE",
                    "HARDI",
                    "HARLEY DAVIDSON",
                    "HARTFORD",
                    "HARVESTER INT.",
                    "HATTAT",
                    "HATZ",
                    "HAVAL",
                    "HDK",
                    "HEALD",
                    "HECHT",
                    "HEINKEL",
                    "HELECTRA",
                    "HELYETT",
                    "HEMAS",
                    "HENRIPRE",
                    "HENSIM",
                    "HERALD",
                    "HERBARR",
                    "HERCHEE",
                    "HERCULES",
                    "HERON",
                    "HEROWAY",
                    "HESKETH",
                    "HESSTON",
                    "HEULIEZ",
                    "HI BIRD",
                    "HIDAGRI",
                    "HILLMAN",
                    "HINO",
                    "HINOMOTO",
                    "HISPANO ALEMAN",
                    "HISPANOSUIZA",
                    "HISUN",
                    "HM",
                    "HODGEP",
                    "HOLDEN",
                    "HOLDER",
                    "HOLMER",
                    "HONDA",
                    "HONGDU",
                    "HONGQI",
                    "HONGYAN",
                    "HONGYI",
                    "HONLEI",
                    "HONLING",
                    "HOREX",
                    "HORMANN UCHTE",
                    "HORWIN",
                    "HOTCHKISS",
                    "HOVCK",
                    "HR",
                    "HRD",
                    "HS",
                    "HSM",
                    "HSMH",
                    "HSUN",
                    "HUASHA",
                    "HUATIAN",
                    "HUAWIN",
                    "HUDSON",
                    "HUDSON BOSS",
                    "HUMBER",
                    "HUMMER",
                    "HUONIAO",
                    "HUPMOBILE",
                    "HUPPER",
                    "HURACAN",
                    "HURBA",
                    "HURLIMANN",
                    "HURTAN",
                    "HUSABERG",
                    "HUSQMOTO",
                    "HUSQVARNA",
                    "HUSTLER",
                    "HUVE",
                    "HYMER",
                    "HYOSUNG",
                    "HYUNDAI",
                    "IASA",
                    "IATO",
                    "IBESTON",
                    "IFA",
                    "IFA MULTICAR",
                    "IGM",
                    "IGM-MAYSE",
                    "IGN",
                    "I-GOO",
                    "IH VIÑERO",
                    "IMF",
                    "IMME",
                    "IMOTO",
                    "IMPAL",
                    "IMPERIAL",
                    "IMR",
                    "INCALCU",
                    "INDCAR",
                    "INDIAN",
                    "INEOS",
                    "INFINITI",
                    "INNOCENTI",
                    "INNOCENTI MOTO",
                    "INTER HARV",
                    "INTER HARV (IHC)",
                    "INTERMECCANICA",
                    "INTERNACIONAL",
                    "INTERNATIONAL (IHC)",
                    "INTREPID",
                    "INVACARE",
                    "INVICTA",
                    "IO",
                    "IONIK",
                    "IOTOSTARK",
                    "IPV",
                    "IRESA",
                    "IRISBUS",
                    "IRIZAR",
                    "IRONHORSE",
                    "ISEKI",
                    "ISO",
                    "ISO RIVOLTA",
                    "ISORIVOLTA",
                    "ISSIMA",
                    "ISUZU",
                    "ITALCAR",
                    "ITALICA",
                    "ITALJET",
                    "ITALMIX",
                    "ITALMOTO",
                    "ITALO SVIZZERA",
                    "ITALVEL",
                    "ITTECO",
                    "IVA",
                    "IVECO",
                    "IVECO PEGASO",
                    "IVECO-PEGASO",
                    "IZH",
                    "JAC",
                    "JACOBSEN",
                    "JAGAS",
                    "JAGO",
                    "JAGUAR",
                    "JAMES",
                    "JAMES B",
                    "JARRAF",
                    "JAWA-PENTA",
                    "JAXIN",
                    "JCADI",
                    "JCB",
                    "J.D.M.",
                    "JDM-SIMPA",
                    "JEEP",
                    "JEEP-USA",
                    "JEEP-VIASA",
                    "JENSEN",
                    "JETOUR",
                    "JHC",
                    "JIAJI",
                    "JIAJUE",
                    "JIALING",
                    "JIANSHE",
                    "JIANUO",
                    "JIAXIN",
                    "JIAYUAN",
                    "JIM BELL",
                    "JINCHENG-SUMCO",
                    "JINLING",
                    "JINLUN",
                    "JINMA",
                    "JINPENG",
                    "JINYI",
                    "JJ COBAS",
                    "JMSTAR",
                    "JNEN",
                    "JOCSPORTS",
                    "JOHN DEERE",
                    "JOKKY",
                    "JOKKY WORKY",
                    "JONCKHEERE",
                    "JONWAY",
                    "JOWETT",
                    "JOYHON",
                    "JOYNER",
                    "JS MOTORCYCLES",
                    "JST",
                    "JTG",
                    "JUNAK",
                    "JUNENG",
                    "JUNESUN",
                    "JUNMA",
                    "JZR",
                    "KAISAR",
                    "KAISER",
                    "KAIYUN",
                    "KALMAR",
                    "KAMAZ",
                    "KANDI",
                    "KANGCHAO",
                    "KANGDI",
                    "KANGXIN",
                    "KARMA",
                    "KARSAN",
                    "KARTEX",
                    "KASEA",
                    "KATAYA",
                    "KAWASAKI",
                    "KAYO",
                    "KAZUMA",
                    "KEEN",
                    "KEEWAY",
                    "KEIYONG",
                    "KENBO",
                    "KENROD",
                    "KENWORTH",
                    "KEWET",
                    "KFZBAU GRAW (WETTER)",
                    "KIA",
                    "KIKKER 5150",
                    "KING LONG",
                    "KINGCHE",
                    "KINGDAY",
                    "KINGTON",
                    "KINGWELL",
                    "KINLON",
                    "KINROAD",
                    "KIOTI",
                    "KISSEL",
                    "KL",
                    "KLEINE",
                    "KLOCKNER-DEUTZ",
                    "KMZ",
                    "KOEHLER ESCOFFIER",
                    "KOLLTER",
                    "KOMATSU",
                    "KOMPTECH",
                    "KRAMER",
                    "KRC",
                    "KREIDLER",
                    "KRONE",
                    "KRUPP",
                    "KSR",
                    "KTM",
                    "KUBOTA",
                    "KUHN",
                    "KUMPAN",
                    "KVERNELAND",
                    "KVN",
                    "KYMCO",
                    "KYNOS",
                    "KYNOS LORAIN",
                    "KYOTA",
                    "KYOTO",
                    "LA LICORNE",
                    "LABINPROGRES",
                    "LADA",
                    "LAGONDA",
                    "LAM",
                    "LAMBORGHINI",
                    "LAMBRETTA",
                    "LAMPACRESCIA",
                    "LAMURATTI",
                    "LANCH",
                    "LANCHESTER",
                    "LANCIA",
                    "LAND PRIDE",
                    "LAND ROVER",
                    "LANDER",
                    "LANDINI",
                    "LANDWIND",
                    "LANGQING",
                    "LANVERTTI",
                    "LANXI",
                    "LANZ-BULLDOG",
                    "LANZ-ZETCAT",
                    "LAUGE JENSEN",
                    "LAVERDA",
                    "LBC",
                    "LCITY",
                    "LDL",
                    "L.D.V.",
                    "LE ZEBRE",
                    "LECTRIC",
                    "LEHE",
                    "LEMEV",
                    "LEOMAR",
                    "LEONART",
                    "LEVC",
                    "LEXMOTO",
                    "LEXUS",
                    "LEYLAND",
                    "LG",
                    "LIANGZI",
                    "LIC",
                    "LICHI",
                    "LIFAN",
                    "LIGIER",
                    "LIMA",
                    "LINCOLN",
                    "LINDE",
                    "LINGBEN",
                    "LINGYING",
                    "LINGYU",
                    "LINGYUN",
                    "LINGZHIDA",
                    "LINHAI",
                    "LINTEX",
                    "LINZDA",
                    "LINZE",
                    "LITTLE",
                    "LIUGONG",
                    "LIVEWIRE",
                    "LLOYD",
                    "LML",
                    "LOCOMOBILE",
                    "LOGSET",
                    "LOJO",
                    "LONCIN",
                    "LONGBO",
                    "LONGCHANG",
                    "LONGJIA",
                    "LORYC",
                    "LORYC MALLORCA",
                    "LOTUS",
                    "LOVOL",
                    "LS",
                    "LTI CARBODIES",
                    "LUBE",
                    "LUCAS G",
                    "LUCKY LION",
                    "LUMA",
                    "LUQI",
                    "LUYUAN",
                    "LVNENG",
                    "LVTONG",
                    "LYNK & CO",
                    "M PRODUCTS",
                    "MAC",
                    "MACAL",
                    "MACAPER",
                    "MACBOR",
                    "MACK",
                    "MACQUAD",
                    "MADEMOTO",
                    "MAF",
                    "MAGIRUS",
                    "MAGNAT DEBON",
                    "MAGPOWER",
                    "MAHINDRA",
                    "MAICO",
                    "MAINERO",
                    "MALAGUTI",
                    "MALANCA",
                    "MALCOR",
                    "MAN",
                    "MANET",
                    "MANGOSTEEN",
                    "MANITOU",
                    "MANOTRI",
                    "MANURHIN",
                    "MAO",
                    "MAR",
                    "MARCOS",
                    "MARDEN",
                    "MARLIN",
                    "MARMON",
                    "MARSHELL",
                    "MASAI",
                    "MASERATI",
                    "MASH",
                    "MASSEY FERGUSON",
                    "MASSEY HARRIS",
                    "MASU",
                    "MATCHLESS",
                    "MATFORD",
                    "MATHIS",
                    "MATRA",
                    "MATRA-BONNET",
                    "MATROT",
                    "MAXUS",
                    "MAYBACH",
                    "MAZ",
                    "MAZDA",
                    "MAZZOTTI",
                    "MB",
                    "MBK",
                    "MBR",
                    "MC CAA S",
                    "MCC",
                    "MCC AUTOMOTIVE",
                    "MCCORMICK",
                    "MCLAREN",
                    "MDL",
                    "MECATECNO",
                    "MEGA",
                    "MEGELLI",
                    "MEHARI LOISIRS",
                    "MEIDUO",
                    "MEIJS",
                    "MEITIAN",
                    "MEKO",
                    "MELEX",
                    "MENGELE",
                    "MERCEDES",
                    "MERCEDES BENZ",
                    "MERCEDES-PUCH",
                    "MERCURY",
                    "MERLIN",
                    "MERLO",
                    "META",
                    "METISSE",
                    "METRAKIT",
                    "MF INDUSTRIAL",
                    "MG",
                    "MGM",
                    "MH MOTORCYCLES",
                    "MICRO",
                    "MICROCAR",
                    "MICROCLASIC",
                    "MICROVETT",
                    "MIDLAN CHOPPERS GMBH",
                    "MIG",
                    "MIJ",
                    "MIKILON",
                    "MILG",
                    "MINAUTO",
                    "MINELLI",
                    "MINI",
                    "MINI HUMMER",
                    "MINIMOTO",
                    "MIO",
                    "MIRA",
                    "MIRO VEHICLES",
                    "MITSUBISHI",
                    "MITSUBISHI FUSO",
                    "MITSUOKA",
                    "MITT",
                    "MIURA",
                    "MOBME",
                    "MOBYLETTE",
                    "MOCHET",
                    "MODEC",
                    "MODEN",
                    "MOL",
                    "MOLLON",
                    "MONACO",
                    "MONDIAL",
                    "MONET&GOYON",
                    "MONET-GOYON",
                    "MONFORT",
                    "MONKEY BIKES",
                    "MONSTERPRO",
                    "MONTESA",
                    "MONTEVERDI",
                    "MONTGOMERY",
                    "MOON",
                    "MORAN",
                    "MORBIDELLI",
                    "MOREAU",
                    "MORESIL",
                    "MORETTI",
                    "MORGAN",
                    "MORRIS",
                    "MOSKVICH",
                    "MOTALLI",
                    "MOTASA",
                    "MOTIVAS",
                    "MOTO",
                    "MOTO GAC",
                    "MOTO GRAZIELLA",
                    "MOTO GUZZI",
                    "MOTO MORINI",
                    "MOTO ROMA",
                    "MOTO RUMI",
                    "MOTO ZETA",
                    "MOTOAUPA",
                    "MOTOBECANE",
                    "MOTOBI",
                    "MOTOBIC",
                    "MOTOCONFORT",
                    "MOTOM",
                    "MOTONIX",
                    "MOTORBIKE",
                    "MOTORHISPANIA",
                    "MOTORMANIA",
                    "MOTORSWATTS",
                    "MOTOSACOCHE",
                    "MOTOSTAR",
                    "MOTO-ZETA",
                    "MOTRAC",
                    "MOTRANSA",
                    "MOTRON",
                    "MOUSTACHE BIKE",
                    "MOVE ECO",
                    "MOVELCO",
                    "MOVICAM",
                    "MOWAG",
                    "MOXY",
                    "MPLAFER",
                    "MPM MOTORS",
                    "MST",
                    "MTD",
                    "MTL",
                    "MTR",
                    "MTS",
                    "MTV",
                    "MUI",
                    "MULTICAR",
                    "MUSOSHI",
                    "MUTT",
                    "MUZ",
                    "MV",
                    "MV AGUSTA",
                    "MVM",
                    "MW MOTORS",
                    "MX MOTOR",
                    "MY PULSE",
                    "MYMSA",
                    "MZ",
                    "NANFANG",
                    "NANYI",
                    "NARCLA",
                    "NASH",
                    "NATIONAL MOTOR",
                    "NAVISTAR",
                    "NAZAR",
                    "NBLUCK",
                    "NECKERMANN",
                    "NECO",
                    "NEOPLAN",
                    "NER-A-CAR",
                    "NERVA",
                    "NEW ERA",
                    "NEW FORCE",
                    "NEW HOLLAND",
                    "NEWTECH",
                    "NEXT ELECTRIC MOTORS",
                    "NEXTEM",
                    "NIBBI",
                    "NICOM",
                    "NIMBUS",
                    "NIMOTO",
                    "NIPPI",
                    "NISSAN",
                    "NITO",
                    "NITRO",
                    "NIU",
                    "NO STOCK BIKES",
                    "NOISE CYCLES",
                    "NOOMA",
                    "NORTON",
                    "NOSMOKE",
                    "NOUN ELECTRIC",
                    "NOVA MOTORS",
                    "NOVODINAMICA",
                    "NSU",
                    "NUFFIELD",
                    "NUUK",
                    "NWOW",
                    "NZITA",
                    "OAKLAND",
                    "OBRADORS",
                    "ODES",
                    "OELLE",
                    "OLDSMOBILE",
                    "OLIBLACK",
                    "O.M.",
                    "OM",
                    "OMAI",
                    "OMER",
                    "OMING",
                    "OMNIA",
                    "OMODA",
                    "OM-PIMESPO",
                    "ONLINE",
                    "ONOTO",
                    "ONWARD",
                    "OPAI",
                    "OPEL",
                    "ORCAL",
                    "ORION",
                    "OSSA",
                    "OTOKAR",
                    "OTTOBIKE",
                    "OUROBOROS",
                    "OUTILS WOLF",
                    "OVAC",
                    "OVER",
                    "OVERLAND",
                    "OX MOTORCYCLES",
                    "OXBO",
                    "OXYGEN",
                    "PACKARD",
                    "PAGANI",
                    "PALMO",
                    "PANHARD",
                    "PANNONIA",
                    "PANTHER",
                    "PASBO",
                    "PASQUALI",
                    "PAXSTER",
                    "PEACE",
                    "PEDA",
                    "PEERLESS",
                    "PEGASO",
                    "PEGASUS MOTO",
                    "PEGORARO",
                    "PEIDU",
                    "PELLENC",
                    "PELPI",
                    "PERENDREU",
                    "PERIPOLI",
                    "PERLINI",
                    "PETERBILT",
                    "PETERSON",
                    "PETRONAS",
                    "PEUGEOT",
                    "PEXMA",
                    "PEYMA",
                    "PGO",
                    "PGS",
                    "PHALTON",
                    "PIAGGIO",
                    "PIAGGIO COMMERCIAL",
                    "PIAGGIO-VESPA",
                    "PIERCE ARROW",
                    "PILGRIM",
                    "PILOTCAR",
                    "PIONEER",
                    "PIQUERSA",
                    "PIVA",
                    "PLACAS TEMPORALES",
                    "PLOEGER",
                    "PLYMOUTH",
                    "PMC",
                    "POCLAIN",
                    "POLARIS",
                    "POLESTAR",
                    "POLINI",
                    "POMAC",
                    "PONSSE",
                    "PONTIAC",
                    "PONY",
                    "PORSCHE",
                    "POUCHAIN",
                    "POWEREAGLE",
                    "PRAGA",
                    "PRECICULTURE",
                    "PREET",
                    "PRIDE",
                    "PROECO",
                    "PROTON",
                    "PTV",
                    "PUBERT",
                    "PUCH",
                    "PUGAR",
                    "PUGONCYING",
                    "PULI",
                    "PULSE",
                    "PUMA",
                    "PURSANG",
                    "QINGQI",
                    "QINYUAN",
                    "QJMOTOR",
                    "QOROS",
                    "QROAD",
                    "QUADDY",
                    "QUADRO",
                    "QUADZILLA",
                    "QUANTYA",
                    "QUAZZAR",
                    "QUGO",
                    "QUICKFOOT",
                    "QVALE",
                    "QVR",
                    "RABASSA",
                    "RACINE",
                    "RAD POWER BIKES",
                    "RADICAL",
                    "RADICAL CUSTOM (RCP)",
                    "RADIOR",
                    "RAIDER",
                    "RALEIGH",
                    "RAM",
                    "RAMBLER",
                    "RAMPINI",
                    "RANGER",
                    "RANSOMES",
                    "RAP",
                    "RAPID",
                    "RAVAT",
                    "RAVON",
                    "RAY",
                    "RAYDAN",
                    "RAYTON",
                    "RAZZO",
                    "RBS",
                    "REDDIS",
                    "REDEXIM",
                    "REFORM-WERKE",
                    "REGAL RAPTOR",
                    "REGARD",
                    "REINMECH",
                    "RELIANT",
                    "REMOLQUE",
                    "RENAULT",
                    "RENE GILLET",
                    "RENLI",
                    "REO",
                    "REO MANBULA",
                    "REVA",
                    "REVATTO",
                    "REWACO",
                    "REZVANI",
                    "RF",
                    "RGNT",
                    "RHON",
                    "RICKMAN",
                    "RIDE",
                    "RIECAM",
                    "RIEJU",
                    "RIESE&MULLER",
                    "RILEY",
                    "RIMECO",
                    "RIVERO",
                    "RIVOLTA",
                    "RIXE",
                    "RIYA",
                    "R.M.H",
                    "RMH",
                    "RMH MOTO",
                    "ROA",
                    "ROAD RUNNER",
                    "ROADMASTER",
                    "ROAD&RACE",
                    "ROBUR",
                    "ROCHET-SCHNEIDER",
                    "ROCKNE",
                    "ROLEKTRO",
                    "ROLLS ROYCE",
                    "ROMET",
                    "RONDINE",
                    "ROPA",
                    "ROSENBAUER",
                    "ROSENGART",
                    "ROSSI",
                    "ROTECO",
                    "ROTOM",
                    "ROUTE BUGGY",
                    "ROVENA",
                    "ROVER",
                    "ROXON",
                    "ROYAL ALLOY",
                    "ROYAL CLASSIC",
                    "ROYAL ENFIELD",
                    "R.SORIANO",
                    "RUF",
                    "RUGBY",
                    "RUSKA",
                    "RYAN",
                    "RYTECRAFT",
                    "SAAB",
                    "SACA",
                    "SACHS",
                    "SADRIAN",
                    "SAGA",
                    "SAIER",
                    "SAITING",
                    "SAKURA",
                    "SAMADA",
                    "SAMAND",
                    "SAME",
                    "SAMPO",
                    "SAMPO ROSENLEW",
                    "SAMSUNG",
                    "SANBEN",
                    "SANDEI",
                    "SANDERSON",
                    "SANGLAS",
                    "SANILI",
                    "SANTANA",
                    "SANYA",
                    "SANYOU",
                    "SAROLEA",
                    "SASY",
                    "SATURN",
                    "SAVA",
                    "SAVIEM",
                    "SAXON",
                    "SB",
                    "SCAM",
                    "SCANIA",
                    "SCANIA VABIS",
                    "SCHAFFER",
                    "SCHLUTER",
                    "SCHULT HAUSEN",
                    "SCION",
                    "SCOMADI",
                    "SCOOBIC",
                    "SCOOTERCAR",
                    "SCORPA",
                    "SCOTT",
                    "SCRAMBLER DUCATI",
                    "SCUCI",
                    "SCUTUM",
                    "SEAKIA",
                    "SEAT",
                    "SECMA",
                    "SEDDON ATKINSON",
                    "SEGWAY",
                    "SEKO",
                    "SELF-WAY",
                    "SEMIREMOLQUE",
                    "SENKE",
                    "SEP",
                    "SERES",
                    "SETRA",
                    "SETTER",
                    "SHANDONG",
                    "SHANGBEN",
                    "SHANGEEN",
                    "SHANSU",
                    "SHARENGO",
                    "SHAUNZHAUN",
                    "SHE LUNG",
                    "SHELBY",
                    "SHENGQIBAO",
                    "SHENK",
                    "SHENKE",
                    "SHENMAO",
                    "SHENZHEN",
                    "SHEPHERD",
                    "SHERCO",
                    "SHIBAURA",
                    "SHIFTY",
                    "SHINERAY",
                    "SHIWEI",
                    "SHUANGHUAN",
                    "SIAMOTO",
                    "SIATA",
                    "SICMA",
                    "SIDE BIKE",
                    "SIDES",
                    "SILENCE",
                    "SILOKING",
                    "SILVATEC",
                    "SIMCA",
                    "SIMSON",
                    "SINCRO",
                    "SINGER",
                    "SINNIS",
                    "SINSKI",
                    "SIS MORINI",
                    "SIS SACHS",
                    "SISU",
                    "SITREX",
                    "SIVE",
                    "SK",
                    "SKIDDER",
                    "SKODA",
                    "SKYGO",
                    "SKYTEAM",
                    "SLANE",
                    "SM TAIWAN",
                    "SMARDA",
                    "SMART",
                    "SMART WORKER",
                    "SMC",
                    "SMITHCO",
                    "SMT TRIKEBAU",
                    "SNOW",
                    "SOCA",
                    "SOGEDEP",
                    "SOKON",
                    "SOLARIS",
                    "SOLE",
                    "SOLEX",
                    "SOLIS",
                    "SOMECA",
                    "SOMMER",
                    "SONGKING",
                    "SONIK",
                    "SOVAM",
                    "SOVRA",
                    "SPAPPERI",
                    "SPECIALIZED",
                    "SPIGAOU",
                    "SPY RACING",
                    "SPYDER WHEELZ",
                    "SPYKER",
                    "SSANGYONG",
                    "STACOBUS",
                    "STANDARD",
                    "STANFORD",
                    "STAR",
                    "START LAB",
                    "STEIGER",
                    "STELS",
                    "STERLING",
                    "STEVE STEVENS DESIGN",
                    "STEYR",
                    "STEYR-PUCH",
                    "STIMBER",
                    "STMAX",
                    "STORTI",
                    "STRAUTMANN",
                    "STUDEBAKER",
                    "STUTZ",
                    "SUBARU",
                    "SUKIDA",
                    "SUKOY",
                    "SUMA",
                    "SUMB",
                    "SUMCO",
                    "SUMO MOTOR",
                    "SUNBEAM",
                    "SUNBIKE",
                    "SUNNY EBIKE",
                    "SUNRA",
                    "SUNSUNDEGUI",
                    "SUPER",
                    "SUPER MOTOR",
                    "SUPER SOCO",
                    "SUPERBYKE",
                    "SUR-RON",
                    "SUZHOU",
                    "SUZUKI",
                    "SUZUKI-SANTANA",
                    "SWATT",
                    "SWEI SWEN",
                    "SWINCAR",
                    "SWM",
                    "SXT",
                    "SYEV",
                    "SYM",
                    "TAIHONG",
                    "TAILG",
                    "TAISSA",
                    "TALARIA",
                    "TALBOT",
                    "TALBOT-LAGO",
                    "TAMORETTI",
                    "TANGJUNOULING",
                    "TANTE PAULA",
                    "TARO",
                    "TARPAN",
                    "TASIO",
                    "TASSO",
                    "TATA",
                    "TATOMA",
                    "TATRA",
                    "TATRAN",
                    "TAURIS",
                    "TAYLOR DUNN",
                    "TAZZARI",
                    "TBQ",
                    "TECFORM",
                    "TECNO FRUIT",
                    "TECNOMA",
                    "TEENER",
                    "TEILHOL",
                    "TEKUON",
                    "TEMSA",
                    "TERBERG",
                    "TERBU",
                    "TERROT",
                    "TESLA",
                    "TEYCARS",
                    "TEYIN",
                    "TGB",
                    "THA HESIT",
                    "THINK",
                    "TH!NK",
                    "THOMAS",
                    "THUMPSTAR",
                    "THUNDER MOUNTAIN",
                    "THUNDER MOUNTAIN CUS",
                    "THWAITES",
                    "TIANDA",
                    "TIANYING",
                    "TILGREEN",
                    "TIMBERJACK",
                    "TIMBERPRO",
                    "TINBOT",
                    "TISONG",
                    "TISTO",
                    "TITAN",
                    "TM",
                    "TMEC",
                    "TMS",
                    "TNT MOTOR",
                    "TODAY SUNSHINE",
                    "TOHQI",
                    "TOL",
                    "TOMBERLIN",
                    "TOMCAR",
                    "TOMOS",
                    "TONG YANG",
                    "TOPTOM",
                    "TORO",
                    "TORROT",
                    "TOWN LIFE",
                    "TOYOTA",
                    "TRABANT",
                    "TRACKMOBILE",
                    "TRAKKER",
                    "TRAMONTANA",
                    "TRANSPORT 2000",
                    "TRAPPER",
                    "TRE EMME",
                    "TREVOR",
                    "TRIGANO",
                    "TRIGGER",
                    "TRIKEBAU",
                    "TRIKETEC",
                    "TRIMAK",
                    "TRIPL",
                    "TRIUMPH",
                    "TROMOX",
                    "TRON",
                    "TROPOS",
                    "TRS",
                    "TRU TURF",
                    "TRUSS",
                    "TRUXOR",
                    "TRYTA",
                    "TT.URO",
                    "TUGGER",
                    "TUK TUK",
                    "TUNKERS",
                    "TUR",
                    "TURBHO",
                    "TURF",
                    "TVR",
                    "TWA",
                    "TWIKE",
                    "TYM",
                    "UAZ",
                    "UBCO",
                    "UGBEST",
                    "UIPS",
                    "ULTIMA",
                    "UM",
                    "UMM",
                    "UNDERGROUND MOTORCY.",
                    "UNIC",
                    "UNIFAST",
                    "UNILLI",
                    "UNIMOTO",
                    "UNISON",
                    "UNIVERSAL MOTOR",
                    "UNO",
                    "UNU",
                    "UNVI",
                    "URAL",
                    "URBAN",
                    "URBET",
                    "URCO",
                    "URO",
                    "URSUS",
                    "UTB",
                    "UVM",
                    "VALMET",
                    "VALPADANA",
                    "VALTRA",
                    "VAN HOOL",
                    "VANDERHALL",
                    "VASSLA",
                    "VAST MICKEY",
                    "VASTRO",
                    "VAUXHALL",
                    "VAZ",
                    "VDL",
                    "VECCO",
                    "VECTIA",
                    "VECTRIX",
                    "VECTUR",
                    "VEHICULO INDUSTRIAL",
                    "VELAM",
                    "VELCA",
                    "VELECO",
                    "VELIMOTOR",
                    "VELOCETTE",
                    "VELOCIFERO",
                    "VELOCLASIC",
                    "VELOSOLEX",
                    "VENT",
                    "VENTO",
                    "VENTURI",
                    "VERSA",
                    "VERSATILE",
                    "VERTEMATI",
                    "VERTIGO",
                    "VERVAET",
                    "VESPA",
                    "VESPACAR",
                    "VESPINO",
                    "VEXEL",
                    "VH",
                    "VIA",
                    "VIASA",
                    "VICON",
                    "VICTORIA",
                    "VICTORY",
                    "VIDELSUR",
                    "VIDI",
                    "VIGOROUS",
                    "VIKERS",
                    "VIKING",
                    "VILFRUIT",
                    "VILLIERS",
                    "VILLOF",
                    "VINCENT",
                    "VISITA",
                    "VMOTO",
                    "VMS",
                    "V.O.",
                    "VOGE",
                    "VOISIN",
                    "VOLKSWAGEN",
                    "VOLPINO",
                    "VOLTA",
                    "VOLTEIS",
                    "VOLTEX",
                    "VOLTHIUM",
                    "VOLVO",
                    "VONROAD",
                    "VOR",
                    "VORTEX",
                    "VOSTOK",
                    "VOXAN",
                    "VOYAH",
                    "VROMOS",
                    "V.S.T",
                    "VST",
                    "VST TILLERS",
                    "VYRUS",
                    "WACHAUER",
                    "WAKAN",
                    "WALKER",
                    "WALKYRIA",
                    "WANDERER",
                    "WANGYE",
                    "WANJIN",
                    "WARCHALOWSKI",
                    "WARSZAWA",
                    "WARTBURG",
                    "WAYSCRAL",
                    "WEIDEMANN",
                    "WELLTA",
                    "WESTFIELD",
                    "WG",
                    "WG TRIKE",
                    "WHIPPET",
                    "WHITE",
                    "WIEDENMANN",
                    "WIESMANN",
                    "WILDLANDER",
                    "WILLYS",
                    "WINDLAND",
                    "WINORA-STAIGER",
                    "WINTERSTEIGER",
                    "WK",
                    "WK TRIKES",
                    "WOLFBOY",
                    "WOLSELEY",
                    "WONJAN",
                    "WOTTAN",
                    "WOW",
                    "W.SCHLECEL",
                    "WSK",
                    "WT MOTORS",
                    "WUYANG",
                    "XERO",
                    "XEV",
                    "XGJAO",
                    "XIAOFEILU",
                    "XIAOMI",
                    "XINBEN",
                    "XINGYUE",
                    "XINLING",
                    "XINLUN",
                    "XINRI",
                    "XINYANG",
                    "XIONGTAI",
                    "XISPA",
                    "XKUTY",
                    "XMOTOS",
                    "XPA",
                    "XPENG",
                    "XUFENG",
                    "XUNLONG",
                    "XY POWER",
                    "YADEA",
                    "YAGMUR",
                    "YAMAHA",
                    "YAMAZU",
                    "YANMAR",
                    "YAQI",
                    "YASAN",
                    "YELLOW DEVIL",
                    "YES",
                    "YIBEN",
                    "YIDE FIELD",
                    "YINGANG",
                    "YINGHAO",
                    "YINHUA",
                    "YINMU",
                    "YINXIANG",
                    "YITONG",
                    "YIYING",
                    "YONGHENG",
                    "YONGKANG MTL",
                    "YTO",
                    "YUANTONG",
                    "YUGO",
                    "YUHANZHEN",
                    "YUKI",
                    "YUMEI",
                    "YUTONG",
                    "ZADRUGAR",
                    "ZAGO",
                    "ZANELLA",
                    "ZANON",
                    "ZASTAVA",
                    "ZAZ",
                    "ZBR",
                    "ZEALSUN",
                    "ZENTAURUS",
                    "ZERO",
                    "ZERO ENGINEERING",
                    "ZEROBIKES",
                    "ZEST",
                    "ZETOR",
                    "ZHE JIANG",
                    "ZHENHUA",
                    "ZHINGXIN",
                    "ZHIXIN",
                    "ZHONGNENG",
                    "ZHONGYU",
                    "ZHWEKI",
                    "ZIDHOU",
                    "ZIMMER",
                    "ZIPP",
                    "ZIPSTAR",
                    "ZITMUV",
                    "ZNEN",
                    "ZNYHUG",
                    "ZONGSHEN",
                    "ZONTES",
                    "ZOOMLION",
                    "ZOTYE",
                    "ZSPEM",
                    "ZTECH",
                    "ZTS",
                    "ZUAP",
                    "ZUK",
                    "ZUNDAPP",
                    "ZXMCO",
                    "2TWENTY",
                    "3PLUSCOCO"
                },
                MarcasDestacadas = new List<MarcasDestacadas>
                {
                    new MarcasDestacadas { Orden = 1, Marca = "Dacia" },
                    new MarcasDestacadas { Orden = 2, Marca = "Nissan" },
                    new MarcasDestacadas { Orden = 3, Marca = "Opel" },
                    new MarcasDestacadas { Orden = 4, Marca = "Peugeot" },
                    new MarcasDestacadas { Orden = 5, Marca = "Renault" },
                    new MarcasDestacadas { Orden = 6, Marca = "Seat" },
                    new MarcasDestacadas { Orden = 7, Marca = "Volkswagen" },
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The brand list is allocated again on every call before this await, and nothing is
            // cached between calls. Each caller gets its own List<string> instance that it may
            // sort or filter without affecting other callers or later calls.
            await PreExecute();

            // The already-completed task yields the brand response immediately. Rejected is false
            // and RejectedMessage is string.Empty, so callers that branch on Rejected always take
            // the success path here.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene los modelos de seguros de automóviles
        /// </summary>
        /// <returns></returns>
        public async Task<GetModelosResponse> GetModelosAutomoviles([AliasAs("marca")] string marca)
        {
            // The same 25 model names are returned whatever marca is passed, including null or an
            // empty string; there is no validation. A client that loads models after a brand is
            // picked sees this list for every brand. The entries are strings, and three at the end
            // are digit-only, so they must not be parsed as numbers or sorted numerically. One of
            // these names equals the Modelo reported by GetDatosDgtAutomovil and
            // GetVersionesModelosAutomoviles, which keeps a brand, model and version flow
            // consistent.
            var response = new GetModelosResponse
            {
                Modelos = new List<string>
                {
                    "CITIGO",
                    "ENYAQ",
                    "FABIA",
                    "FAVORIT",
                    "FELICIA",
                    "FORMAN",
                    "KAMIQ",
                    "KAROQ",
                    "KODIAQ",
                    "OCTAVIA",
                    "PICK UP",
                    "PRAKTIK",
                    "RAPID",
                    "ROOMSTER",
                    "SCALA",
                    "SCOUT",
                    "SPACEBACK",
                    "SUPERB",
                    "S100",
                    "S110",
                    "YETI",
                    "YETI OUTDOOR",
                    "120",
                    "130",
                    "136"
                },
                RejectedMessage = string.Empty,
                Rejected = false
            };

            // No check on marca happens before or after this await. An unknown brand still reaches
            // PreExecute and yields the full model list with Rejected false, so a caller cannot
            // use this method to test whether a brand exists.
            await PreExecute();

            // Returns the model response built above. Because Modelos is a new List each time,
            // callers that sort it in place do not disturb other calls.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene los datos DGT de seguros de automóviles
        /// </summary>
        /// <returns></returns>
        public async Task<GetDatosDgtAutomovilResponse> GetDatosDgtAutomovil(
            [AliasAs("matricula")] string matricula)
        {
            // Every matricula gets the same single vehicle. Matricula and MatriculaCicos are both
            // set to one fixed registration string, which need not equal the argument.
            // Coincidencias is the literal 11 and is not computed from DatosVehiculo, which holds
            // one entry. Code that loops up to Coincidencias instead of DatosVehiculo.Count would
            // run past the list. FechaMatriculacion is the call time minus ten years, and
            // ProvinciaCirculacion is null, so consumers must allow a missing circulation
            // province.
            var response = new GetDatosDgtAutomovilResponse
            {
                DatosVehiculo = new List<DatosVehiculoDgt>
                {
                    new DatosVehiculoDgt
                    {
                        // CodigoVehiculo is an integer here, while VersionVehiculo.CodVehiculo
                        // elsewhere in this class is a string, so comparing them needs a
                        // conversion. FechaLanzamiento is the call time minus twenty years and
                        // FechaMatriculacion minus ten, so launch is always ten years before
                        // registration. Called on day D of year Y, they read day D of Y-20 and
                        // Y-10. DateTime.AddYears turns 29 February into 28 February when the
                        // target year is not a leap year. Version is null while the Tipo fields
                        // and Vip are empty strings, so consumers must test for both null and
                        // empty.
                        CodigoVehiculo = 560080123,
                        CodigoTipoVehiculo = 100,
                        Categoria = 0,
                        Marca = "SKODA",
                        Modelo = "OCTAVIA",
                        Version = null,
                        Puertas = 5,
                        Potencia = 105,
                        TipoVehiculo = "TURISMO",
                        TipoCombustible = "D",
                        Tara = 1335,
                        Pma = 0,
                        Cilindrada = 1896,
                        Volumen = 0,
                        TipoChasis = "",
                        TipoLongitud = "",
                        TipoCaja = "",
                        TipoCerramiento = "",
                        TipoTecho = "",
                        FechaLanzamiento = DateTime.Now.AddYears(-20),
                        Plazas = 5,
                        Vip = "",
                        ClaseVehiculo = "PO",
                        PermiteRemolque = "S"
                    }
                },

                CodigoConsultaDgt = 989081,
                Coincidencias = 11,
                Matricula = "5466GPJ",
                MatriculaCicos = "5466GPJ",
                Tipo_Matricula = "O",
                FechaMatriculacion = DateTime.Now.AddYears(-10),
                ProvinciaMatriculacion = "ALICANTE",
                TipoPlaca = "Ordinaria",
                ProvinciaCirculacion = null,
                Bastidor = "TMBCS61Z8A8006896",
                Rejected = false,
                RejectedMessage = ""
            };

            // Both DateTime.Now reads happen while the object is built, before this await, so a
            // delay inside PreExecute does not shift the returned dates. The two reads are
            // separate calls and can differ by a few ticks.
            await PreExecute();

            // Hands back the DGT response, whose single vehicle and fixed registration are the
            // same for every matricula argument.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene las versiones de los modelos de seguros de automóviles
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<GetVersionesResponse> GetVersionesModelosAutomoviles(
            [Body] GetVersionesRequest request)
        {
            // Three versions come back for every request. All share the DGT vehicle's Marca and
            // Modelo and Potencia 105, and they differ in Version text, CodVehiculo and
            // Combustible ("D", "G", "D"). CodigoUso and CodigoSubuso are empty strings here,
            // while GetSimulacion sets the same fields to null, so consumers should treat both as
            // absent. FechaLanzamiento is a string of varying length, six characters in the first
            // entry and five in the others, so it cannot be cut at fixed positions. Rejected and
            // RejectedMessage are not assigned and keep the defaults of GetVersionesResponse.
            var response = new GetVersionesResponse
            {
                Versiones = new List<VersionVehiculo>
                {
                    new VersionVehiculo
                    {
                        // CodVehiculo values are nine-digit strings, and the entries are not
                        // ordered by them: the last three digits run 214, 217, 216. A client that
                        // needs a stable order must sort explicitly rather than rely on list
                        // position.
                        CodVehiculo = "560080214",
                        CodigoUso = "",
                        CodigoSubuso = "",
                        Marca = "SKODA",
                        Modelo = "OCTAVIA",
                        Version = "ACTIVE LIMIT EDIT 1.6TDI",
                        Combustible = "D",
                        Puertas = 5,
                        Potencia = 105,
                        FechaLanzamiento = "112011"
                    },
                    new VersionVehiculo
                    {
                        CodVehiculo = "560080217",
                        CodigoUso = "",
                        CodigoSubuso = "",
                        Marca = "SKODA",
                        Modelo = "OCTAVIA",
                        Version = "ACTIVE PLUS 1.2 TSI 105",
                        Combustible = "G",
                        Puertas = 5,
                        Potencia = 105,
                        FechaLanzamiento = "52012"
                    },
                    new VersionVehiculo
                    {
                        CodVehiculo = "560080216",
                        CodigoUso = "",
                        CodigoSubuso = "",
                        Marca = "SKODA",
                        Modelo = "OCTAVIA",
                        Version = "ACTIVE PLUS 1.6 TDI",
                        Combustible = "D",
                        Puertas = 5,
                        Potencia = 105,
                        FechaLanzamiento = "12012"
                    }
                }
            };

            // The request body has already had no effect on the built list when PreExecute runs,
            // so a null GetVersionesRequest reaches this point exactly like a filled one.
            await PreExecute();

            // Returns the three-version response. Its Rejected field was never set above, so its
            // value is whatever GetVersionesResponse initialises it to.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene los paises de seguros de automóviles
        /// </summary>
        /// <returns></returns>
        public async Task<GetPaisesSeguroAutomovilResponse> GetPaises()
        {
            // Three countries, each Codigo a three-digit string kept as text, so any leading zero
            // would survive. Descripcion is uppercase and may contain Ñ. Tomador.Pais and both
            // Conductor.Pais values in GetSimulacion hold the first Codigo here, so they resolve
            // against this list, while Propietario.Pais there is null.
            var response = new GetPaisesSeguroAutomovilResponse
            {
                Paises = new List<PaisSeguroAutomovil>
                {
                    new PaisSeguroAutomovil
                    {
                        // This is the entry that GetSimulacion's Pais values point at. Reordering
                        // the list keeps that link, because matching is by Codigo, but changing or
                        // removing this code would leave those values unresolved.
                        Codigo = "724",
                        Descripcion = "ESPAÑA"
                    },
                    new PaisSeguroAutomovil
                    {
                        Codigo = "620",
                        Descripcion = "PORTUGAL"
                    },
                    new PaisSeguroAutomovil
                    {
                        Codigo = "250",
                        Descripcion = "FRANCIA"
                    }
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // PreExecute runs after the country list is complete; nothing in this method reads it
            // afterwards, so its effects do not reach the response.
            await PreExecute();

            // Returns the country response with Rejected false, built fresh for this call.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene las modalidades de seguros de automóviles
        /// </summary>
        /// <returns></returns>
        public async Task<GetModalidadesResponse> GetModalidades(
            [Body] GetModalidadesRequest request)
        {
            // One modality is returned for any request. Every amount is its own literal and none
            // is calculated from another. Editing one field, such as PrimaNetaTotal, therefore
            // leaves PrimaTotal and the per-payment figures unchanged. The first figures step down
            // by 100 from 810 to 10, then the next ones rise by one from 11 to 19. GetSimulacion's
            // DatosModalidad shows a set of amounts whose parts do add up. Rejected and
            // RejectedMessage are not assigned here and keep the response type's defaults.
            var response = new GetModalidadesResponse
            {
                Modalidades = new List<Modalidad>
                {
                    new Modalidad
                    {
                        // CargoAbono is free text here, while GetSimulacion uses a different
                        // value, so a client that switches on it must handle unexpected text.
                        // CobroAbonoReciboAutorizado is true here and false in GetSimulacion.
                        // Together the two methods reach both branches of any logic that depends
                        // on it.
                        CargoAbono = "Prueba",
                        CobroAbonoReciboAutorizado = true,
                        Codigo = 810,
                        Franquicia = 710,
                        Garantias = new List<GarantiaModalidadDto>
                        {
                            new GarantiaModalidadDto
                            {
                                // Garantia Id is a string: "1" here and three-letter codes in
                                // GetSimulacion. It has to be handled as an opaque text key, not
                                // parsed as an integer.
                                Descripcion = "Garantía prueba",
                                Id = "1"
                            }
                        },
                        ImpBaseIps = 610,
                        ImportePrimerPago = 510,
                        ImpuestoConsorcioPrimerPago = 410,
                        ImpuestoConsorcioRestoPagos = 310,
                        ImpuestoConsorcioTotal = 210,
                        ImpuestoIPSPrimerPago = 110,
                        ImpuestoIpsRestoPagos = 10,
                        ImpuestoIPSTotal = 11,
                        ImpuestoOtros1PrimerPago = 12,
                        ImpuestoOtros1Total = 13,
                        ImpuestoOtrosPrimerPago = 14,
                        ImpuestoOtrosResto1Pagos = 15,
                        ImpuestoOtrosRestoPagos = 16,
                        ImpuestoOtrosTotal = 17,
                        Nombre = "Juan",
                        NumPagosRestantes = 18,
                        PorcentajeBaseIps = 19,
                        PrimaAnual = 300,
                        PrimaNetaPrimerPago = 40,
                        PrimaNetaRestoPagos = 20,
                        PrimaNetaTotal = 200,
                        PrimaTotal = 300,
                        RecargoFraccionamientoPrimerPago = 0,
                        RecargoFraccionamientoRestoPagos = 1,
                        RestoPagos = 20
                    }
                }
            };

            // PreExecute runs with the modality already built; the request object has not shaped
            // it, so every caller sees the same amounts.
            await PreExecute();

            // Returns the single-modality response. Modalidades always has exactly one element
            // here, so a client that picks the first entry always gets this one.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene el justificante de un operativa de seguros de automóviles
        /// </summary>
        /// <returns></returns>
        public async Task<GetJustificanteSeguroAutomovilResponse> GetJustificante(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            // Convert.FromBase64String decodes DemoConstants.FicheroDemoBase64 on every call into
            // a new byte array, so callers may modify it freely. If that constant is not valid
            // Base64, FormatException is thrown inside this async method, faulting the returned
            // task before PreExecute runs. Nombre has no file extension, so a client that saves or
            // opens the bytes must choose the extension or content type itself. Any idOperacion,
            // Guid.Empty included, gets the same document.
            var response = new GetJustificanteSeguroAutomovilResponse
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "Justificante-Seguro-Autos-Demo",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The Base64 decode has already succeeded by the time PreExecute runs, so a failure
            // reported from here comes from PreExecute and not from the document data.
            await PreExecute();

            // Returns the receipt with its freshly decoded bytes; the array belongs to this
            // response alone.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene las simulaciones del seguro de un automóvil
        /// </summary>
        /// <returns></returns>
        public async Task<GetSimulacionesSeguroAutomovilResponse> GetSimulaciones()
        {
            // Three saved simulations are listed newest first, dated one, two and three days
            // before the call. Called at 10:00 on day D, they read 10:00 on D-1, D-2 and D-3. Each
            // IdOperacion is a new Guid.NewGuid value, so identifiers change on every call and
            // cannot be compared across calls. GetSimulacion, GetJustificante and
            // ObtenerPrecontratoSeguroAutomovil accept any of them, since they return the same
            // content for every id. Rejected and RejectedMessage are not assigned here.
            var response = new GetSimulacionesSeguroAutomovilResponse
            {
                Simulaciones = new List<DatosBasicosSimulacion>
                {
                    new DatosBasicosSimulacion
                    {
                        // Each entry reads DateTime.Now separately, a moment apart, so the one-,
                        // two- and three-day offsets are exact only to within the time spent
                        // building the list. Sorting by FechaSimulacion still reproduces the
                        // listed order, because each entry subtracts a further whole day.
                        FechaSimulacion = DateTime.Now.AddDays(-1),
                        IdOperacion = Guid.NewGuid(),
                        Marca = "Opel",
                        Modelo = "Corsa",
                        Matricula = "1234ABC"
                    },
                    new DatosBasicosSimulacion
                    {
                        FechaSimulacion = DateTime.Now.AddDays(-2),
                        IdOperacion = Guid.NewGuid(),
                        Marca = "Skoda",
                        Modelo = "Octavia",
                        Matricula = "1235ABC"
                    },
                    new DatosBasicosSimulacion
                    {
                        FechaSimulacion = DateTime.Now.AddDays(-3),
                        IdOperacion = Guid.NewGuid(),
                        Marca = "Ford",
                        Modelo = "Fiesta",
                        Matricula = "1236ABC"
                    }
                }
            };

            // The dates and Guids are fixed into the object before this await, so a slow
            // PreExecute makes them slightly older than the moment the caller receives them.
            await PreExecute();

            // Returns the three-item list. Because the Guids are regenerated per call, two
            // consecutive calls never return the same identifiers.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que simula una operación para el seguro de un automóvil
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<SimularOperacionSeguroAutomovilResponse> SimularOperacionSeguroAutomovil(
            [Body] SimularOperacionSeguroAutomovilRequest request)
        {
            // Answers any simulation request with a new random identifier and nothing else. The
            // response holds nothing derived from the request, which may even be null, so the id
            // encodes no vehicle or driver data. Passing this id to GetSimulacion still works,
            // because that method returns one fixed simulation for every id.
            var response = new SimularOperacionSeguroAutomovilResponse
            {
                IdOperacion = Guid.NewGuid(),
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The new IdOperacion already exists when PreExecute runs. If PreExecute throws, that
            // id is lost with the response and no record of it remains anywhere in this class.
            await PreExecute();

            // Returns the simulation id response with Rejected false, which is the only outcome
            // this method produces.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene la simulación de una operación para el seguro de un automóvil
        /// </summary>
        /// <returns></returns>
        public async Task<GetSimulacionSeguroAutomovilResponse> GetSimulacion(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            // Returns one full simulation for any idOperacion. The modality amounts agree with
            // each other. RestoPagos 118.91 equals PrimaNetaRestoPagos 110.11 plus
            // ImpuestoIpsRestoPagos 8.8. ImportePrimerPago 180.01 plus NumPagosRestantes 3 times
            // 118.91 (356.73) gives 536.74, which is both PrimaTotal and PrimaAnual. Each decimal
            // is a double literal cast to decimal; that conversion keeps at most 15 significant
            // digits, so (decimal)536.74 yields exactly 536.74. ImpBaseIps is null while
            // PorcentajeBaseIps is 8, so ImpBaseIps is nullable and must be checked before use.
            var response = new GetSimulacionSeguroAutomovilResponse
            {
                DatosAutomovil = new VersionVehiculo
                {
                    CodVehiculo = "450020632",
                    CodigoUso = null,
                    CodigoSubuso = null,
                    Marca = "OPEL",
                    Modelo = "ASTRA",
                    Version = "1.2 T 110 S/S",
                    Combustible = "G",
                    Puertas = 5,
                    Potencia = 110,
                    FechaLanzamiento = "92019"
                },
                DatosModalidad = new Modalidad
                {
                    Codigo = 4,
                    Nombre = "Terceros + Lunas",
                    Franquicia = 0,
                    PrimaTotal = (decimal)536.74,
                    ImportePrimerPago = (decimal)180.01,
                    PrimaAnual = (decimal)536.74,
                    PrimaNetaTotal = (decimal)440.4,
                    ImpuestoConsorcioTotal = (decimal)8.09,
                    ImpuestoIPSTotal = (decimal)39.08,
                    ImpuestoOtrosTotal = (decimal)0.72,
                    ImpuestoOtros1Total = 0,
                    NumPagosRestantes = 3,
                    CargoAbono = "Cargo",
                    PrimaNetaPrimerPago = (decimal)110.07,
                    ImpuestoConsorcioPrimerPago = 0,
                    ImpuestoIPSPrimerPago = (decimal)12.68,
                    ImpuestoOtrosPrimerPago = (decimal)0.72,
                    ImpuestoOtros1PrimerPago = 0,
                    RecargoFraccionamientoPrimerPago = 0,
                    RestoPagos = (decimal)118.91,
                    PrimaNetaRestoPagos = (decimal)110.11,
                    ImpuestoConsorcioRestoPagos = 0,
                    ImpuestoIpsRestoPagos = (decimal)8.8,
                    ImpuestoOtrosRestoPagos = 0,
                    ImpuestoOtrosResto1Pagos = 0,
                    RecargoFraccionamientoRestoPagos = 0,
                    CobroAbonoReciboAutorizado = false,
                    ImpBaseIps = null,
                    PorcentajeBaseIps = 8,
                    Garantias = new List<GarantiaModalidadDto>
                    {
                        new GarantiaModalidadDto
                        {
                            // Seven guarantees with three-letter string Ids and uppercase
                            // descriptions, some with accented letters. They belong only to
                            // DatosModalidad; PreferenciasNuevaPoliza carries just CodigoModalidad
                            // 4, equal to DatosModalidad.Codigo. DatosAutomovil.CodVehiculo and
                            // Simulacion.DatosVehiculo.CodigoVehiculo hold the same string, which
                            // joins the chosen version to the policy's vehicle. DatosVehiculo
                            // leaves Marca and Modelo null, so display names have to come from
                            // DatosAutomovil.
                            Id = "RCO",
                            Descripcion = "RESPONSABILIDAD CIVIL OBLIGATORIA"
                        },
                        new GarantiaModalidadDto
                        {
                            Id = "RCI",
                            Descripcion = "RESPONSABILIDAD CIVIL VOLUNTARIA"
                        },
                        new GarantiaModalidadDto
                        {
                            Id = "LUN",
                            Descripcion = "ROTURA DE LUNAS DEL VEHICULO"
                        },
                        new GarantiaModalidadDto
                        {
                            Id = "OCU",
                            Descripcion = "ACCIDENTES CORPORALES"
                        },
                        new GarantiaModalidadDto
                        {
                            Id = "DEF",
                            Descripcion = "SEGURO DE PROTECCION JURIDICA"
                        },
                        new GarantiaModalidadDto
                        {
                            Id = "ASI",
                            Descripcion = "ASISTENCIA MÁS (CON VEHÍCULO DE SUSTITUCIÓN)"
                        },
                        new GarantiaModalidadDto
                        {
                            Id = "INC",
                            Descripcion = "INCENDIO DEL VEHICULO EXCLUSIVAMENTE"
                        }
                    }
                },
                Simulacion = new DatosPoliza
                {
                    DatosVehiculo = new DatosVehiculo
                    {
                        Marca = null,
                        Modelo = null,
                        CodigoVehiculo = "450020632",
                        CodigoUso = "110",
                        CodigoSubUso = "0",
                        FechaMatriculacion = DateTime.Now.AddYears(-10),
                        Matricula = "3482FTD",
                        TieneRemolque = false,
                        UsoDelVehiculo = UsoDelVehiculo.UsoParticular,
                        Color = "Verde",
                        DuracionRenting = 1,
                        TipoPrimaRenting = "V"
                    },
                    PolizaVigor = null,
                    PreferenciasNuevaPoliza = new PreferenciasNuevaPolizaConModalidadDto
                    {
                        CodigoModalidad = 4,
                        Franquicia = 0,
                        PrimaTotal = 0,
                        PrimaAnual = 0,
                        PrimaNetaTotal = 0,
                        ImpuestoConsorcioTotal = 0,
                        ImpuestoIPSTotal = 0,
                        ImpuestoOtrosTotal = 0,
                        ImpuestoOtros1Total = 0,
                        NumPagosRestantes = 0,
                        CargoAbono = null,
                        ImportePrimerPago = 0,
                        PrimaNetaPrimerPago = 0,
                        ImpuestoConsorcioPrimerPago = 0,
                        ImpuestoIPSPrimerPago = 0,
                        ImpuestoOtrosPrimerPago = 0,
                        ImpuestoOtros1PrimerPago = 0,
                        RecargoFraccionamientoPrimerPago = 0,
                        RestoPagos = 0,
                        PrimaNetaRestoPagos = 0,
                        ImpuestoConsorcioRestoPagos = 0,
                        ImpuestoIpsRestoPagos = 0,
                        ImpuestoOtrosRestoPagos = 0,
                        ImpuestoOtrosResto1Pagos = 0,
                        RecargoFraccionamientoRestoPagos = 0,
                        NumPresupuesto = default,
                        NombrePresupuesto = null,
                        FormaPago = FormaPagoAutomovil.Anual,
                        FechaEfecto = DateTime.Now
                    },

                    Tomador = new Tomador
                    {
                        RetiradaPermisoConducir = false,
                        CodigoPostalCirculacion = "28054",
                        Nombre = "Jose",
                        Apellido1 = "Jose A",
                        Apellido2 = "Jose A2",
                        Nif = "55500098V",
                        Pais = "724",
                        FechaNacimiento = DateTime.Now.AddYears(-40),
                        Direccion = null,
                        TipoVia = null,
                        CodigoPostal = "0",
                        Poblacion = null,
                        Provincia = null,
                        FechaCarnet = DateTime.Now.AddYears(-5),
                        TipoCarnet = 4
                    },
                    Propietario = new Propietario
                    {
                        Nombre = "Jose",
                        Apellido1 = "Jose A",
                        Apellido2 = "Jose A2",
                        Nif = "55500098V",
                        Pais = null,
                        FechaNacimiento = DateTime.Now.AddYears(-40),
                        Direccion = null,
                        TipoVia = null,
                        CodigoPostal = "0",
                        Poblacion = null,
                        Provincia = null,
                        FechaCarnet = DateTime.Now.AddYears(-5),
                        TipoCarnet = 4
                    },
                    Conductores = new List<Conductor>
                    {
                        new Conductor
                        {
                            // Two drivers follow, and like the Tomador and Propietario they take
                            // birth and licence dates from DateTime.Now. For a call at time T,
                            // this first driver is born at T minus 50 years with a licence from T
                            // minus 7. The second is born at T minus 25 with a licence from T
                            // minus 2. The Tomador, the Propietario and this first driver share
                            // one Nif but have different names, so code that de-duplicates people
                            // by Nif would merge them. TipoCarnet 4 resolves to an Id from
                            // GetTiposCarnet.
                            Nombre = "Juan",
                            Apellido1 = "Juan A",
                            Apellido2 = "Juan A2",
                            Nif = "55500098V",
                            Pais = "724",
                            FechaNacimiento = DateTime.Now.AddYears(-50),
                            Direccion = null,
                            TipoVia = null,
                            CodigoPostal = "0",
                            Poblacion = null,
                            Provincia = null,
                            FechaCarnet = DateTime.Now.AddYears(-7),
                            TipoCarnet = 4
                        },
                        new Conductor
                        {
                            Nombre = "Jose",
                            Apellido1 = "Jose A",
                            Apellido2 = "Jose A2",
                            Nif = "26259408D",
                            Pais = "724",
                            FechaNacimiento = DateTime.Now.AddYears(-25),
                            Direccion = null,
                            TipoVia = null,
                            CodigoPostal = "0",
                            Poblacion = null,
                            Provincia = null,
                            FechaCarnet = DateTime.Now.AddYears(-2),
                            TipoCarnet = 4
                        }
                    }
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // Every clock-based value in this object is read during construction, before this
            // await. That covers registration ten years back, the people's birth and licence
            // dates, and FechaEfecto. PreferenciasNuevaPoliza has zero for every amount and
            // FormaPago Anual, so totals must be read from DatosModalidad, not from the
            // preference.
            await PreExecute();

            // Returns the assembled simulation. CodigoPostal is the string "0" and the address
            // parts are null for each person, so consumers must handle missing addresses.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que inicia la operación de firma de un seguro de automóvil
        /// </summary>
        /// <returns></returns>
        public async Task<IniciarOperacionSeguroAutomovilResponse> IniciarOperacion(
            [Body] IniciarOperacionSeguroAutomovilRequest request)
        {
            // This response reports status through Error and Mensaje instead of Rejected and
            // RejectedMessage, so callers must check Error for this call. IdOperacion is a string
            // from Guid.ToString() with no format. That gives the 36-character lowercase
            // hyphenated form, which Guid.Parse reads back for methods that take a Guid. UrlFirma
            // is a fixed absolute address that does not contain the new id.
            var response = new IniciarOperacionSeguroAutomovilResponse
            {
                IdOperacion = Guid.NewGuid().ToString(),
                Error = false,
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl"
            };

            // The string id is produced before this await. If PreExecute fails, the caller gets a
            // faulted task and never sees Error, so both the exception and the Error flag need
            // handling.
            await PreExecute();

            // Returns the start-of-signing response with Error false, the only value this method
            // sets.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que guarda un proyecto de un seguro de automóvil
        /// </summary>
        /// <returns></returns>
        public async Task<GuardarProyectoAutomovilResponse> GuardarProyecto(
            [Body] GuardarProyectoAutomovilRequest request)
        {
            // Saving a project only yields a new Guid, typed as Guid here, whereas
            // IniciarOperacion returns its id as a string. Nothing is stored, so a later
            // GetSimulaciones does not list the saved project. Two identical requests receive two
            // different ids.
            var response = new GuardarProyectoAutomovilResponse
            {
                IdOperacion = Guid.NewGuid(),
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // PreExecute runs after the id is generated; the request has not been read at any
            // point, so a null body reaches here the same way as a filled one.
            await PreExecute();

            // Returns the saved-project response with Rejected false, so callers always see a
            // successful save.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que finaliza la operación de firma de un seguro de automóvil
        /// </summary>
        /// <returns></returns>
        public async Task<FinalizarOperacionSeguroAutomovilResponse> FinalizarOperacion(
            [Body] FinalizarOperacionRequest request)
        {
            // Always reports the signature as finished, with EstadoFirma set to FirmaFinalizada
            // and fixed Spanish Titulo and Mensaje texts. No Rejected or Error field is assigned
            // here. Whatever FinalizarOperacionRequest holds, a flow that calls this before
            // IniciarOperacion, or with an unknown id, still gets the finished state.
            var response = new FinalizarOperacionSeguroAutomovilResponse
            {
                EstadoFirma = EstadoFirmaSeguros.FirmaFinalizada,
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
                Titulo = "Operación aceptada correctamente"
            };

            // The finished state is fixed before PreExecute runs, so an exception from PreExecute
            // is the only way this call can end without reporting FirmaFinalizada.
            await PreExecute();

            // Returns the completion response; EstadoFirma is the only status field, so callers
            // should branch on it.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene el precontrato de un seguro de automóvil
        /// </summary>
        /// <returns></returns>
        public async Task<ObtenerPrecontratoSeguroAutomovilResponse> ObtenerPrecontratoSeguroAutomovil(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            // Decodes the same Base64 constant as GetJustificante, so the precontract and receipt
            // bytes have identical content but live in separate arrays. Only the name field
            // differs. NombreDocumento, like the receipt name, carries no extension. A malformed
            // constant raises FormatException, which lands in the returned task rather than at the
            // call site.
            var response = new ObtenerPrecontratoSeguroAutomovilResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "NombrePrecontratoSeguroAuto_Demo",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The document bytes already exist when PreExecute runs; any idOperacion, including
            // Guid.Empty, reaches this point with the same content.
            await PreExecute();

            // Returns the precontract document with Rejected false and an empty message.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene los tipos de carnet para los seguros de automóviles
        /// </summary>
        /// <returns></returns>
        public async Task<GetTiposCarnetResponse> GetTiposCarnet()
        {
            // Sixteen licence types with contiguous Ids 1 to 16 in list order. As long as the list
            // stays unchanged, Id minus 1 equals the list index. Reordering or removing an entry
            // breaks that shortcut, so a lookup by Id is the durable choice. Nombre values are
            // short uppercase codes, some ending in "+E", and the last entry is "OTRO".
            // GetSimulacion puts Id 4 in every TipoCarnet, which resolves to an entry here.
            var response = new GetTiposCarnetResponse
            {
                TiposCarnet = new List<TipoCarnetDto>
                {
                    new TipoCarnetDto
                    {
                        // Ids here are ints, unlike the string Codigo keys of the country,
                        // street-type and insurer lists, so lookups must use the matching key
                        // type.
                        Id = 1,
                        Nombre = "A"
                    },
                    new TipoCarnetDto
                    {
                        Id = 2,
                        Nombre = "A1"
                    },
                    new TipoCarnetDto
                    {
                        Id = 3,
                        Nombre = "A2"
                    },
                    new TipoCarnetDto
                    {
                        Id = 4,
                        Nombre = "B"
                    },
                    new TipoCarnetDto
                    {
                        Id = 5,
                        Nombre = "B+E"
                    },
                    new TipoCarnetDto
                    {
                        Id = 6,
                        Nombre = "BTP"
                    },
                    new TipoCarnetDto
                    {
                        Id = 7,
                        Nombre = "C"
                    },
                    new TipoCarnetDto
                    {
                        Id = 8,
                        Nombre = "C+E"
                    },
                    new TipoCarnetDto
                    {
                        Id = 9,
                        Nombre = "C1"
                    },
                    new TipoCarnetDto
                    {
                        Id = 10,
                        Nombre = "C1+E"
                    },
                    new TipoCarnetDto
                    {
                        Id = 11,
                        Nombre = "D"
                    },
                    new TipoCarnetDto
                    {
                        Id = 12,
                        Nombre = "D+E"
                    },
                    new TipoCarnetDto
                    {
                        Id = 13,
                        Nombre = "D1"
                    },
                    new TipoCarnetDto
                    {
                        Id = 14,
                        Nombre = "D1+E"
                    },
                    new TipoCarnetDto
                    {
                        Id = 15,
                        Nombre = "V"
                    },
                    new TipoCarnetDto
                    {
                        Id = 16,
                        Nombre = "OTRO"
                    }
                },
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The licence list is complete before this await, and nothing after it reads the list
            // again.
            await PreExecute();

            // Returns the licence types with Rejected false; a new list is built per call, so
            // callers may sort it freely.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que firma el precontrato de un seguro de automóvil
        /// </summary>
        /// <returns></returns>
        public async Task<FirmarPrecontratoSeguroAutomovilResponse> FirmarPrecontrato(
            [AliasAs("idOperacion")] Guid idOperacion)
        {
            // Signing the precontract returns only Rejected false and an empty message, so success
            // is the only outcome for every idOperacion. That includes Guid.Empty and ids never
            // issued by another method. The response carries no document or state, so a client
            // that needs the signed state must take it from other calls such as
            // FinalizarOperacion.
            var response = new FirmarPrecontratoSeguroAutomovilResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // PreExecute is the only step that can turn this call into a failure, by faulting the
            // returned task; the response itself never reports a rejection.
            await PreExecute();

            // Returns the minimal signing response built above.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Método que obtiene las aseguradoras para los seguros de automóviles
        /// </summary>
        /// <returns></returns>
        public async Task<GetAseguradorasResponse> GetAseguradorasAutomoviles()
        {
            // Two lists. Aseguradoras holds eight insurers in alphabetical order of Descripcion.
            // AseguradorasPrincipales holds six with an explicit Orden from 1 to 6. Each Codigo is
            // a letter followed by three digits, kept as text. Some codes appear in both lists,
            // and one shared code has a different Descripcion in each, so entries should be
            // matched by Codigo only. Other principal codes do not appear in Aseguradoras, so a
            // join between the lists can come up empty. Rejected and RejectedMessage are not
            // assigned.
            var response = new GetAseguradorasResponse
            {
                Aseguradoras = new List<Aseguradora>
                {
                    new Aseguradora
                    {
                        // This Codigo also appears in AseguradorasPrincipales with the same
                        // Descripcion. A client that shows both lists together can de-duplicate by
                        // Codigo without losing information for this entry.
                        Codigo = "C109",
                        Descripcion = "ALLIANZ"
                    },
                    new Aseguradora
                    {
                        Codigo = "C468",
                        Descripcion = "CATALANA OCCIDENTE"
                    },
                    new Aseguradora
                    {
                        Codigo = "C706",
                        Descripcion = "FENIX DIRECTO"
                    },
                    new Aseguradora
                    {
                        Codigo = "C206",
                        Descripcion = "LIBERTY INSURANCE GROUP"
                    },
                    new Aseguradora
                    {
                        Codigo = "C720",
                        Descripcion = "LINEA DIRECTA ASEGURADORA"
                    },
                    new Aseguradora
                    {
                        Codigo = "C058",
                        Descripcion = "MAPFRE FAMILIAR"
                    },
                    new Aseguradora
                    {
                        Codigo = "C613",
                        Descripcion = "REALE"
                    },
                    new Aseguradora
                    {
                        Codigo = "C174",
                        Descripcion = "SANTA LUCIA"
                    }
                },
                AseguradorasPrincipales = new List<AseguradoraPrincipal>
                {
                    new AseguradoraPrincipal
                    {
                        // Orden gives the ranking explicitly. A client should sort by it rather
                        // than by list position, even though the two agree here, because nothing
                        // forces entries to be added in Orden sequence.
                        Orden = 1,
                        Codigo = "M031",
                        Descripcion = "MAPFRE MUTUALIDAD"
                    },
                    new AseguradoraPrincipal
                    {
                        Orden = 2,
                        Codigo = "C109",
                        Descripcion = "ALLIANZ"
                    },
                    new AseguradoraPrincipal
                    {
                        Orden = 3,
                        Codigo = "M083",
                        Descripcion = "MUTUA MADRILEÑA"
                    },
                    new AseguradoraPrincipal
                    {
                        Orden = 4,
                        Codigo = "C112",
                        Descripcion = "AXA"
                    },
                    new AseguradoraPrincipal
                    {
                        Orden = 5,
                        Codigo = "C720",
                        Descripcion = "LINEA DIRECTA"
                    },
                    new AseguradoraPrincipal
                    {
                        Orden = 6,
                        Codigo = "C468",
                        Descripcion = "CATALANA OCCIDENTE"
                    }
                }
            };

            // Both insurer lists are fully built before this await. Each call allocates them
            // again, so nothing is shared between calls.
            await PreExecute();

            // Returns the insurer response. Its Rejected field keeps the response type's default,
            // since it is not set above.
            return await Task.FromResult(response);
        }

    }
}
