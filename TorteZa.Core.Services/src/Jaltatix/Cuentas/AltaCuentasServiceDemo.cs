/*
 * Implements IAltaCuentasService with canned answers: each method builds a fixed response, awaits
 * the inherited PreExecute, then returns that response unchanged. The requests and operation ids
 * passed in do not change any returned value, so each call answers the same way apart from newly
 * generated ids. No state is kept between calls, so simulate, start, pre-contract signing, finish
 * and the document fetches can run in any order.
 */
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Services.Jaltatix.Cuentas;

public class AltaCuentasServiceDemo : BaseServiceDemo, IAltaCuentasService
{
    /// <summary>
    /// Simulation always succeeds with an empty rejection message, and IdOperacion is a new Guid on
    /// each call, so two simulations never share an id.
    /// </summary>
    public async Task<SimularAltaCuentaResponse> SimularAltaCuenta([Body] SimularAltaCuentaRequest request)
    {
        var response = new SimularAltaCuentaResponse()
        {
            IdOperacion = Guid.NewGuid(),
            Rejected = false,
            RejectedMessage = string.Empty
        };

        // The response is complete before PreExecute runs, so PreExecute cannot alter what is
        // returned; awaiting Task.FromResult simply yields the same object.
        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Here IdOperacion is the string form of a new Guid rather than a Guid, and both Error and
    /// Rejected are false, so a caller always gets a signing URL to continue with.
    /// </summary>
    public async Task<IniciarOperacionResponse> IniciarOperacionAltaCuenta([Body] IniciarAltaCuentaRequest request)
    {
        var response = new IniciarOperacionResponse()
        {
            Error = false,
            IdOperacion = Guid.NewGuid().ToString(),
            Mensaje = string.Empty,
            Rejected = false,
            RejectedMessage = string.Empty,
            UrlFirma = "https://www.dummy.com/dummyurl"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Always reports EstadoFirma.ACEPTADO with a fixed account code, whatever operation the
    /// request names.
    /// </summary>
    public async Task<FinalizarAltaCuentaResponse> FinalizarFirmaAlta([Body] FinalizarOperacionRequest request)
    {
        var response = new FinalizarAltaCuentaResponse()
        {
            EstadoFirma = EstadoFirma.ACEPTADO,
            Titulo = "Operación Aceptada Correctamente",
            Mensaje = "¡Hecho! Ha firmado operacion de contratacion cuenta corriente",
            CuentaContratacionCcc = "20850103960340395366"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<FirmarPreContratoAltaCuentaResponse> FirmarPreContratoAlta(
        [AliasAs("idOperacion")] Guid idOperacion, [Body] FirmarPreContratoAltaCuentaRequest request)
    {
        var response = new FirmarPreContratoAltaCuentaResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerJustificanteAltaCuentaResponse> ObtenerJustificanteAlta(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        // Convert.FromBase64String decodes the shared demo constant into a new byte array on every
        // call, so changes a caller makes to the bytes never reach later responses; an invalid
        // constant would throw FormatException here, before PreExecute.
        var response = new ObtenerJustificanteAltaCuentaResponse()
        {
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "JustificantAltaCuenta",
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerPreAnexoAltaCuentaResponse> ObtenerPreAnexoAlta(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        // Returns the same decoded file as the receipt; the four document methods differ only in
        // the response type and NombreDocumento.
        var response = new ObtenerPreAnexoAltaCuentaResponse()
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "DocumentoPreAnexoAlta",
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerAnexoAltaCuentaResponse> ObtenerAnexoAlta(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        var response = new ObtenerAnexoAltaCuentaResponse()
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "DocumentoAnexoAlta",
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerContratoAltaCuentaResponse> ObtenerContratoAlta(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        var response = new ObtenerContratoAltaCuentaResponse()
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "DocumentoContratoAlta",
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<ObtenerPreContratoAltaCuentaResponse> ObtenerPreContratoAlta(
        [AliasAs("idOperacion")] Guid idOperacion)
    {
        var response = new ObtenerPreContratoAltaCuentaResponse()
        {
            Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
            NombreDocumento = "DocumentoPreContratoAlta",
            Rejected = false,
            RejectedMessage = string.Empty
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    /// <summary>
    /// The same three entries come back for every tipoCuenta value.
    /// </summary>
    public async Task<ObtenerParametrizacionCuentaResponse> ObtenerParametrizacionCuenta(
        [AliasAs("tipoCuenta")] TipoCuentaGeneral tipoCuenta)
    {
        // A new dictionary per call means each response owns its own; Add throws ArgumentException
        // on a repeated key, which these three distinct keys never trigger. The age is kept as the
        // string "30" because every value is a string.
        Dictionary<string, string> _datesnew = new Dictionary<string, string>();
        _datesnew.Add("EdadMinimaCuentaCorriente", "30");
        _datesnew.Add("DescripcionCuentaCorriente", "Una cuenta con ventajas diferenciales");
        _datesnew.Add("UrlBienvenidaCuentaCorriente", "https://www.banco.example/particulares/cuentas-tarjetas/cuentas/cuenta-corriente/");
        var response = new ObtenerParametrizacionCuentaResponse()
        {
            Rejected = false,
            RejectedMessage = string.Empty,
            LinkInformacionCuenta = _datesnew
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
}
