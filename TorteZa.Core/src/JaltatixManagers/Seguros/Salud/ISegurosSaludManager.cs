/*
 * Declares the awaitable health-insurance contract, with every member returning a Task. It imports
 * the shared Contract namespace, so DatosTelefono, IniciarOperacionResponse and
 * FinalizarOperacionRequest are used without qualification. Calls about an existing operation take
 * a Guid idOperacion.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;

namespace TorteZa.Core.JaltatixManagers.Seguros.Salud
{
    public interface ISegurosSaludManager
    {
        /// <summary>
        /// Returns an IEnumerable rather than a list, so callers that need to enumerate it more
        /// than once should materialise it first.
        /// </summary>
        Task<IEnumerable<DatosTelefono>> ObtenerTelefonos();

        Task<GetDatosMaestrosSeguroSaludResponse> GetDatosMaestros();

        Task<GetCoberturasSeguroSaludResponse> GetCoberturas();

        Task<GetModalidadSeguroSaludResponse> GetModalidad(GetModalidadSeguroSaludRequest request);

        Task<SimularOperacionSeguroSaludResponse> SimularSeguroSalud(SimularOperacionSeguroSaludRequest request);

        /// <summary>
        /// Returns the shared IniciarOperacionResponse instead of a health-specific start response.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarSeguroSalud(IniciarSeguroSaludRequest request);

        Task<FinalizarSeguroSaludResponse> FinalizarSeguroSalud(FinalizarOperacionRequest request);

        Task<GetSimulacionSeguroSaludResponse> GetSimulacion(Guid idOperacion);

        Task<GetSimulacionesSaludResponse> GetSimulacionesSalud();

        Task<GuardarProyectoSeguroSaludResponse> GuardarProyecto(GuardarProyectoSeguroSaludRequest request);
    
        Task<ObtenerJustificanteSeguroSaludResponse> GetJustificante(Guid idOperacion);

        Task<ObtenerPrecontratoSeguroSaludResponse> ObtenerPrecontratoSeguroSalud(Guid idOperacion);

        Task<FirmarPrecontratoSeguroSaludResponse> FirmarPrecontractualSeguroSalud(FirmarPrecontratoSeguroSaludRequest request);
    }
}
