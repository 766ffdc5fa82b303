using System.Threading.Tasks;
using Refit;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Interfaz de acceso a los servicios de Seguros de Salud
    /// </summary>
    public interface ISegurosCuadroDentalService
    {
        #region GETs

        /// <summary>
        /// Obtiene la lista de especialidades de cuadro de dentistas.
        /// Recupera la lista de especialidades de los especialistas que coinciden con el criterio de búsqueda
        /// </summary>
        [Get("/api/seguros/dental/CuadroDental/especialidades")]
        Task<GetEspecialidadesDentalesResponse> GetEspecialidadesDentales([Query] GetEspecialidadesDentalesRequest request);

        /// <summary>
        /// Obtiene la lista de centros médicos de cuadro médico
        /// </summary>
        [Get("/api/seguros/dental/CuadroDental/centrosDentales")]
        Task<GetCentrosDentalesResponse> GetCentrosDentales([Query] GetCentrosDentalesRequest request);

        /// <summary>
        /// Obtiene el detalle de los especialistas de un centro médico
        /// Permite obtener la lista de especialidades médicas del centro, establecer si hay algún filtro de especialidades.
        /// ncorpora la dirección del centro médico, así como los valores de latitud y longitud las apertura del centro.
        /// </summary>
        [Get("/api/seguros/dental/CuadroDental/{idCentroDental}/especialistas")]
        Task<GetEspecialistasDentalesDetalleResponse> GetEspecialistasDentalesDetalle([AliasAs("idCentroDental")] int idCentroDental, [Query] GetEspecialistasDentalesDetalleRequest request);

        /// <summary>
        /// Obtiene el listado de provincias.
        /// </summary>
        [Get("/api/seguros/dental/CuadroDental/provincias")]
        Task<GetProvinciasCuadroResponse> GetProvinciasCuadroDental([Query] GetProvinciasCuadroRequest request);

        /// <summary>
        /// Método que devuelve la lista de poblaciones de un código provincia en base a un texto introducido.
        /// </summary>
        [Get("/api/seguros/dental/CuadroDental/provincias/{idProvincia}/poblaciones")]
        Task<GetPoblacionesCuadroResponse> GetPoblacionesCuadroMedico(string idProvincia, [Query] GetPoblacionesCuadroRequest request);

        #endregion
    }
}
