/*
 * Stands in for the employment pension plan extraordinary contribution service by returning fixed,
 * locally built responses for the four steps: simulate, start, get the receipt and finish. Each
 * method builds its response first, then awaits PreExecute, then returns the object. No method
 * reads its request or id argument. A new Guid is created on each call, so the id returned when
 * starting is not linked to the id passed in when asking for a receipt.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class PlanesEmpleoAportacionServiceDemo : BaseServiceDemo, IPlanesEmpleoAportacionService
    {
        #region Methods

        public async Task<SimularAportacionExtraordinariaPlanEmpleoResponse> SimulacionAportacionPlanEmpleo([Body] SimularAportacionExtraordinariaPlanEmpleoRequest request)
        {
            // Both dates use the local clock at call time. With Rejected set to false, every
            // simulation looks accepted.
            var response = new SimularAportacionExtraordinariaPlanEmpleoResponse
            {
                IdOperacion = Guid.NewGuid(),
                FechaOperacion = DateTime.Now,
                FechaValor = DateTime.Now,
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            // Task.FromResult wraps an object that already exists, so this await completes at
            // once.
            return await Task.FromResult(response);
        }

        public async Task<IniciarAportacionExtraordinariaPlanEmpleoResponse> IniciarAportacionPlanEmpleo([Body] IniciarAportacionExtraordinariaPlanEmpleoRequest request)
        {
            // Here IdOperacion is the string form of a new Guid, while the simulation response
            // uses a Guid value. UrlFirma is a fixed placeholder.
            var response = new IniciarAportacionExtraordinariaPlanEmpleoResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = string.Empty,
                Error = false,
                IdOperacion = Guid.NewGuid().ToString()
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<GetJustificanteAportacionExtraordinariaPlanEmpleoResponse> ObtenerJustificanteAportacionPlanEmpleo([AliasAs("idOperacion")] Guid idOperacion)
        {
            // The receipt bytes come from decoding the shared DemoConstants.FicheroDemoBase64
            // string. This happens before PreExecute, so every idOperacion gets the same file.
            var response = new GetJustificanteAportacionExtraordinariaPlanEmpleoResponse
            {
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "DEMO_Justificante_Aportacion_Extraordinaria_Plan_Empleo",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<FinalizarAportacionExtraordinariaPlanEmpleoResponse> FinalizarAportacionPlanEmpleo([Body] FinalizarOperacionRequest request)
        {
            // EstadoFirma is left at the enum's default, the value 0. Titulo and Mensaje are fixed
            // success texts.
            var response = new FinalizarAportacionExtraordinariaPlanEmpleoResponse
            {
                EstadoFirma = default(EstadoFirmaAportacionExtraordinariaPlanEmpleo),
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "Has realizado una aportacion a plan de pensiones"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        #endregion
    }
}
