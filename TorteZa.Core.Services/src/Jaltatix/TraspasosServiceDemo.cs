/*
 * Returns fixed transfer and movement data through the ITraspasosService contract. It covers
 * detail lookups, the movement list, starting and finishing a transfer, fetching a receipt and
 * leaving a transfer pending. Each method fills a response object with constant values, awaits
 * PreExecute from BaseServiceDemo, and returns the object through an already-completed task. The
 * returned values do not vary with the arguments or with earlier calls, so starting, finishing or
 * parking a transfer leaves later responses unchanged.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public class TraspasosServiceDemo : BaseServiceDemo, ITraspasosService
{
    public async Task<GetDetalleMovimientoTraspasoResponse> GetDetalleMovimientoTraspaso(Guid idOperacion)
    {
        // These ordering and beneficiary IBANs and names are the same ones used by the transfer
        // detail and the movement list. A flow from list to detail therefore shows the same
        // parties throughout.
        var response = new GetDetalleMovimientoTraspasoResponse
        {
            IbanBeneficiario = "ES0000000000000000000001",
            IbanOrdenante = "ES0000000000000000000002",
            NombreBeneficiario = "Cajamar SEPA",
            NombreOrdenante = "TITULAR DEMO DEMO",
            Importe = 100m
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<GetDetalleMovimientoTransferenciaResponse> GetDetalleMovimientoTransferencia(Guid idOperacion)
    {
        // Two signers are listed, one signature is counted as accepted, and the user's signature
        // is flagged as pending. The operation shows an amount of 57 with a commission of 15,
        // charged in EUR.
        var response = new GetDetalleMovimientoTransferenciaResponse()
        {
            Beneficiario = new BeneficiarioMovimientoDto { Iban = "ES0000000000000000000001", Nombre = "Cajamar SEPA", Domicilio = "Domicilio", Poblacion = "Poblacion", Pais = "Pais" },
            DatosFirma = new DatosFirmaDto
            {
                Firmantes = new List<string>() { "FIRMANTE A", "FIRMANTE B"},
                FirmasAceptadas = 1,
                FirmasPendientes = 0,
                IsFirmasPendientes = true,
                IsFirmaUsuarioPendiente = true
            },
            Operacion = new MovimientoTransferenciaDto { Importe = 57, MonedaCargo = "EUR", Comision = 15, Concepto = "Test" },
            Ordenante = new OrdenanteMovimientoDto { Iban = "ES0000000000000000000002", Nombre = "TITULAR DEMO DEMO" },
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<GetMovimientosResponse> GetMovimientos([Body] GetMovimientosRequest request)
    {
        // The list always holds the same two accepted movements, of 25 and 50, so a total over the
        // list comes to 75. Both movements allow signing and neither allows cancellation.
        var response = new GetMovimientosResponse()
        {
            Movimientos = new List<OperacionMovimientoListadoDto>()
            {
                new OperacionMovimientoListadoDto
                {
                    EstadoOperacion = EstadoOperacionMovimiento.Aceptada,
                    IbanBeneficiario = "ES0000000000000000000001",
                    IbanOrdenante = "ES0000000000000000000002",
                    NombreBeneficiario = "Cajamar SEPA",
                    PermiteFirmar = true,
                    PermiteAnulacion = false,
                    Importe = 25
                },
                new OperacionMovimientoListadoDto
                {
                    EstadoOperacion = EstadoOperacionMovimiento.Aceptada,
                    IbanBeneficiario = "ES0000000000000000000001",
                    IbanOrdenante = "ES0000000000000000000002",
                    NombreBeneficiario = "Cajamar SEPA",
                    PermiteFirmar = true,
                    PermiteAnulacion = false,
                    Importe = 50
                }
            }
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<IniciarOperacionResponse> IniciarTraspaso([Body] TraspasosBaseRequest request)
    {
        // The signing URL is a constant and Error is false, so a caller moves on to the signing
        // step with an empty message.
        var response = new IniciarOperacionResponse
        {
            UrlFirma = "https://www.dummy.example/dummyurl",
            Mensaje = "",
            Error = false
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<FinalizarTraspasoResponse> FinalizarTraspaso([Body] FinalizarOperacionRequest request)
    {
        // Callers that branch on Error take the success path here. The message and title texts
        // still describe an accepted operation that is waiting for signatures.
        var response = new FinalizarTraspasoResponse
        {
            Error = false,
            ErrorMessage = "La Operación de Traspaso tiene Firmas Pendientes",
            TituloMensaje = "Operación aceptada correctamente (FIRMAS PENDIENTES)"
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<JustificanteTraspasoResponse> JustificanteTraspaso(string idTraspaso)
    {
        // Convert.FromBase64String decodes the constant on every call and allocates a new byte
        // array each time. If the constant is not valid Base64 it throws FormatException, which
        // happens before PreExecute runs.
        var response = new JustificanteTraspasoResponse()
        {
            Nombre = "Demo Prueba",
            Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
        };

        await PreExecute();
        return await Task.FromResult(response);
    }

    public async Task<DejarTraspasoPendienteResponse> DejarPendienteTraspaso([Body] DejarTraspasoPendienteRequest request)
    {
        // Reports the pending request as not rejected, with an empty message, so callers treat the
        // transfer as parked successfully.
        var response = new DejarTraspasoPendienteResponse()
        {
            RejectedMessage = string.Empty,
            Rejected = false
        };

        await PreExecute();
        return await Task.FromResult(response);
    }
}
