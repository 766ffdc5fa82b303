/*
 * Supplies canned responses for the whole account-opening flow of IAltaCuentaConTuCasaService:
 * simulation, parameters, start and end of signing, pre-contract signing, and document downloads.
 * Every method ignores its arguments, builds a fixed response, awaits the inherited PreExecute and
 * then returns that response. The methods keep no state between calls, so they can be called in
 * any order and nothing links one step to the next. Every operation id is a new Guid, and every
 * document comes from the same base64 constant in DemoConstants.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{

    public class AltaCuentaConTuCasaServiceDemo : BaseServiceDemo, IAltaCuentaConTuCasaService 
	{
        /// <summary>
        /// Always reports the signature as Firmado, whatever the request holds. The response is
        /// built before PreExecute, so an exception from PreExecute discards it.
        /// </summary>
        public async Task<FinalizarAltaCuentaConTuCasaResponse> FinalizarFirmaAlta([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarAltaCuentaConTuCasaResponse()
            {

                EstadoFirma = EstadoFirmaAltaCuentaConTuCasa.Firmado
            };


            await PreExecute();

            // Awaiting Task.FromResult only unwraps the already-built value, so this line is the
            // same as returning response directly.
            return await Task.FromResult(response);
        }
        public async Task<FirmarPreContratoAltaCuentaConTuCasaResponse> FirmarPreContratoAlta([AliasAs("idOperacion")] Guid idOperacion,
            [Body] FirmarPreContratoAltaCuentaConTuCasaRequest request)
        {
            await PreExecute();

            // Returns an empty response; idOperacion and the request are not read.
            return await Task.FromResult(new FirmarPreContratoAltaCuentaConTuCasaResponse());
        }
        /// <summary>
        /// Unlike the other methods, this one awaits PreExecute first and then builds the response.
        /// The texts and limits are literals, and the age range is 18 to 40 as plain integers; this
        /// code applies neither bound to anything.
        /// </summary>
        public async Task<GetParametrizacionCuentaConTuCasaResponse> GetParametrizacionCuentaContucasa()
        {
            await PreExecute();

            return new GetParametrizacionCuentaConTuCasaResponse()
            {
                ContratacionTextoWelcome = "Contrata la Cuenta Contucasa y ahorra de forma sencilla. Además, si una vez te compres tu vivienda financias la misma con Talvotix los primeros 500€ de la compra de tu casa los ponemos nosotros.\n\nAdemás, disfruta de una retribución por tu ahorro con una TAE 1,04% (TIN 1%) en los primeros 5 años desde la apertura de la cuenta para los primeros 6.000€ de saldo (intereses máximos a recibir de 300€).",
                PromocionCuantiaTexto = "500€",
                PromocionImporteMinimoPeriodicaMensualTexto = "50€",
                PromocionImporteMinimoPrestamoTexto = "100.000€",
                PromocionCondicionesBonusTexto = "Importe condicionado a la contratación de un préstamo hipotecario por clientes de hasta 40 años de edad, con importe mínimo de dicho préstamo de 120.000€ y a la existencia de una orden de transferencia mensual con abono cada mes de al menos 50€, con una antigüedad de dicha orden, en el momento de contratación de la hipoteca, de entre 6 y 60 meses. Las condiciones detalladas están disponibles en el anexo del contrato de tu Cuenta Contucasa. La tenencia de la Cuenta Contucasa no obliga en ningún modo a Talvotix a concertar el futuro (e hipotético) préstamo hipotecario.\n\nAdemás, disfruta de una retribución por tu ahorro con una TAE 1,04% (TIN 1%) en los primeros 5 años desde la apertura de la cuenta para los primeros 6.000€ de saldo (intereses máximos a recibir de 300€).",
                UrlInformacionContractual = "https://www.talvotix.example/info-app/cuenta-con-tu-casa/",
                EdadMinimaContratacionValor = 18,
                EdadMaximaContratacionValor = 40
            };
        }
        /// <summary>
        /// The id is a string here but a Guid in SimularAlta. A new id is made on each call, so a
        /// later call that passes it back gets no data tied to it.
        /// </summary>
        public async Task<IniciarAltaCuentaConTuCasaResponse> IniciarFirmaAlta([Body] IniciarAltaCuentaConTuCasaRequest request)
        {
            var response = new IniciarAltaCuentaConTuCasaResponse()
            {
                IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl"
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
        public async Task<ObtenerAnexoContratoAltaCuentaConTuCasaResponse> ObtenerAnexoContratoAlta([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Each call decodes the constant into a new byte array, so callers never share a
            // buffer. The four document methods return the same bytes and differ only in the file
            // name and the property that holds the bytes.
            var response = new ObtenerAnexoContratoAltaCuentaConTuCasaResponse()
            {
                Anexo = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento  = "DEMO_AnexoContratoCuentacontucasa"
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
        public async Task<ObtenerAnexoPreContratoAltaCuentaConTuCasaResponse> ObtenerAnexoPreContratoAlta([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerAnexoPreContratoAltaCuentaConTuCasaResponse()
            {
                Anexo = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "DEMO_AnexoPreContratoCuentacontucasa"
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
        public async Task<ObtenerContratoAltaCuentaConTuCasaResponse> ObtenerContratoAlta([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerContratoAltaCuentaConTuCasaResponse()
            {
                NombreDocumento = "DEMO_ContratoAltaCuentacontucasa",
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
        /// <summary>
        /// The file name is the plain literal "Justificante", without the DEMO_ prefix that the
        /// other document names use.
        /// </summary>
        public async Task<GetJustificanteAltaCuentaConTuCasaResponse> ObtenerJustificanteOperacion([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new GetJustificanteAltaCuentaConTuCasaResponse()
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "Justificante"
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
        public async Task<ObtenerPreContratoAltaCuentaConTuCasaResponse> ObtenerPreContratoAlta([AliasAs("idOperacion")] Guid idOperacion)
        {
            var response = new ObtenerPreContratoAltaCuentaConTuCasaResponse()
            {
                NombreDocumento = "DEMO_PreAnexoAltaCuentacontucasa",
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64)
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
        /// <summary>
        /// The id is a new Guid on every call and is unrelated to the request. Nothing later in
        /// this class looks it up, so any Guid can be passed to the other methods.
        /// </summary>
        public async Task<SimularAltaCuentaConTuCasaResponse> SimularAlta([Body] SimularAltaCuentaConTuCasaRequest request)
        {
            var response = new SimularAltaCuentaConTuCasaResponse()
            {
                IdOperacion = Guid.NewGuid()
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
    }
}
