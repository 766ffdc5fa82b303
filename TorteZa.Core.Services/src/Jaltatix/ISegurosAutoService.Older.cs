/*
 * Declares a Refit client contract for car insurance contracting; Refit builds the implementation,
 * turning each method into a GET or POST on the route in its attribute and deserialising the reply
 * into the named response type. Catalogue lookups (master data, brands, models per brand,
 * versions, countries, licence types, insurers, registry data by plate) sit beside operation calls
 * that simulate, start, save, finalise, fetch the receipt for and sign the pre-contract of an
 * operation keyed by a Guid. Every method sends the same static header set from
 * Constants.EXTERNOS, and the interface itself imposes no call order.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using System;
using System.Threading.Tasks;
using Refit;
using System.Net.Http;
using TorteZa.Core.Helpers;
namespace TorteZa.Core.Services.Jaltatix
{
    public interface ISegurosAutoService
    {
        [Get("/seguros/auto/contratacion/catalogo/datos-maestros-automovil")]
        [Headers(Constants.EXTERNOS)]
        Task<GetDatosMaestrosAutomovilResponse> GetDatosMaestrosAutomovil();

        [Get("/seguros/auto/contratacion/catalogo/marcas")]
        [Headers(Constants.EXTERNOS)]
        Task<GetMarcasResponse> GetMarcasAutomoviles();

        /// <summary>
        /// The marca argument fills the {marca} placeholder, so the brand text becomes a path
        /// segment that Refit escapes before sending.
        /// </summary>
        [Get("/seguros/auto/contratacion/catalogo/modelos/{marca}")]
        [Headers(Constants.EXTERNOS)]
        Task<GetModelosResponse> GetModelosAutomoviles(string marca);

        /// <summary>
        /// The plate is passed as a path segment, so the registry lookup needs no request object.
        /// </summary>
        [Get("/seguros/auto/contratacion/buscarArchivoDGT/{matricula}")]
        [Headers(Constants.EXTERNOS)]
        Task<GetDatosDgtAutomovilResponse> GetDatosDgtAutomovil(string matricula);

        /// <summary>
        /// Unlike models, versions are requested by POST with a request object rather than a route
        /// value.
        /// </summary>
        [Post("/seguros/auto/contratacion/catalogo/versiones")]
        [Headers(Constants.EXTERNOS)]
        Task<GetVersionesResponse> GetVersionesModelosAutomoviles(GetVersionesRequest request);

        [Get("/seguros/auto/contratacion/catalogo/paises")]
        [Headers(Constants.EXTERNOS)]
        Task<GetPaisesSeguroAutomovilResponse> GetPaises();

        [Post("/seguros/auto/contratacion/getModalidades")]
        [Headers(Constants.EXTERNOS)]
        Task<GetModalidadesResponse> GetModalidades(GetModalidadesRequest request);

        /// <summary>
        /// The operation Guid is formatted into the path; the same pattern is used by
        /// obtenerSimulacion, obtenerPrecontrato and firmarPrecontrato.
        /// </summary>
        [Post("/seguros/auto/contratacion/getJustificante/{idOperacion}")]
        [Headers(Constants.EXTERNOS)]
        Task<GetJustificanteSeguroAutomovilResponse> GetJustificante(Guid idOperacion);

        /// <summary>
        /// Takes no arguments, so nothing beyond the static headers identifies which simulations
        /// are listed.
        /// </summary>
        [Post("/seguros/auto/contratacion/getSimulaciones")]
        [Headers(Constants.EXTERNOS)]
        Task<GetSimulacionesSeguroAutomovilResponse> GetSimulaciones();

        [Post("/seguros/auto/contratacion/simularOperacion")]
        [Headers(Constants.EXTERNOS)]
        Task<SimularOperacionSeguroAutomovilResponse> SimularOperacionSeguroAutomovil(SimularOperacionSeguroAutomovilRequest request);

        [Post("/seguros/auto/contratacion/obtenerSimulacion/{idOperacion}")]
        [Headers(Constants.EXTERNOS)]
        Task<GetSimulacionSeguroAutomovilResponse> GetSimulacion(Guid idOperacion);

        [Post("/seguros/auto/contratacion/iniciarOperacion")]
        [Headers(Constants.EXTERNOS)]
        Task<IniciarOperacionSeguroAutomovilResponse> IniciarOperacion(IniciarOperacionSeguroAutomovilRequest request);

        [Post("/seguros/auto/contratacion/guardarProyecto")]
        [Headers(Constants.EXTERNOS)]
        Task<GuardarProyectoAutomovilResponse> GuardarProyecto(GuardarProyectoAutomovilRequest request);

        /// <summary>
        /// The global:: prefix is needed because inside TorteZa.Core.Services.Jaltatix a bare
        /// Jaltatix resolves to the enclosing namespace, not to the external contract namespace,
        /// which is also not imported by a using here.
        /// </summary>
        [Post("/seguros/auto/contratacion/finalizarOperacion")]
        [Headers(Constants.EXTERNOS)]
        Task<FinalizarOperacionSeguroAutomovilResponse> FinalizarOperacion(global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        [Post("/seguros/auto/contratacion/obtenerPrecontrato/{idOperacion}")]
        [Headers(Constants.EXTERNOS)]
        Task<ObtenerPrecontratoSeguroAutomovilResponse> ObtenerPrecontratoSeguroAutomovil(Guid idOperacion);

        [Get("/seguros/auto/contratacion/catalogo-carnet")]
        [Headers(Constants.EXTERNOS)]
        Task<GetTiposCarnetResponse> GetTiposCarnet();

        /// <summary>
        /// Sends only the operation Guid in the path; the reply says nothing beyond the response
        /// type about the signed document.
        /// </summary>
        [Post("/seguros/auto/contratacion/firmarPrecontrato/{idOperacion}")]
        [Headers(Constants.EXTERNOS)]
        Task<FirmarPrecontratoSeguroAutomovilResponse> FirmarPrecontrato(Guid idOperacion);

        [Get("/seguros/auto/contratacion/catalogo/aseguradoras")]
        [Headers(Constants.EXTERNOS)]
        Task<GetAseguradorasResponse> GetAseguradorasAutomoviles();
    }
}
