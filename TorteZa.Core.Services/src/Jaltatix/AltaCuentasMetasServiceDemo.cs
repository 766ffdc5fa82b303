/*
 * Serves fixed responses for the goal-account opening flow: simulation, start, finish, receipt,
 * pre-contract, contract, pre-annex, annex, pre-document signing and parameters. Each method
 * builds one response object, awaits PreExecute from BaseServiceDemo and hands that object back.
 * No state is kept between calls, so the methods can be called in any order and each call yields
 * an equal response.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public class AltaCuentasMetasServiceDemo : BaseServiceDemo, IAltaCuentasMetasService
    {
        public async Task<SimularAltaCuentaMetasResponse> SimularAltaCuentaMetas([Body] SimularAltaCuentaMetasRequest request)
        {
            // The object is created before PreExecute runs, so whatever PreExecute does, the
            // instance returned is the one built here.
            var response = new SimularAltaCuentaMetasResponse
            {
                IdOperacion = default(Guid)
            };

            await PreExecute();
            // Task.FromResult wraps the finished object in a completed task, so awaiting it gives
            // back that same instance at once.
            return await Task.FromResult(response);
        }

        public async Task<IniciarAltaCuentaMetasResponse> IniciarAltaCuentaMetas([Body] IniciarAltaCuentaMetasRequest request)
        {
            // Error false with an empty Mensaje gives the success shape of the start step, and
            // UrlFirma is a fixed string that is the same on every call.
            var response = new IniciarAltaCuentaMetasResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = "",
                Error = false
            };
            ((IniciarOperacionResponse)response).IdOperacion = default(Guid).ToString();

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<FinalizarAltaCuentaMetasResponse> FinalizarAltaCuentaMetas([Body] FinalizarOperacionRequest request)
        {
            // The signature state is always EnProcesoDeCreacion with Rejected false, so a caller
            // finishing the flow sees an accepted operation whose account is still being created.
            var response = new FinalizarAltaCuentaMetasResponse
            {
                EstadoFirma = EstadoFirmaCuentasMetas.EnProcesoDeCreacion,
                Mensaje = $"¡Hecho! Ha firmado operacion alta cuentas metas",
                Rejected = false,
                RejectedMessage = string.Empty,
                Titulo = "Operación Aceptada Correctamente",
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<GetJustificanteAltaCuentaMetasResponse> GetJustificanteAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Convert.FromBase64String decodes the shared DemoConstants value into a new byte
            // array on each call and throws FormatException if that value is not valid Base64.
            var response = new GetJustificanteAltaCuentaMetasResponse
            {
                RejectedMessage = string.Empty,
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Rejected = false,
                NombreDocumento = "DEMO_JustificanteAltaCuentaMetas"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<ObtenerPreContratoAltaCuentaMetasResponse> ObtenerPreContratoAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion)
        {
            // The same decoded bytes back every document method in this class, so the documents
            // differ only by NombreDocumento.
            var response = new ObtenerPreContratoAltaCuentaMetasResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_PreContratoAltaCuentaMetas"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<FirmarPreContratoAltaCuentaMetasResponse> FirmarPreDocumentosAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion, [Body] FirmarPreContratoAltaCuentaMetasRequest request)
        {
            // Only the rejection fields are set, and Rejected false reports the pre-documents as
            // signed.
            var response = new FirmarPreContratoAltaCuentaMetasResponse
            {
                RejectedMessage = string.Empty,
                Rejected = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<ObtenerContratoAltaCuentaMetasResponse> ObtenerContratoAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerContratoAltaCuentaMetasResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_ContratoAltaCuentaMetas"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<ObtenerPreAnexoAltaCuentaMetasResponse> ObtenerPreAnexoAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerPreAnexoAltaCuentaMetasResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_PreAnexoAltaCuentaMetas"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<ObtenerAnexoAltaCuentaMetasResponse> ObtenerAnexoAltaCuentaMetas([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerAnexoAltaCuentaMetasResponse
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_AnexoAltaCuentaMetas"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<GetParametrizacionCuentaMetasResponse> GetParametrizacionCuentaMetas()
        {
            // Unlike the other methods, PreExecute is awaited before the response exists, and the
            // object is returned directly without Task.FromResult.
            await PreExecute();

            // Each text limit pairs with a numeric one: 5 goes with "5€" and 100000 with
            // "100.000€", which uses a dot as the thousands separator, so changing a limit means
            // changing both fields.
            return new GetParametrizacionCuentaMetasResponse
            {
                ImporteMaximoPeriodicaTexto = "100.000€",
                ImporteMinimoPeriodicaTexto = "5€",
                MaximoCubiertoPorFondoGarantiaDepositosEntidadesTexto = "100.000€",
                ImporteMinimoPeriodicaValor = 5,
                ImporteMaximoPeriodicaValor = 100000
            };
        }
    }
}
