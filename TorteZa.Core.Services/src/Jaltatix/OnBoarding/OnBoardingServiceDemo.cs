/*
 * Serves every step of the onboarding flow through IOnBoardingService without checking the request
 * against any rule. Lookup steps return fixed key/value lists, and every step that returns
 * OnboardingEstadoProcesoResponse copies a few request fields plus a numeric Estado code onto one
 * static OnboardingInfoEstado. Each of those steps then returns that same instance, so answers
 * entered in one step are visible to every later call and to every caller. No method reads the
 * current Estado before overwriting it, so calls may come in any order and the last write wins.
 * Every method builds its response, then awaits the inherited PreExecute, then returns the
 * response.
 */
namespace TorteZa.Core.Services.Jaltatix.OnBoarding;

using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingVideoIdentificacion;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding;

/// <summary>
/// None of the methods validates its request. Methods that read a request field throw
/// NullReferenceException on a null request. Methods that never touch the request, such as
/// AltaCliente or SolicitarSmsTusDatos, accept null. No lock guards the shared instance, so two
/// calls running at once write into the same object.
/// </summary>
public class OnBoardingServiceDemo : BaseServiceDemo, IOnBoardingService
{
    /// <summary>
    /// Single shared instance for the whole process. Every method below that returns InfoEstado
    /// hands out this same object and writes into it, so values set by one step carry over to later
    /// calls and to every other caller until the process restarts.
    /// </summary>
    private static OnboardingInfoEstado respuestaOnboarding = new OnboardingInfoEstado
    {
        ActividadGeneraIngresos = "",
        ActividadProfesional = "",
        Alias = "",
        Apellidos = "Lopez",
        ApellidosModificado = "",
        Calle = "Estepona 2",
        CalleModificada = "",
        CodigoPostal = "28003",
        CodigoPostalModificado = "",
        CodigoPromocion = "",
        Cuenta = "",
        CuentaCCC = "",
        CuentaIban = "",
        Dni = "23123412V",
        DniInicial = "23123412V",
        DomicilioCalle = "",
        DomicilioCodigoPostal = "",
        DomicilioLatitud = 41.65606,
        DomicilioLongitud = -0.87734,
        DomicilioMunicipio = "Zaragoza",
        DomicilioProvincia = "Zaragoza",
        DomicilioTipoVia = "Calle",
        Email = "usuario@correo.example",
        EndPoint = "",
        EsCliente = false,
        Estado = "",
        EstadoIdentificacion = OnboardingEstadoIdentificacion.Iniciada,
        FechaEstado = DateTime.Now,
        FechaFinIdentificacion = DateTime.Now,
        FechaInicioDomicilio = DateTime.Now,
        FechaInicioIdentificacion = DateTime.Now,
        FechaNacimiento = new DateTime(1991, 8, 3),
        FechaValidacionUsuario = DateTime.Now,
        Id = "1",
        IdContratoPaqueteNomina = "",
        IdDeclaracionDatos = "1",
        IdDispositivo = "",
        IdHistoricoContratoCuenta = "",
        IdHistoricoContratoCuentaAnexo = "",
        IdHistoricoContratoIBD = "",
        IdHistoricoContratoTarjeta = "",
        IdPrecontractualCuenta = "",
        IdPrecontractualCuentaAnexo = "",
        IdPrecontractualIBD = "",
        IdPrecontractualTarjeta = "",
        IdProceso = "1",
        IngresosAnuales = "",
        InicioActividadProfesional = "09/2016",
        IntentosValidacionUsuario = 0,
        Latitud = 41.65606,
        LatitudModificada = "",
        LoginIBD = "",
        Longitud = -0.87734,
        LongitudModificada = "",
        Municipio = "Zaragoza",
        MunicipioModificado = "",
        Nacionalidad = "Española",
        Nombre = "Macario",
        NombreModificado = "",
        NominaDomiciliar = 0.0,
        Numero = "",
        NumeroContrato = "",
        Oficina = "0114 Zaragoza San Miguel",
        OficinaLatitud = 41.65606,
        OficinaLongitud = -0.87734,
        PaisNacimiento = "España",
        PaisNacimientoCodigo = "100",
        PaisNacimientoCodigoModificado = "",
        PaisResidencia = "España",
        ProcedenciaFondosTalvotix = "",
        Provincia = "Zaragoza",
        ProvinciaModificada = "",
        SectorActividad = "",
        Sexo = "Mascullino",
        SubSectorActividad = "",
        Tarjeta = "",
        TelefonoMovil = "123412341",
        TipoActividad = "",
        TokenMelnodex = "",
        UserIdMelnodex = "",
        ValidacionUsuario = false,
        EsAdministradorComunidad = false,
        EsClienteHipoteca = true,
        EsAltaParcial = false,
        ConsentimientoTGSS = true,
        NombreEmpresa = "Empresa, s.l."
    };

