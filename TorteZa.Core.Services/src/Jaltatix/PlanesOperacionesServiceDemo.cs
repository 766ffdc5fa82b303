/*
 * Stands in for the plans operations service with canned data and makes no real request. Every
 * method builds a fixed response object, awaits the inherited PreExecute, and returns that object,
 * ignoring its request argument. The methods fall into three groups: simulations that return
 * invented holder, account and date data; operation starts that return a signature URL; and
 * finalizations that report a successful signature. No fields are read or written, so calls share
 * no state and may come in any order.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Refit;


namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Implements the same interface as the real service, so callers can be given this class in its
    /// place. It inherits PreExecute from the demo base class, and every method awaits it once.
    /// </summary>
    public class PlanesOperacionesServiceDemo : BaseServiceDemo, IPlanesOperacionesService
    {
        /// <summary>
        /// Opens a plans account without using the request. It always reports no rejection, with an
        /// empty rejection message and a fixed account label.
        /// </summary>
        public async Task<AperturaCuentaPlanesResponse> AperturaCuentaPlanes([Body] AperturaCuentaPlanesRequest request)
        {
            var response = new AperturaCuentaPlanesResponse
            {
                CuentaPlanes = "Cuenta Planes Demo",
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // The response is built before this await, so if PreExecute throws, the object is
            // discarded and the exception reaches the caller in place of a result.
            await PreExecute();
            // Task.FromResult wraps an already completed task, so awaiting it only unwraps the
            // same response. Returning the response directly would give the caller the same value.
            return await Task.FromResult(response);
        }
        /// <summary>
        /// Each Finalizar method takes the same FinalizarOperacionRequest type and ignores it. Each
        /// always reports EstadoFirma OK with a fixed title and message, so the demo never shows a
        /// failed signature.
        /// </summary>
        public async Task<FinalizarAltaAportacionPeriodicaResponse> FinalizarAltaAportacionPeriodica([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarAltaAportacionPeriodicaResponse
            {
                EstadoFirma = EstadoFirmaPlanEnum.OK,
                Mensaje = "Has realizado una aportación periódica al plan",
                Titulo = "Operación Aceptada Correctamente"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        /// <summary>
        /// The method name says Alta, but the response type is FinalizarAportacionPlanResponse, the
        /// finalizing counterpart of IniciarAportacionPlan.
        /// </summary>
        public async Task<FinalizarAportacionPlanResponse> FinalizarAltaAportacionPlan([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarAportacionPlanResponse
            {
                EstadoFirma = EstadoFirmaPlanEnum.OK,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de aportación a un plan ha sido realizada satisfactoriamente"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        public async Task<FinalizarAnularAportacionPlanResponse> FinalizarAnularAportacionPlan([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarAnularAportacionPlanResponse
            {
                EstadoFirma = EstadoFirmaPlanEnum.OK,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de anulación de una aportación a un plan ha sido realizada satisfactoriamente"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        public async Task<FinalizarSuspensionAportacionPeriodicaResponse> FinalizarSuspensionAportacionPeriodica([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarSuspensionAportacionPeriodicaResponse
            {
                EstadoFirma = EstadoFirmaPlanEnum.OK,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "Has suspendido una aportación periódica al plan"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        public async Task<FinalizarTraspasoEntrePlanesResponse> FinalizarTraspasoEntrePlanes([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarTraspasoEntrePlanesResponse
            {
                EstadoFirma = EstadoFirmaPlanEnum.OK,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de traspaso entre planes ha sido realizada satisfactoriamente"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// External transfer and its cancellation return the same title and differ only in message
        /// text.
        /// </summary>
        public async Task<FinalizarTraspasoExternoResponse> FinalizarTraspasoExterno([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarTraspasoExternoResponse
            {
                EstadoFirma = EstadoFirmaPlanEnum.OK,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "Has realizado una solicitud de traspaso con destino plan de pensiones"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<FinalizarAnulacionTraspasoExternoResponse> FinalizarAnulacionTraspasoExterno([Body] FinalizarOperacionRequest request)
        {
            var response = new FinalizarAnulacionTraspasoExternoResponse
            {
                EstadoFirma = EstadoFirmaPlanEnum.OK,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "Has realizado una solicitud de anulacion traspaso con destino plan de pensiones"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }


        /// <summary>
        /// Each Iniciar method returns a new IniciarOperacionResponse with the same placeholder
        /// signature URL, an empty message and Error set to false, whatever the request holds. A
        /// caller that follows the URL reaches a placeholder address, not a real signature flow.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAltaAportacionPeriodica([Body] IniciarAltaAportacionPeriodicaRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = string.Empty,
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        public async Task<IniciarOperacionResponse> IniciarAnularAportacionPlan([Body] IniciarAnularAportacionPlanRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = string.Empty,
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        public async Task<IniciarOperacionResponse> IniciarAportacionPlan([Body] IniciarAportacionPlanRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = string.Empty,
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        public async Task<IniciarOperacionResponse> IniciarSuspensionAportacionPeriodica([Body] IniciarSuspensionAportacionPeriodicaRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = string.Empty,
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
        public async Task<IniciarOperacionResponse> IniciarTraspasoEntrePlanes([Body] IniciarTraspasoEntrePlanesRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = string.Empty,
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<IniciarOperacionResponse> IniciarTraspasoExterno([Body] IniciarTraspasoExternoRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = string.Empty,
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<IniciarOperacionResponse> IniciarAnulacionTraspasoExterno([Body] IniciarAnulacionTraspasoExternoRequest request)
        {
            var response = new IniciarOperacionResponse
            {
                UrlFirma = "https://www.dummy.com/dummyurl",
                Mensaje = string.Empty,
                Error = false
            };

            await PreExecute();
            return await Task.FromResult(response);
        }


        /// <summary>
        /// Returns a fixed operation id as a string. Repeated calls always return the same id, so
        /// that id cannot tell two simulations apart.
        /// </summary>
        public async Task<SimularTraspasoEntrePlanesResponse> SimulacionTraspasoEntrePlanes([Body] SimularTraspasoEntrePlanesRequest request)
        {
            var response = new SimularTraspasoEntrePlanesResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                IdOperacion = "07f9e7cd-8271-4c2d-8455-31dac2e456aa"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }
        /// <summary>
        /// IdOperacion here is a Guid, unlike the string ids returned by the other two simulations
        /// that use a string. Code that stores ids from all simulations must handle both types.
        /// </summary>
        public async Task<SimularAltaAportacionPeriodicaResponse> SimularAltaAportacionPeriodica([Body] SimularAltaAportacionPeriodicaRequest request)
        {
            // FechaOrden is the local time at the moment of the call, not a fixed date, so
            // responses from two calls differ in this field.
            var response = new SimularAltaAportacionPeriodicaResponse
            {
                Rejected = false,
                FechaOrden = DateTime.Now,
                IdOperacion = Guid.Empty,
                RejectedMessage = string.Empty,
                NIFTitular = "12345678X",
                NombreTitular = "Titular Demo"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }
        /// <summary>
        /// The returned Importe is always 1000, whatever amount was sent in the request. FechaValor
        /// is two days after the call's local time, including the time of day. For example, a call
        /// at 10:00 on the 5th gives FechaOperacion at 10:00 on the 5th and FechaValor at 10:00 on
        /// the 7th.
        /// </summary>
        public async Task<SimularAportacionPlanResponse> SimularAportacionPlan([Body] SimularAportacionPlanRequest request)
        {
            var response = new SimularAportacionPlanResponse
            {
                Rejected = false,
                IdOperacion = "07f9e7cd-8271-4c2d-8455-31dac2e456ab",
                RejectedMessage = string.Empty,
                NombreTitular = "Titular Demo",
                Cuenta = "ES12121212121212",
                FechaOperacion = DateTime.Now,
                FechaValor = DateTime.Now.AddDays(2),
                Importe = 1000,
                NombrePlan = "Plan Demo",
            };
            await PreExecute();
            return await Task.FromResult(response);

        }
        /// <summary>
        /// The id is parsed from a constant string. The literal is a valid Guid, so the parse
        /// succeeds on every call and yields the same value each time.
        /// </summary>
        public async Task<SimularSuspensionAportacionPeriodicaResponse> SimularSuspensionAportacionPeriodica([Body] SimularSuspensionAportacionPeriodicaRequest request)
        {
            // FechaEfectoSuspension and FechaReactivacion are each two days after the call. Each
            // reads DateTime.Now on its own, so the two dates can differ by a few ticks. A test
            // comparing them for strict equality may therefore fail.
            var response = new SimularSuspensionAportacionPeriodicaResponse
            {
                Rejected = false,
                IdOperacion = Guid.Parse("07f9e7cd-8271-4c2d-8455-31dac2e456af"),
                RejectedMessage = string.Empty,
                NombreTitular = "Titular Demo",
                Cuenta = "ES12121212121212",
                FechaEfectoSuspension = DateTime.Now.AddDays(2),
                FechaReactivacion = DateTime.Now.AddDays(2),
                NIFTitular = "12345678X"
            };
            // As in every method here, PreExecute runs only after the response exists. Any delay
            // or exception it causes applies to this call just as it does to the others.
            await PreExecute();
            return await Task.FromResult(response);
        }
       

    }
}
