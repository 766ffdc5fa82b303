/*
 * Declares the awaitable dental-insurance contract, with every member returning a Task. Calls
 * about an existing operation take its Guid idOperacion, and the rest take request types from the
 * Dental and Dental.Contratacion namespaces or no argument at all. Each operation call has its own
 * dental-specific response type.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;

namespace TorteZa.Core.JaltatixManagers.Seguros.Dental
{
    public interface ISegurosDentalManager
    {
        Task<GetDatosMaestrosSeguroDentalResponse> ObtenerDatosMaestros();

        Task<GetSimulacionesSeguroDentalResponse> ObtenerSimulacionesSeguroDental();

        Task<GetSimulacionSeguroDentalResponse> ObtenerSimulacion(Guid idOperacion);

        Task<GetModalidadSeguroDentalResponse> ObtenerModalidadSeguroDental(
        GetModalidadSeguroDentalRequest request);

        Task<GetCoberturasSeguroDentalResponse> ObtenerCoberturasSeguroDental();

        Task<GuardarProyectoSeguroDentalResponse> GuardarProyectoSeguroDental(
        GuardarProyectoSeguroDentalRequest request);

        Task<SimularOperacionSeguroDentalResponse> SimularOperacionSeguroDental(
        SimularOperacionSeguroDentalRequest request);

        Task<GetPrecontratoSeguroDentalResponse> ObtenerPrecontratoSeguroDental(Guid idOperacion);

        /// <summary>
        /// Unlike ObtenerPrecontratoSeguroDental above, which takes only the Guid, signing takes a
        /// full request object.
        /// </summary>
        Task<FirmarPrecontratoSeguroDentalResponse> FirmarPrecontratoSeguroDental(FirmarPrecontratoSeguroDentalRequest request);

        Task<IniciarOperacionSeguroDentalResponse> IniciarSeguroDental(
        IniciarOperacionSeguroDentalRequest request);

        /// <summary>
        /// Fully qualified for the same reason as in the car manager: the shared Contract namespace
        /// is not imported here.
        /// </summary>
        Task<FinalizarOperacionSeguroDentalResponse> FinalizarSeguroDental(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        Task<GetJustificanteSeguroDentalResponse> ObtenerJustificanteSeguroDental(Guid idOperacion);
    }
}