    /// <summary>
    /// Stores the job details on the shared state as strings, and moves the process to state "15".
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> ActualizarDatosLaborales(OnboardingActualizarDatosLaboralesRequest request)
    {
        // The response wraps the shared instance rather than a copy, so the assignments below
        // change what every later response returns.
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // The ids are stored through ToString, so the selected keys keep the same string form as
        // the lists from ObtenerDatosMaestros and DatosMaestrosActividadProfesional.
        response.InfoEstado.ActividadGeneraIngresos = request.ActividadGeneradoraIngresosId.ToString();
        // The profession id is stored as given. Its valid keys come from
        // DatosMaestrosActividadProfesional, which picks the list by activity type. Nothing here
        // checks that this id belongs to the list for the TipoActividadId stored a few lines
        // below.
        response.InfoEstado.ActividadProfesional = request.ActividadProfesionalId.ToString();
        response.InfoEstado.IngresosAnuales = request.IngresosAnualesId.ToString();
        // The "MMyyyy" format writes a two-digit month followed by a four-digit year with no
        // separator, for example "03" then the year. The seed value uses a slash instead, so the
        // stored form changes after this step runs once.
        response.InfoEstado.InicioActividadProfesional = request.InicioActividadProfesional.ToString("MMyyyy");
        // NominaDomiciliar is copied without ToString, because the field keeps a numeric type. The
        // seed value 0.0 shows this type.
        response.InfoEstado.NominaDomiciliar = request.NominaDomiciliar;
        // This value matches the keys of the ProcedenciaFondos list from ObtenerDatosMaestros, "1"
        // to "3", when the request id is an integer from that list.
        response.InfoEstado.ProcedenciaFondosTalvotix = request.ProcedenciaFondosId.ToString();
        // The sector id stored here is the value that ObtenerDatosMaestrosSubSectorActividad takes
        // as its numeric IdSector. That call uses it to pick which subsector list the caller sees.
        response.InfoEstado.SectorActividad = request.SectorActividadId.ToString();
        // Subsector keys are four-digit strings such as "8510". This step does not check that they
        // belong to the sector stored on the line above.
        response.InfoEstado.SubSectorActividad = request.SubSectorActividadId.ToString();
        // TipoActividad keys are "1", "2" or "3", and DatosMaestrosActividadProfesional branches
        // on these same strings.
        response.InfoEstado.TipoActividad = request.TipoActividadId.ToString();
        // Consent is set to true whatever the request contains.
        response.InfoEstado.ConsentimientoTGSS = true;
        // NombreEmpresa replaces the seed company name outright. A null or empty name in the
        // request is stored as it is.
        response.InfoEstado.NombreEmpresa = request.NombreEmpresa;
        // ConfirmarPromocion also sets "15", so Estado alone cannot tell which of the two steps
        // ran last.
        response.InfoEstado.Estado = "15";

        // The shared state has already changed before PreExecute runs, so it stays changed even if
        // PreExecute throws.
        await PreExecute();
        // Task.FromResult wraps the response that is already built, so awaiting it finishes at
        // once and yields the same object. The only await that can suspend here is PreExecute.
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets state "18" and changes no other field.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> AltaCliente(OnboardingAltaClienteRequest request)
    {
        // AltaCliente never reads its request, so a null request is accepted.
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // No customer fields are filled in at this step. EsCliente keeps whatever
        // CrearProcesOnboarding or the seed left there.
        response.InfoEstado.Estado = "18";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Cancelling only sets Estado to "0". Data entered in earlier steps stays on the shared
    /// instance and shows up in the next process.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> CancelarProceso(OnboardingCancelarProcesoRequest request)
    {
        // The response still wraps the shared instance, so the cancelled state is what every other
        // caller sees next.
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // Data from earlier steps stays in place, so a later CrearProcesOnboarding writes over
        // only the fields it sets.
        response.InfoEstado.Estado = "0";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Overwrites the names and birth country code with the values the user confirmed, then sets
    /// state "12".
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> ConfirmarInformacionOcrCliente(OnboardingConfirmarInformacionOcrRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // Only the plain name fields are written. ApellidosModificado and NombreModificado keep
        // their previous values, which are empty strings from the seed unless something else
        // changed them.
        response.InfoEstado.Apellidos = request.Apellidos;
        response.InfoEstado.Nombre = request.Nombre;
        // Only the code changes. PaisNacimiento keeps its earlier text, so after a code such as
        // "004" from the Paises list, the name field still holds the seed country.
        response.InfoEstado.PaisNacimientoCodigo = request.PaisNacimientoCodigo;
        // State "12" follows the "11" that ObtenerDatosOCRCliente sets. Nothing checks that the
        // OCR step ran first.
        response.InfoEstado.Estado = "12";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// "Actual" request fields fill the Domicilio* fields, and "Dni" fields fill the plain Calle
    /// and CodigoPostal fields.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> ConfirmarDomicilio(OnboardingConfirmarDomicilioRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // The current-address fields go into the Domicilio* group. DomicilioTipoVia,
        // DomicilioLatitud and DomicilioLongitud are not in the request, so they keep their seed
        // values.
        response.InfoEstado.DomicilioCodigoPostal = request.ActualCodigoPostal;
        response.InfoEstado.DomicilioCalle = request.ActualDireccion;
        // A missing start date is stored as DateTime.MinValue, not left null.
        response.InfoEstado.FechaInicioDomicilio = request.ActualFechaInicio.HasValue ? request.ActualFechaInicio.Value : DateTime.MinValue;
        // Municipio and provincia are stored as the request's text. No lookup against the
        // Provincia keys from ObtenerDatosMaestros takes place.
        response.InfoEstado.DomicilioMunicipio = request.ActualMunicipio;
        response.InfoEstado.DomicilioProvincia = request.ActualProvincia;
        // The address from the identity document replaces Calle and CodigoPostal. CalleModificada
        // and CodigoPostalModificado are left unchanged.
        response.InfoEstado.CodigoPostal = request.DniCodigoPostal;
        response.InfoEstado.Calle = request.DniDireccion;
        // Each confirmation step sets the next code in sequence: "12" for OCR, "13" here, then
        // "14" for the office.
        response.InfoEstado.Estado = "13";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Stores the office code from the request where the seed value held code plus name.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> ConfirmarOficinaMasCercana(OnboardingConfirmarOficinaMasCercanaRequest request)
    {
        // Like the other state steps, this one writes into the shared instance rather than into a
        // fresh response object.
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // Only the office code changes. OficinaLatitud and OficinaLongitud still hold the seed
        // coordinates, whatever office is chosen.
        response.InfoEstado.Oficina = request.CodigoOficina;
        // State "14" comes right before the "15" set by ActualizarDatosLaborales or
        // ConfirmarPromocion.
        response.InfoEstado.Estado = "14";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Opens the flow. It stores contact and identity data and sets state "5", the same state
    /// SolicitarSmsTusDatos sets.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> CrearProcesOnboarding(OnboardingCrearProcesoRequest request)
    {
        // The flow's first step does not reset the shared instance, so a new process starts with
        // everything earlier calls left on it.
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // Only Dni is overwritten. DniInicial keeps its seed value, so the two differ once a
        // different DNI has been submitted.
        response.InfoEstado.Dni = request.DNI;
        response.InfoEstado.Email = request.Email;
        // EsCliente is kept on the shared state. ObtenerTerminosCondiciones still decides from its
        // own request's EsCliente, not from this field.
        response.InfoEstado.EsCliente = request.EsCliente;
        response.InfoEstado.TelefonoMovil = request.TelefonoMovil;
        response.InfoEstado.Estado = "5"; // envio datos tus datos

        // PreExecute runs after the fields are written, so the new contact data stays stored even
        // if it throws.
        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Always accepts the data and returns no rejection message.
    /// </summary>
    public async Task<OnboardingEnvioDatosClienteResponse> EnviarDatosCliente(OnboardingEnvioDatosClienteRequest request)
    {
        // This response is built new on each call and is not tied to the shared state. The request
        // is never read, so every payload, even null, gets the same accepted answer.
        OnboardingEnvioDatosClienteResponse response = new OnboardingEnvioDatosClienteResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets state "10", the same value FinalizarReconocimiento uses.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> FinalizarProceso(OnboardingFinalizarProcesoRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // No other field is reset when the process finishes. The next process started with
        // CrearProcesOnboarding begins from the answers this one left.
        response.InfoEstado.Estado = "10";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets Estado to "19" and changes nothing else. The request is ignored, and IdDeclaracionDatos
    /// keeps its seed value "1".
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> FirmarDeclaracionDatos(OnboardingFirmarDeclaracionDatosRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // State "19" comes between "18" from AltaCliente and "20" from the precontract signing or
        // SMS request.
        response.InfoEstado.Estado = "19";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets state "20", the same value SolicitarSmsDocumentos uses.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> FirmarDocumentosPrecontractuales(OnboardingFirmarDocumentosPrecontractualesRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // The request is not read, so the signature itself is never checked before the state moves
        // on.
        response.InfoEstado.Estado = "20";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Decodes the embedded demo PDF on every call. Convert.FromBase64String throws FormatException
    /// if the constant is not valid Base64.
    /// </summary>
    public async Task<OnboardingImprimirDocumentoResponse> ImprimirDocumento(OnboardingImprimirDocumentoRequest request)
    {
        // FromBase64String returns a new byte array each time. A caller may change its
        // DocumentoPDF without affecting what later calls receive.
        OnboardingImprimirDocumentoResponse response = new OnboardingImprimirDocumentoResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            DocumentoPDF = System.Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets state "8" and changes no other field.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> IniciarReconocimiento(OnboardingInicioReconocimientoRequest request)
    {
        // The request is not read, so the recognition session data never reaches the shared state.
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // State "8" is later replaced by "10" from FinalizarReconocimiento, then by "11" when the
        // OCR data is read.
        response.InfoEstado.Estado = "8";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns fixed reference lists whose keys are strings. Items are not sorted by key, so
    /// callers should look them up by key, not by position.
    /// </summary>
    public async Task<OnboardingObtenerDatosMaestrosResponse> ObtenerDatosMaestros()
    {
        // Every list is built anew on each call, so a caller that changes a returned list does not
        // change what the next caller gets.
        OnboardingObtenerDatosMaestrosResponse response = new OnboardingObtenerDatosMaestrosResponse
        {
            ActividadGeneraIngresos = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("2","Herencia"),
                new KeyValuePair<string, string>("1","La propia actividad"),
                new KeyValuePair<string, string>("4","Otros"),
                new KeyValuePair<string, string>("3","Venta de inmuebles")
            },
            IngresosAnuales =
            [
                new KeyValuePair<string,string>("1","Bajo (hasta 1.000 € mes, hasta 15.000 € año)"),
                new KeyValuePair<string,string>("2","Medio/bajo (1.000-2.500 € mes, 15.000-35.000 € año)"),
                new KeyValuePair<string,string>("3","Medio/ Alto (2.500-3.250 € mes, 35.000-45.000 € año)"),
                new KeyValuePair<string,string>("4","Alto (3.250-4.250 € mes, 45.000-60.000 € año)"),
                new KeyValuePair<string,string>("5","Muy Alto (más de 4.250 € mes, más de 60.000 € año)"),
                new KeyValuePair<string,string>("6","Sin ingresos habituales")
            ],
            ProcedenciaFondos =
            [
                new KeyValuePair<string,string>("3","Efectivo"),
                new KeyValuePair<string,string>("2","Transferencia internacional"),
                new KeyValuePair<string,string>("1","Transferencia nacional")
            ],
            Provincia =
            [
                new KeyValuePair<string,string>("01","Alava"),
                new KeyValuePair<string,string>("02","Albacete"),
                new KeyValuePair<string,string>("03","Alicante"),
                new KeyValuePair<string,string>("04","Almería"),
                new KeyValuePair<string,string>("33","Asturias"),
                new KeyValuePair<string,string>("05","Avila"),
                new KeyValuePair<string,string>("06","Badajoz"),
                new KeyValuePair<string,string>("07","Baleares"),
                new KeyValuePair<string,string>("08","Barcelona"),
                new KeyValuePair<string,string>("09","Burgos"),
                new KeyValuePair<string,string>("10","Cáceres"),
                new KeyValuePair<string,string>("11","Cádiz"),
                new KeyValuePair<string,string>("39","Cantabria"),
                new KeyValuePair<string,string>("12","Castellón"),
                new KeyValuePair<string,string>("51","Ceuta"),
                new KeyValuePair<string,string>("13","Ciudad Real"),
                new KeyValuePair<string,string>("14","Córdoba"),
                new KeyValuePair<string,string>("15","Coruña"),
                new KeyValuePair<string,string>("16","Cuenca"),
                new KeyValuePair<string,string>("17","Girona"),
                new KeyValuePair<string,string>("18","Granada"),
                new KeyValuePair<string,string>("19","Guadalajara"),
                new KeyValuePair<string,string>("20","Guipúzcoa"),
                new KeyValuePair<string,string>("21","Huelva"),
                new KeyValuePair<string,string>("22","Huesca"),
                new KeyValuePair<string,string>("23","Jaén"),
                new KeyValuePair<string,string>("26","La Rioja"),
                new KeyValuePair<string,string>("35","Las Palmas"),
                new KeyValuePair<string,string>("24","León"),
                new KeyValuePair<string,string>("25","Lleida"),
                new KeyValuePair<string,string>("27","Lugo"),
                new KeyValuePair<string,string>("28","Madrid"),
                new KeyValuePair<string,string>("29","Málaga"),
                new KeyValuePair<string,string>("52","Melilla"),
                new KeyValuePair<string,string>("30","Murcia"),
                new KeyValuePair<string,string>("31","Navarra"),
                new KeyValuePair<string,string>("32","Orense"),
                new KeyValuePair<string,string>("34","Palencia"),
                new KeyValuePair<string,string>("36","Pontevedra"),
                new KeyValuePair<string,string>("37","Salamanca"),
                new KeyValuePair<string,string>("38","Santa Cruz de Tenerife"),
                new KeyValuePair<string,string>("40","Segovia"),
                new KeyValuePair<string,string>("41","Sevilla"),
                new KeyValuePair<string,string>("42","Soria"),
                new KeyValuePair<string,string>("43","Tarragona"),
                new KeyValuePair<string,string>("44","Teruel"),
                new KeyValuePair<string,string>("45","Toledo"),
                new KeyValuePair<string,string>("46","Valencia"),
                new KeyValuePair<string,string>("47","Valladolid"),
                new KeyValuePair<string,string>("48","Vizcaya"),
                new KeyValuePair<string,string>("49","Zamora"),
                new KeyValuePair<string,string>("50","Zaragoza")
            ],
            Paises =
            [
                new KeyValuePair<string,string>("004","Alemania"),
                new KeyValuePair<string,string>("100","España"),
                new KeyValuePair<string,string>("001","Francia"),
                new KeyValuePair<string,string>("005","Italia"),
                new KeyValuePair<string,string>("010","Portugal")
            ],
            SectorActividad =
            [
                new KeyValuePair<string,string>("29","Actividades administrativas y servicios auxiliares"),
                new KeyValuePair<string,string>("31","Educación"),
                new KeyValuePair<string,string>("24","Hostelería"),
                new KeyValuePair<string,string>("25","Información y comunicaciones")
            ],
            TipoActividad =
            [
                new KeyValuePair<string,string>("1","Por cuenta ajena"),
                new KeyValuePair<string,string>("2","Por cuenta propia"),
                new KeyValuePair<string,string>("3","Sin actividad")
            ]
        };

        // Unlike the state steps, this method takes no request and touches no shared field. The
        // result depends only on the literals above.
        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns the shared state with state "11". Because of the shared instance, the OCR data
    /// returned is whatever earlier calls left there.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> ObtenerDatosOCRCliente(OnboardingObtenerDatosOcrClienteRequest request)
    {
        // The request is not read, so the OCR data returned does not depend on which document was
        // scanned.
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // Name, surname and birth country returned here are the seed values until
        // ConfirmarInformacionOcrCliente has overwritten them once.
        response.InfoEstado.Estado = "11";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Chooses the profession list by activity type.
    /// </summary>
    public async Task<OnboardingDtoMaestrosActividadProfesionalResponse> DatosMaestrosActividadProfesional(OnboardingDtoMaestrosActividadProfesionalRequest request)
    {
        // ActividadProfesional starts unset, but every branch below assigns it, so the response
        // never leaves this method without a list.
        OnboardingDtoMaestrosActividadProfesionalResponse response = new OnboardingDtoMaestrosActividadProfesionalResponse();

        // The comparison is an ordinal string match, so "1" matches but " 1" or "01" does not.
        if (request.IdTipoActividad == "1")
        {
            // Type "1" returns professions for employed work, with keys such as "71" and "53".
            response.ActividadProfesional =
            [
                new KeyValuePair<string,string>("71","Cargo directivo / Jefe / Gerente"),
                new KeyValuePair<string,string>("51","Cargo público"),
                new KeyValuePair<string,string>("73","Empleado / Administrativo / Peón / Técnico no especializado"),
                new KeyValuePair<string,string>("53","Funcionario")
            ];
        }
        else if (request.IdTipoActividad == "2")
        {
            // Type "2" returns the self-employed professions, with keys such as "66" and "32".
            response.ActividadProfesional =
            [
                new KeyValuePair<string,string>("66","Abogado"),
                new KeyValuePair<string,string>("11","Agricultor"),
                new KeyValuePair<string,string>("65","Arquitecto/Ingeniero"),
                new KeyValuePair<string,string>("68","Artista/Deportista"),
                new KeyValuePair<string,string>("32","Autónomo construcción")
            ];
        }
        else
        {
            // The else branch covers "3" and also null, empty and any unknown value. For example,
            // "01" falls here and gets this list, not the one for "1".
            response.ActividadProfesional =
            [
                new KeyValuePair<string,string>("91","En paro"),
                new KeyValuePair<string,string>("83","Estudiante"),
                new KeyValuePair<string,string>("85","Incapacitado"),
                new KeyValuePair<string,string>("82","Labores del Hogar"),
                new KeyValuePair<string,string>("86","Menor de edad"),
                new KeyValuePair<string,string>("81","Pensionista")
            ];
        }

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Chooses the subsector list by the numeric sector id.
    /// </summary>
    public async Task<OnboardingDtoMaestrosSubSectorActividadResponse> ObtenerDatosMaestrosSubSectorActividad(
        OnboardingDtoMaestrosSubSectorActividadRequest request)
    {
        // The sector arrives as a number, while SectorActividad keys from ObtenerDatosMaestros are
        // strings. The caller converts "29" to 29 before calling.
        OnboardingDtoMaestrosSubSectorActividadResponse response = new OnboardingDtoMaestrosSubSectorActividadResponse();

        // For example, sector key "29" parsed to 29 selects this first list of administrative
        // subsectors.
        if (request.IdSector == 29)
        {
            response.SubSectorActividad = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string,string>("8219","Actividades  fotocopiado, pparción. docmtos. y ots. activddes espc. de oficina"),
                new KeyValuePair<string,string>("8292","Actividades de envasado y empaquetado"),
                new KeyValuePair<string,string>("8030","Actividades de investigación"),
                new KeyValuePair<string,string>("8130","Actividades de jardinería"),
                new KeyValuePair<string,string>("8291","Actividades de las agencias de cobros y de información comercial"),
                new KeyValuePair<string,string>("7810","Actividades de las agencias de colocación"),
                new KeyValuePair<string,string>("7911","Actividades de las agencias de viajes")
            };
        }
        else if (request.IdSector == 31)
        {
            // Sector 31 gets the education subsectors, whose keys all start with "85".
            response.SubSectorActividad = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string,string>("8510","Educación preprimaria"),
                new KeyValuePair<string,string>("8520","Educación primaria"),
                new KeyValuePair<string,string>("8531","Educación secundaria general"),
                new KeyValuePair<string,string>("8532","Educación secundaria técnica y profesional"),
                new KeyValuePair<string,string>("8543","Educación universitaria")
            };
        }
        else if (request.IdSector == 24)
        {
            // Sector 24 gets the hospitality subsectors, which are not sorted by key.
            response.SubSectorActividad = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string,string>("5520","Alojamientos turísticos y otros alojamientos de corta estancia "),
                new KeyValuePair<string,string>("5530","Campings"),
                new KeyValuePair<string,string>("5630","Establecimientos de bebidas"),
                new KeyValuePair<string,string>("5510","Hoteles y alojamientos similares"),
                new KeyValuePair<string,string>("5590","Otros alojamientos"),
                new KeyValuePair<string,string>("5629","Otros servicios de comidas"),
                new KeyValuePair<string,string>("5621","Provisión de comidas preparadas para eventos"),
                new KeyValuePair<string,string>("5610","Restaurantes y puestos de comidas")
            };
        }
        else
        {
            // The else branch serves sector 25 and also any id not listed, including 0. An unknown
            // sector therefore gets the communications subsectors instead of an empty list.
            response.SubSectorActividad = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string,string>("6202","Actividades de consultoría informática"),
                new KeyValuePair<string,string>("5917","Actividades de distribución cinematográfica y de vídeo"),
                new KeyValuePair<string,string>("5918","Actividades de distribución de programas de televisión"),
                new KeyValuePair<string,string>("5821","Edición de videojuegos"),
                new KeyValuePair<string,string>("5920","Actividades de grabación de sonido y edición musical"),
                new KeyValuePair<string,string>("6391","Actividades de las agencias de noticias"),
                new KeyValuePair<string,string>("5915","Actividades de producción cinematográfica y de vídeo "),
                new KeyValuePair<string,string>("5916","Actividades de producción de programas de televisión")
            };
        }

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Returns fixed links. The video query strings carry "&amp;amp;" escaped as HTML, so they must
    /// be unescaped before use outside markup.
    /// </summary>
    public async Task<OnboardingInformacionComercialResponse> ObtenerInformacionComercial()
    {
        // The four links are constants and do not depend on any caller or on the shared state.
        OnboardingInformacionComercialResponse response = new OnboardingInformacionComercialResponse
        {
            OfertaComercial = "https://www.bank.example/forms/abre-tu-cuenta-app/",
            Proceso = "https://www.bank.example/onboarding/",
            VideoPromocional = "https://www.youtube.com/embed/jTn09FQ4Xz4?rel=0&amp;controls=0&amp;showinfo=0",
            VideoPromocionalNuevaApp = "https://www.youtube.com/embed/Znpkob9tYPA?rel=0&amp;controls=0&amp;showinfo=0"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Stores the promo code and sets state "15", the same value ActualizarDatosLaborales sets.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> ConfirmarPromocion(OnboardingConfirmarPromocionRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // The promo code is stored even if ValidarCodigoPromocional was never called. That method
        // accepts every code anyway.
        response.InfoEstado.CodigoPromocion = request.CodigoPromocion;
        response.InfoEstado.Estado = "15";
        // EsSoloHipotecario is set here and never cleared elsewhere in this class, so it stays
        // true on the shared instance for the rest of the process lifetime.
        response.InfoEstado.EsSoloHipotecario = true;

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets state "1", unlike FinalizarProceso, which sets "10".
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> OnboardingFinalizarProceso(OnboardingFinalizarProcesoRequest request)
    {
        // Shares OnboardingFinalizarProcesoRequest with FinalizarProceso but ignores it as well.
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // Because this sets "1" while FinalizarProceso sets "10", which of the two finishing
        // methods ran can be read from Estado.
        response.InfoEstado.Estado = "1";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Stores the device id and resets Estado to an empty string. The other fields left by earlier
    /// steps are kept.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> ProcesoPendienteOnboarding(OnboardingProcesoPendienteRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // The device id is the only request field read. It overwrites whatever device id an
        // earlier call stored.
        response.InfoEstado.IdDispositivo = request.IdDispositivo;
        // An empty Estado is not one of the numeric codes the other steps set.
        response.InfoEstado.Estado = "";

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets Estado to "20" without reading the request, the same code
    /// FirmarDocumentosPrecontractuales sets. ValidarSmsDocumentos then moves it to "21".
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> SolicitarSmsDocumentos(OnboardingDocumentosSolicitarSmsRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        response.InfoEstado.Estado = "20";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Existing customers (EsCliente true) get one document link and everyone else gets the other.
    /// No other request field is read.
    /// </summary>
    public async Task<OnboardingTerminosCondicionesResponse> ObtenerTerminosCondiciones(OnboardingTerminosCondicionesRequest request)
    {
        // This response is not tied to the shared state.
        OnboardingTerminosCondicionesResponse response = new OnboardingTerminosCondicionesResponse();

        // The existing-customer check reads only the request flag, so the same caller can get
        // either document by changing it.
        if (request.EsCliente)
        {
            response.TerminosYCondiciones = "https://media.bank.example/bank-es/gdpr/eventos.pdf";
        }
        else
        {
            response.TerminosYCondiciones = "https://media.bank.example/bank-es/gdpr/privacidad_v2.pdf";
        }

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets Estado to "5" without reading the request. Calling it after ValidarSmsTusDatos moves
    /// Estado back from "6" to "5".
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> SolicitarSmsTusDatos(OnboardingDatosSolicitarSmsRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        response.InfoEstado.Estado = "5";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Every code is reported valid, including an empty or null one.
    /// </summary>
    public async Task<OnboardingValidarCodigoPromocionalResponse> ValidarCodigoPromocional(OnboardingValidarCodigoPromocionalRequest request)
    {
        // The code in the request is never looked at, so the answer is the same for every input.
        OnboardingValidarCodigoPromocionalResponse response = new OnboardingValidarCodigoPromocionalResponse
        {
            CodValido = true
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets state "21", which follows state "20" from the SMS request.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> ValidarSmsDocumentos(OnboardingDocumentosValidarSmsRequest request)
    {
        // The SMS code in the request is not compared with anything, so every code moves the state
        // to "21".
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        response.InfoEstado.Estado = "21";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Sets state "6", which follows state "5" from CrearProcesOnboarding and SolicitarSmsTusDatos.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> ValidarSmsTusDatos(OnboardingDatosValidarSmsRequest request)
    {
        // The request and its SMS code are not read, so validation always succeeds.
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        response.InfoEstado.Estado = "6";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Ends the identity recognition begun by IniciarReconocimiento. It sets Estado to "10", the
    /// same code as FinalizarProceso, and ignores the request.
    /// </summary>
    public async Task<OnboardingEstadoProcesoResponse> FinalizarReconocimiento(OnboardingFinReconocimientoRequest request)
    {
        OnboardingEstadoProcesoResponse response = new OnboardingEstadoProcesoResponse
        {
            InfoEstado = respuestaOnboarding
        };

        // Recognition results are not stored. The fields read later by ObtenerDatosOCRCliente stay
        // as they were.
        response.InfoEstado.Estado = "10";

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Always starts the process with the same fixed process id, whatever the request contains.
    /// </summary>
    public async Task<OnboardingIniciarCambioClaveAccesoFirmaResponse> IniciarCambioClaveAccesoFirma(OnboardingIniciarCambioClaveAccesoFirmaRequest request)
    {
        // The Estado value comes from the Sca contract namespace, which has no using directive
        // here, so it is written with its full global:: path.
        OnboardingIniciarCambioClaveAccesoFirmaResponse response = new OnboardingIniciarCambioClaveAccesoFirmaResponse
        {
            Estado = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca.EstadoProcesoSca.Iniciado,
            IdProcesoSca = "123456"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Always reports success, whatever the request contains.
    /// </summary>
    public async Task<OnboardingFinalizarCambioClaveAccesoFirmaResponse> FinalizarCambioClaveAccesoFirma(OnboardingFinalizarCambioClaveAccesoFirmaRequest request)
    {
        // Neither process id nor any other request value is compared with what
        // IniciarCambioClaveAccesoFirma returned.
        OnboardingFinalizarCambioClaveAccesoFirmaResponse response = new OnboardingFinalizarCambioClaveAccesoFirmaResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
}
