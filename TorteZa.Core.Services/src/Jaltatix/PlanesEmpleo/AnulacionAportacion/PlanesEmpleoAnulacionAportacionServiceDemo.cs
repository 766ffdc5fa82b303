/*
 * Implements IPlanesEmpleoAnulacionAportacionService with fixed results for starting a
 * cancellation of an extraordinary contribution, finishing it and fetching its receipt. Each
 * method builds its response first, then awaits the inherited PreExecute, then returns the
 * response. None of the request arguments are read. No state passes between calls: the operation
 * id from the start call is newly generated and is not checked when finishing or fetching the
 * receipt.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.AnulacionAportacion;
using TorteZa.Core.Services.RefitInternalGenerated;
using Refit;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix.PlanesEmpleo.AnulacionAportacion
{
    public class PlanesEmpleoAnulacionAportacionServiceDemo : BaseServiceDemo, IPlanesEmpleoAnulacionAportacionService
    {
        public async Task<FinalizarAnulacionAportacionExtraordinariaPlanEmpleoResponse> FinalizarAnulacionAportacionPlanEmpleo([Body] FinalizarOperacionRequest request)
        {
            // Always reports the signature as signed, with a fixed title and message.
            FinalizarAnulacionAportacionExtraordinariaPlanEmpleoResponse response = new FinalizarAnulacionAportacionExtraordinariaPlanEmpleoResponse
            {
                EstadoFirma = EstadoFirma.Firmada,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de aportación a un plan ha sido realizada satisfactoriamente"
            };
          
            await PreExecute();
            // Awaiting Task.FromResult only unwraps the response that is already built, so the
            // caller gets that same object.
            return  await Task.FromResult(response);
        }

        public async Task<IniciarAnulacionAportacionExtraordinariaPlanEmpleoResponse> IniciarAnulacionAportacionPlanEmpleo([Body] IniciarAnulacionAportacionExtraordinariaPlanEmpleoRequest request)
        {
            // Error is false, Mensaje is empty and UrlFirma is a constant placeholder. IdOperacion
            // comes from a new Guid on each call, so two calls return two different ids.
            IniciarAnulacionAportacionExtraordinariaPlanEmpleoResponse response =
                new IniciarAnulacionAportacionExtraordinariaPlanEmpleoResponse()
                {
                    UrlFirma = "https://www.dummy.com/dummyurl",
                    Mensaje = string.Empty,
                    Error = false,
                    IdOperacion = Guid.NewGuid().ToString()
                };
            await PreExecute();
            return await Task.FromResult(response);
        }
        
        public async Task<GetJustificanteAnulacionAportacionExtraordinariaPlanPensionesEmpleoResponse> ObtenerJustificanteAnulacionAportacionPlanEmpleo([AliasAs("idOperacion")] Guid idOperacion)
        {
            // Justificante decodes DemoConstants.FicheroDemoBase64 on every call. If that constant
            // is not valid Base64, Convert.FromBase64String throws FormatException before
            // PreExecute runs. The idOperacion argument does not affect the result.
            GetJustificanteAnulacionAportacionExtraordinariaPlanPensionesEmpleoResponse response =
                new GetJustificanteAnulacionAportacionExtraordinariaPlanPensionesEmpleoResponse()
                {
                    Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                    Nombre = "DEMO_Justificante_AnulacionAportacion_Extraordinaria_Plan_Empleo",
                    Rejected = false,
                    RejectedMessage = string.Empty,
                };
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
