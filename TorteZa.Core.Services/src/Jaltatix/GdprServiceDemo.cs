/*
 * Implements IGdprService without any outside call: each method builds its response from literal
 * values and returns it, mostly wrapped in an already completed task from Task.FromResult. The
 * form and status queries return consent wording that contains inline HTML, with fixed answers and
 * states. Start, finish, corroborate and reject return fixed outcomes, and the receipt query
 * returns the file content held in DemoConstants.FicheroDemoBase64. Only
 * CorroborarConsentimientoPorTipoUsuarioGDPR really awaits anything, the inherited PreExecute. No
 * field holds state between calls, so the methods may be called in any order and any number of
 * times with the same results.
 */
using System;
using System.Threading.Tasks;
using Refit;
using System.Net.Http;

using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Every call creates a new response instance, so a caller that changes what it receives does
    /// not affect later calls.
    /// </summary>
    public class GdprServiceDemo : BaseServiceDemo, IGdprService
    {
        /// <summary>
        /// The result is the same on every call and does not depend on any earlier call to
        /// IniciarGDPR or FinalizarGDPR.
        /// </summary>
        public Task<GdprObtenerFormularioResponse> ObtenerFormulario()
        {
            // The four Pregunta texts contain anchor and bold markup, which a view that shows
            // plain text would display literally. All four Respuesta flags are true, Situacion is
            // fixed and MostrarConsentimientos is false.
            return Task.FromResult(new GdprObtenerFormularioResponse
            {
                Pregunta1 = "Acepto recibir de TalvoTix por cualquier medio, automatizado o no, comunicaciones " +
                "comerciales de sus servicios, de productos financieros y de seguros comercializados en ella, de los productos " +
                "y servicios <a href='https://media.bank.example/es/gdpr/grupo.pdf'><b>de las entidades de su Grupo o de la Fundación Bancaria Talvotix" +
                "</b></a> y de programas de fidelización,sorteos y eventos en los que cualquiera de ellas participen, adaptadas a mis intereses y necesidades en base a " +
                "perfiles de mi comportamiento que pueda elaborar Talvotix, con sus propias fuentes internas y externas, datos de navegación y/o internet y " +
                "redes sociales. En particular, doy mi autorización para que Talvotix lleve a cabo lo anterior con la información (exceptuando datos de salud) que, " +
                "sobre mí, tengan las demás entidades del Grupo Talvotix (incluida la Fundación Bancaria Talvotix)",
                Pregunta2 = "Acepto que TalvoTix ceda mis datos a los demás <a href='https://media.bank.example/es/gdpr/grupo.pdf'><b>entidades" +
                " de su Grupo y a la Fundación Bancaria Talvotix</b></a>, para que me ofrezcan por cualquier medio, automatizado o no, sus productos " +
                "y servicios adaptados a mis intereses y necesidades",
                Pregunta3 = "Acepto recibir de TalvoTix por cualquier medio, automatizado o no, comunicaciones comerciales de productos y servicios de empresas de diversos " +
                "<a href='https://media.bank.example/es/gdpr/sectores.pdf'><b>sectores</b></a> con las que Talvotix pueda firmar acuerdos de colaboración, " +
                "adaptadas a mis intereses y necesidades en base a perfiles de mi comportamiento que pueda elaborar a través tanto de sus propias fuentes internas como de externas, " +
                "datos de navegación y/o internet y redes sociales. En particular, doy mi autorización para que Talvotix lleve a cabo lo anterior con la información (exceptuando datos de salud) " +
                "que, sobre mí, tengan las demás entidades del Grupo Talvotix. (Incluida la Fundación Bancaria Talvotix)",
                Pregunta4 = "Acepto que TalvoTix ceda mis datos a empresas de diversos <a href='https://media.bank.example/es/gdpr/sectores.pdf'><b>sectores</b></a> con las que pueda firmar " +
                "acuerdos de colaboración, para que me remitan comunicaciones por cualquier medio, automatizado o no, de sus productos y servicios adaptads a mis intereses y necesidades",
                Respuesta1 = true,
                Respuesta2 = true,
                Respuesta3 = true,
                Respuesta4 = true,
                TipoConsentimiento = "C",
                InformacionBasica = "Declaro que Talvotix ha puesto a mi disposición la <a href='https://media.bank.example/es/gdpr/basica.pdf'><b>Información Básica sobre Protección de Datos Personales</b></a>",
                MasInformacion = "<a href='https://media.bank.example/es/gdpr/privacidad.pdf'><b>A través de este enlace</b></a> puedes acceder a más información",
                Situacion = "Firmado",
                MostrarConsentimientos = false
            });
        }

        /// <summary>
        /// The request is not read, so any request, including null, gets the same answer.
        /// </summary>
        public Task<GdprIniciarResponse> IniciarGDPR(GdprIniciarRequest request)
        {
            // Error set to false together with an empty Mensaje describes a successful start.
            // UrlFirma is a fixed absolute URL.
            return Task.FromResult(new GdprIniciarResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            });
        }

        /// <summary>
        /// The request is not read, so finishing works even without a prior IniciarGDPR call.
        /// </summary>
        public Task<GdprFinalizarResponse> FinalizarGDPR(FinalizarOperacionRequest request)
        {
            // The same reference literal is repeated in CorroborarConsentimientoGDPR and
            // CorroborarConsentimientoPorTipoUsuarioGDPR. Each copy is separate, so changing one
            // leaves the others as they are.
            return Task.FromResult(new GdprFinalizarResponse
            {
                CodigoReferenciaJustificante = "967657462"
            });
        }

        /// <summary>
        /// This returns the same response as CorroborarConsentimientoPorTipoUsuarioGDPR but without
        /// awaiting PreExecute first.
        /// </summary>
        public Task<GdprCorroborarConsentimientoResponse> CorroborarConsentimientoGDPR(GdprCorroborarConsentimientoRequest request)
        {
            // The reference string is a literal copy of the one in FinalizarGDPR.
            return Task.FromResult(new GdprCorroborarConsentimientoResponse
            {
                CodigoReferenciaJustificante = "967657462"
            });
        }

        /// <summary>
        /// The request is not read, and the result is the same however many times this is called.
        /// </summary>
        public Task<GdprRechazoConsentimientosResponse> RechazoConsentimientoGDPR(GdprRechazoConsentimientosRequest request)
        {
            // The initializer is empty, so every property of the response keeps its default value.
            return Task.FromResult(new GdprRechazoConsentimientosResponse
            {
            });
        }

        /// <summary>
        /// The result depends only on the clock, not on the request.
        /// </summary>
        public Task<GdprConsultaJustificanteResponse> JustificanteGDPR(GdprConsultaJustificanteRequest request)
        {
            // Nombre is built from the local DateTime.Now in year-month-day form, followed by a
            // fixed suffix, so two calls on either side of local midnight give different names for
            // the same content.
            return Task.FromResult(new GdprConsultaJustificanteResponse
            {
                Justificante = DemoConstants.FicheroDemoBase64,
                Nombre = $"{DateTime.Now:yyyy-MM-dd}_Corroboración_GDPR.pdf"
            });
        }

        /// <summary>
        /// The status holds the same wording as ObtenerFormulario in other properties: Pregunta1
        /// matches PreguntaRecibirPublicidadTalvotix, Pregunta2 matches PreguntaCesionDatosTalvotix
        /// and Pregunta3 matches PreguntaRecibirPublicidadTerceros. The texts are duplicated
        /// literals rather than shared constants, so an edit to one set does not reach the other.
        /// </summary>
        public Task<GdprObtenerEstadoResponse> ObtenerEstadoGdpr()
        {
            // All four consent states are NULO, while MarcaOposicion mixes three values: email
            // NO_MARCAR, notifications CHECK_Y_BLOQUEADO, and SMS, profiling and automatic
            // processing MARCA_BLOQUEADA. TipoConsentimiento matches the "C" returned by
            // ObtenerFormulario.
            return Task.FromResult(new GdprObtenerEstadoResponse
            {
                Consentimientos = new ConsentimientosDto
                {
                    CesionDatosTalvotix = GdprEstadoConsentimiento.NULO,
                    CesionDatosOtrasEmpresas = GdprEstadoConsentimiento.NULO,
                    RecibirPublicidadTalvotix = GdprEstadoConsentimiento.NULO,
                    RecibirPublicidadOtrasEmpresas = GdprEstadoConsentimiento.NULO,
                    PreguntaCesionDatosTalvotix = "Acepto que TalvoTix ceda mis datos a los demás <a href='https://media.bank.example/es/gdpr/grupo.pdf'><b>entidades " +
                    "de su Grupo y a la Fundación Bancaria Talvotix</b></a>, para que me ofrezcan por cualquier medio, automatizado o no, sus productos y servicios " +
                    "adaptados a mis intereses y necesidades",
                    PreguntaCesionDatosOtrasEmpresas = "Acepto que TalvoTix ceda mis datos a empresas de diversos <a href='https://media.bank.example/es/gdpr/sectores.pdf'><b>" +
                    "sectores</b></a> con las que pueda firmar acuerdos de colaboración, para que me remitan comunicaciones por cualquier medio, automatizado o no, de sus " +
                    "productos y servicios adaptads a mis intereses y necesidade",
                    PreguntaRecibirPublicidadTalvotix = "Acepto recibir de TalvoTix por cualquier medio, automatizado o no, comunicaciones comerciales de sus servicios," +
                    " de productos financieros y de seguros comercializados en ella, de los productos y servicios <a href='https://media.bank.example/es/gdpr/grupo.pdf'><b>de las entidades de su Grupo o de la Fundación Bancaria Talvotix" +
                    "</b></a> y de programas de fidelización,sorteos y eventos en los que cualquiera de ellas participen, adaptadas a mis intereses y necesidades en base a " +
                    "perfiles de mi comportamiento que pueda elaborar Talvotix, con sus propias fuentes internas y externas, datos de navegación y/o internet y " +
                    "redes sociales. En particular, doy mi autorización para que Talvotix lleve a cabo lo anterior " +
                    "con la información (exceptuando datos de salud) que, sobre mí, tengan las demás entidades del Grupo Talvotix (incluida la Fundación Bancaria Talvotix)",
                    PreguntaRecibirPublicidadTerceros = "Acepto recibir de TalvoTix por cualquier medio, automatizado o no, comunicaciones comerciales de productos y servicios de empresas de diversos " +
                    "<a href='https://media.bank.example/es/gdpr/sectores.pdf'><b>sectores</b></a> con las que Talvotix pueda firmar acuerdos de colaboración, " +
                    "adaptadas a mis intereses y necesidades en base a perfiles de mi comportamiento que pueda elaborar a través tanto de sus propias fuentes internas como de externas, " +
                    "datos de navegación y/o internet y redes sociales. En particular, doy mi autorización para que Talvotix lleve a cabo lo anterior con la información (exceptuando datos de salud) " +
                    "que, sobre mí, tengan las demás entidades del Grupo Talvotix. (Incluida la Fundación Bancaria Talvotix)"
                },
                MarcaOposicion = new MarcaOposicionDto
                {
                    EnvioEmail = GdprMarcaOposicionEnum.NO_MARCAR,
                    EnvioNotificaciones = GdprMarcaOposicionEnum.CHECK_Y_BLOQUEADO,
                    EnvioSms = GdprMarcaOposicionEnum.MARCA_BLOQUEADA,
                    Perfilado = GdprMarcaOposicionEnum.MARCA_BLOQUEADA,
                    TratamientoAutomatico = GdprMarcaOposicionEnum.MARCA_BLOQUEADA
                },
                MostrarConsentimientos = false,
                InformacionBasica = "Declaro que Talvotix ha puesto a mi disposición la <a href='https://media.bank.example/es/gdpr/basica.pdf'><b>Información Básica sobre Protección de Datos Personales</b></a>",
                MasInformacion = "<a href='https://media.bank.example/es/gdpr/privacidad.pdf'><b>A través de este enlace</b></a> puedes acceder a más información",
                TipoConsentimiento = "C",
            });
        }
        /// <summary>
        /// This is the only method declared async, so its task completes only after PreExecute's
        /// task does.
        /// </summary>
        public async Task<GdprCorroborarConsentimientoResponse> CorroborarConsentimientoPorTipoUsuarioGDPR([Body] GdprCorroborarConsentimientoPorTipoUsuarioRequest request)
        {
            // Awaiting comes before the response is built, so if PreExecute throws, the fault
            // travels in the returned task and no response is created.
            await PreExecute();

            // The response is returned directly because the async method wraps it in a task. The
            // reference code is the same literal used by FinalizarGDPR and
            // CorroborarConsentimientoGDPR.
            return new GdprCorroborarConsentimientoResponse
            {
                CodigoReferenciaJustificante = "967657462"
            };
        }
    }
}
