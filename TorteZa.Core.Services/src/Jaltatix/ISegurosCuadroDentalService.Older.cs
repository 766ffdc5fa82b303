/*
 * Declares a Refit client for the dental provider directory: specialities, dental centres,
 * specialist detail for one centre, provinces, and towns within a province. Every route includes a
 * {Dental} placeholder and every method sends the Constants.EXTERNOS headers.
 */
using System.Net.Http;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Refit;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ISegurosCuadroDentalService 
    {
        [Get("/seguros/cuadroDental/contratacion/especialidades-cuadro-dentales/{Dental}")]
        [Headers(Constants.EXTERNOS)]
        Task<GetEspecialidadesDentalesResponse> GetEspecialidadesDentales([Body]GetEspecialidadesDentalesRequest request);

        [Get("/seguros/cuadroDental/contratacion/centrosDentales/{Dental}")]
        [Headers(Constants.EXTERNOS)]
        Task<GetCentrosDentalesResponse> GetCentrosDentales([Body]GetCentrosDentalesRequest request);

        /// <summary>
        /// idCentroDental is an int written into the path, while the request object is marked
        /// [Body] so it is serialised as the content.
        /// </summary>
        [Post("/seguros/cuadroDental/contratacion/especialista-cuadro-dental-detalle/{idCentroDental}/{Dental}")]
        [Headers(Constants.EXTERNOS)]
        Task<GetEspecialistasDentalesDetalleResponse> GetEspecialistasDentalesDetalle(int idCentroDental,[Body]GetEspecialistasDentalesDetalleRequest request);

        /// <summary>
        /// Here the request parameter has no [Body] attribute, unlike the other methods.
        /// </summary>
        [Post("/seguros/cuadroDental/contratacion/provincias/{Dental}")]
        [Headers(Constants.EXTERNOS)]
        Task<GetProvinciasCuadroResponse> GetProvinciasCuadroDental(GetProvinciasCuadroRequest request);

        /// <summary>
        /// idProvincia is a string path segment placed before the {Dental} segment.
        /// </summary>
        [Get("/seguros/cuadroDental/contratacion/poblaciones/{idProvincia}/{Dental}")]
        [Headers(Constants.EXTERNOS)]
        Task<GetPoblacionesCuadroResponse> GetPoblacionesCuadroMedico(string idProvincia, [Body]GetPoblacionesCuadroRequest request);
    }
}
