/*
 * Declares an awaitable contract, with every member returning a Task, for car-insurance calls. The
 * lookups are parameterless or take one string (marca, matricula) or one request. The calls about
 * an existing operation take a System.Guid idOperacion, and the rest take request objects from the
 * imported Contratacion namespace.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using Refit;

namespace TorteZa.Core.JaltatixManagers.Seguros.Auto
{
    public interface ISegurosAutoManager
    {
        Task<GetDatosMaestrosAutomovilResponse> GetDatosMaestrosAutomovil();

        Task<GetMarcasResponse> GetMarcasAutomoviles();

        Task<GetModelosResponse> GetModelosAutomoviles(string marca);

        Task<GetDatosDgtAutomovilResponse> GetDatosDgtAutomovil(string matricula);

        /// <summary>
        /// [Query] is Refit metadata: a Refit-generated client flattens the request's public
        /// properties into query-string parameters, while a hand-written implementation receives
        /// the object unchanged.
        /// </summary>
        Task<GetVersionesResponse> GetVersionesModelosAutomoviles([Query] GetVersionesRequest request);

        /// <summary>
        /// Returns a bare string-to-string dictionary instead of a response object, as
        /// GetTiposCarnet below also does.
        /// </summary>
        Task<Dictionary<string, string>> GetPaises();

        Task<GetModalidadesResponse> GetModalidades(GetModalidadesRequest request);

        Task<GetJustificanteSeguroAutomovilResponse> GetJustificante(System.Guid idOperacion);

        Task<GetSimulacionesSeguroAutomovilResponse> GetSimulaciones();

        Task<SimularOperacionSeguroAutomovilResponse> SimularOperacionSeguroAutomovil(SimularOperacionSeguroAutomovilRequest request);

        Task<GetSimulacionSeguroAutomovilResponse> GetSimulacion(System.Guid idOperacion);

        Task<IniciarOperacionSeguroAutomovilResponse> IniciarOperacion(IniciarOperacionSeguroAutomovilRequest request);

        Task<GuardarProyectoAutomovilResponse> GuardarProyecto(GuardarProyectoAutomovilRequest request);

        /// <summary>
        /// FinalizarOperacionRequest is fully qualified because this file imports only the
        /// Contratacion sub-namespace, not the Contract namespace that holds this type.
        /// </summary>
        Task<FinalizarOperacionSeguroAutomovilResponse> FinalizarOperacion(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        Task<ObtenerPrecontratoSeguroAutomovilResponse> ObtenerPrecontratoSeguroAutomovil(System.Guid idOperacion);

        Task<Dictionary<string, string>> GetTiposCarnet();

        Task<FirmarPrecontratoSeguroAutomovilResponse> FirmarPrecontrato(System.Guid idOperacion);

        Task<GetAseguradorasResponse> GetAseguradorasAutomoviles();
    }
}
