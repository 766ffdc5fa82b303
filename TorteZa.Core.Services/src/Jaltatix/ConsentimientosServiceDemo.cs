/*
 * Serves the consent screens from canned data. It lists two consents, returns a demo document,
 * starts and finishes a signing flow and returns a receipt, each by building a response and
 * awaiting the inherited PreExecute before returning it. Request arguments are not consulted. Both
 * document methods draw on DemoConstants.FicheroDemoBase64, one as Base64 text and one decoded to
 * bytes.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class ConsentimientosServiceDemo : BaseServiceDemo, IConsentimientosService
{
    #region PUBLIC METHODS

    public async Task<GetConsentimientosDisponiblesResponse> GetConsentimientosDisponibles()
    {
        var response = new GetConsentimientosDisponiblesResponse
        {
            Consentimientos = new List<Consentimiento>()
            {
                new Consentimiento
                {
                    // Estado and TipoConsentimiento are enums cast to int because the contract
                    // fields hold integers. The two entries cover a signed consent of the normal
                    // type and a pending consent of the second-consultation type.
                    Estado = (int)EstadoConsentimiento.Firmado,
                    MensajePantalla = "Autorizo a Demo al tratamiento automatizado de mis datos personales.",
                    Path = "consentimientoTGSS",
                    LiteralConsentimiento = "Consentimiento TGSS",
                    TipoConsentimiento = (int)TipoConsentimiento.Normal
                },
                new Consentimiento
                {
                    Estado = (int)EstadoConsentimiento.PendienteVigente,
                    MensajePantalla = "Autorizo a Demo 2 al tratamiento automatizado de mis datos personales.",
                    Path = "consentimientoTalvotixVida",
                    LiteralConsentimiento = "Consentimiento Talvotix Vida",
                    TipoConsentimiento = (int)TipoConsentimiento.SegundaConsulta
                },
            },
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<DescargaConsentimientoResponse> DescargaConsentimiento(DescargaConsentimientoRequest request)
    {
        // Contenido is passed on as Base64 text, not decoded. Rejected set to false with an empty
        // RejectedMessage marks a successful download.
        var response = new DescargaConsentimientoResponse
        {
            Contenido = DemoConstants.FicheroDemoBase64,
            IdDocumento = "ConsentimientoDemo",
            NombreFichero = "ConsentimientoDemo.pdf",
            TipoContenido = "pdf",
            Rejected = false,
            RejectedMessage = string.Empty,
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<InicioConsentimientoResponse> InicioConsentimiento(InicioConsentimientoRequest request)
    {
        // IdOperacion is a new Guid in its default hyphenated string form, different on every
        // call. Error is false with an empty Mensaje.
        var response = new InicioConsentimientoResponse
        {
            IdOperacion = Guid.NewGuid().ToString(),
            UrlFirma = "https://www.dummy.com/dummyurl",
            Mensaje = string.Empty,
            Error = false,
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<FinalizacionConsentimientosResponse> FinalizacionConsentimientos(FinalizarOperacionRequest request)
    {
        // Always reports the signing as Finalizada with a success title and message, whatever the
        // request holds.
        var response = new FinalizacionConsentimientosResponse
        {
            EstadoFirma = EstadoFirmaConsentimiento.Finalizada,
            Titulo = "¡Todo ok!",
            Mensaje = "La solicitud de consentimientos se ha realizado con éxito.",
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    public async Task<JustificanteConsentimientosResponse> JustificanteOperacionConsentimientos([AliasAs("idOperacion")] Guid idOperacion)
    {
        // Convert.FromBase64String throws FormatException if the shared constant is not valid
        // Base64, so this method depends on that constant's format. NombreDocumento appends the
        // local date as two-digit day, two-digit month and four-digit year, with no file
        // extension.
        var response = new JustificanteConsentimientosResponse
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = $"JustificanteConsentimientos-{DateTime.Now.ToString("dd-MM-yyyy")}",
        };

        await PreExecute();

        return await Task.FromResult(response);
    }

    #endregion
}
