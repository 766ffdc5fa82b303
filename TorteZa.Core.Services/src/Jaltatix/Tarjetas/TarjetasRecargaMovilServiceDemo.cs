/*
 * Stands in for the card mobile top-up service by answering every step of the operation (simulate,
 * start, leave pending, continue, finish, delete, view detail, fetch the receipt, list carriers)
 * with a fixed success response. Each method builds its response object first, awaits the
 * inherited PreExecute, and then returns that same object. No request or id argument is read, and
 * no state is kept between calls, so an id handed out by one call is never recognised by a later
 * one.
 */
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    public class TarjetasRecargaMovilServiceDemo : BaseServiceDemo, ITarjetasRecargaMovilService
    {

        /// <summary>
        /// The Refit attributes on the parameters mirror the interface declaration and take no part
        /// in a direct call on this class. The request is ignored, so Borrada is true for any
        /// input.
        /// </summary>
        public async System.Threading.Tasks.Task<BorrarRecargaMovilResponse> BorrarOperacionRecargaMovilTarjeta([global::Refit.Body] BorrarRecargaMovilRequest request)
        {
            var response = new BorrarRecargaMovilResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                Borrada = true,
            };
            // The response is already built when PreExecute is awaited, so if PreExecute throws,
            // the caller gets that exception and the prepared response is dropped. Awaiting
            // Task.FromResult then completes at once.
            await PreExecute();
            return await System.Threading.Tasks.Task.FromResult(response);
        }

        public async System.Threading.Tasks.Task<ContinuarPendienteRecargaMovilTarjetaResponse> ContinuarPendienteRecargaMovilTarjeta([global::Refit.Body] ContinuarPendienteRecargaMovilTarjetaRequest request)
        {
            // IdOperacion is a string here. Guid.ToString() gives 32 hex digits in 8-4-4-4-12
            // groups with hyphens, 36 characters in all, and a new value on every call.
            ContinuarPendienteRecargaMovilTarjetaResponse response = new ContinuarPendienteRecargaMovilTarjetaResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
	            IdOperacion = Guid.NewGuid().ToString(),
                UrlFirma = "https://www.dummy.com/dummyurl",
            };
            await PreExecute();
            return await System.Threading.Tasks.Task.FromResult(response);
        }

        public async System.Threading.Tasks.Task<DejarPendienteRecargaMovilResponse> DejarPendienteRecargaMovilTarjeta([global::Refit.Body] DejarPendienteRecargaMovilRequest request)
        {
            // Both Error and ErrorAutorizacion are false and Mensaje is empty, which is the plain
            // success shape whatever request is passed.
            DejarPendienteRecargaMovilResponse response = new DejarPendienteRecargaMovilResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                Error = false,
                Mensaje = string.Empty,
                ErrorAutorizacion = false,
            };
            await PreExecute();
            return await System.Threading.Tasks.Task.FromResult(response);
        }

        /// <summary>
        /// The request uses the contract's general FinalizarOperacionRequest type rather than a
        /// top-up specific one.
        /// </summary>
        public async System.Threading.Tasks.Task<FinalizarOperacionRecargaMovilResponse> FinalizarOperacionRecargaMovilTarjeta([global::Refit.Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request)
        {
            // Besides the fixed title and message, EstadoFirma comes back as Procesando, which
            // RecargaMovilEnum makes another name of Aceptada.
            FinalizarOperacionRecargaMovilResponse response = new FinalizarOperacionRecargaMovilResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                Titulo = "Operación Aceptada Correctamente",
                Mensaje = "La Operación de contratación del seguro ha sido realizada satisfactoriamente",
                EstadoFirma = EstadoFirmaRecargaMovil.Procesando
            };

            await PreExecute();
            return await System.Threading.Tasks.Task.FromResult(response);
        }

        public async System.Threading.Tasks.Task<GetDetalleRecargaMovilResponse> GetDetalleRecargaMovilTarjeta([global::Refit.AliasAs("idOperacion")] System.Guid idOperacion)
        {
            // The idOperacion argument is never read; the response carries a newly generated Guid,
            // so the detail never echoes the id that was asked for.
            GetDetalleRecargaMovilResponse response = new GetDetalleRecargaMovilResponse()
            {
                Ordenante = "Marta López Vidal",
                IdOperacion = Guid.NewGuid(),
                FechaOrden = DateTime.Now,
                FechaOperacion = DateTime.Now,
                TipoOperacion = "MOV_Recarga_Agenda_Movil",
                Tarjeta = "4410820198253541",
                ReferenciaRecarga = "BE0208500127",
                Importe = 5,
                Telefono = "600000000",
                NombreOperadora = "MasMovil",
                Firmantes = new DatosFirma()
                {
                    DatosFirmantes = new List<Firmante>() { new Firmante() { FechaFirma = DateTime.Now, Firmado = true, IdFirmante = "20200315", Ip = null } },
                    FirmasAceptadas = 1,
                    FirmasPendientes = 0,
                    IsFirmasPendientes = false,
                    IsFirmaUsuarioPendiente = false
                },
                FechaFirma = DateTime.Now,
                Estado = EstadoOperacionTarjeta.EnProceso,
                Rejected = false,
                RejectedMessage = string.Empty,
            };
            await PreExecute();
            return await System.Threading.Tasks.Task.FromResult(response);
        }

        public async System.Threading.Tasks.Task<IniciarOperacionResponse> IniciarOperacionRecargaMovilTarjeta([global::Refit.Body] IniciarOperacionRecargaMovilTarjetaRequest request)
        {
           // Unlike the simulation, this response gives IdOperacion as a string, and it is a
           // different Guid from any returned by SimularOperacionRecargaMovilTarjeta.
           var response = new IniciarOperacionResponse()
           {
               Error = false,
               IdOperacion = Guid.NewGuid().ToString(),
               Mensaje = string.Empty,
               UrlFirma = "https://www.dummy.com/dummyurl",
               Rejected = false,
               RejectedMessage = string.Empty
           };
           await PreExecute();
           return  await System.Threading.Tasks.Task.FromResult(response);
        }

        public async System.Threading.Tasks.Task<ObtenerJustificanteOperacionRecargaMovilResponse> ObtenerJustificanteRecargaMovilTarjeta([global::Refit.AliasAs("idOperacion")]System.Guid idOperacion)
        {
           var response = new ObtenerJustificanteOperacionRecargaMovilResponse()
           {
               Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
               NombreJustificante = "20240212_RecargaMovil",
               Rejected = false,
               RejectedMessage = string.Empty
           };
           await PreExecute();
           return await System.Threading.Tasks.Task.FromResult(response);
        }

        public async System.Threading.Tasks.Task<ObtenerOperadorasTelefonicasResponse> ObtenerOperadorasTelefonicas()
        {
            // The list is rebuilt on each call in the order written. Codes are two-character
            // strings, so leading zeros are kept, and they are not consecutive.
            ObtenerOperadorasTelefonicasResponse response = new ObtenerOperadorasTelefonicasResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                Operadoras = new List<Operadora>()
                {
                     new Operadora() { NombreOperadora = "Movistar", CodigoOperadora = "01" },
                     new Operadora() { NombreOperadora = "Orange", CodigoOperadora = "03" },
                     new Operadora() { NombreOperadora = "Vodafone", CodigoOperadora = "04" },
                     new Operadora() { NombreOperadora = "Euskaltel", CodigoOperadora = "05" },
                     new Operadora() { NombreOperadora = "Yoigo", CodigoOperadora = "07" },
                     new Operadora() { NombreOperadora = "MasMovil", CodigoOperadora = "09" },
                }
            };
            await PreExecute();
            return await System.Threading.Tasks.Task.FromResult(response);
        }

        public async System.Threading.Tasks.Task<SimularOperacionRecargaMovilTarjetaResponse> SimularOperacionRecargaMovilTarjeta([global::Refit.Body] SimularOperacionRecargaMovilTarjetaRequest request)
        {
			// Like every other answer here, the simulation comes back with Rejected set to false
			// and an empty RejectedMessage.
			var response = new SimularOperacionRecargaMovilTarjetaResponse()
			{
				IdOperacion = Guid.NewGuid(),
				Rejected = false,
				RejectedMessage = string.Empty
			};
			await PreExecute();
			return await System.Threading.Tasks.Task.FromResult(response);
		}
    }
}
