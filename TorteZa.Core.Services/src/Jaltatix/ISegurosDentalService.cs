using System;
using System.Threading.Tasks;
using Refit;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Refit contract for contracting dental insurance: reference data, coverages, modality,
    /// quotes, saved projects, pre-contract signing, start, finish and receipt. Every route sits
    /// under /api/seguros/dental/contratacion. The dental provider directory lives in
    /// ISegurosCuadroDentalService under CuadroDental, and the two should not be mixed when adding
    /// endpoints. Calls keyed by an operation take it as a Guid in the path. Refit writes that Guid
    /// with its default string form, so the backend receives the hyphenated text form. Pre-contract
    /// signing here is a POST with a request body. For car insurance the same step is a GET with
    /// the operation id in the path. Check each product's contract before reusing a caller across
    /// products. Finishing takes the shared FinalizarOperacionRequest, the same type that car, home
    /// and funeral insurance use. A change to that type therefore affects all four flows at once.
    /// </summary>
    public interface ISegurosDentalService
    {
        /// <summary>
        /// Servicio previo a la contratación de seguros de salud para recuperar información necesaria
        /// Retorna la masterización de campos para el uso de seguros de salud
        /// </summary>
        [Get("/api/seguros/dental/contratacion/datosMaestros")]
        Task<GetDatosMaestrosSeguroDentalResponse> ObtenerDatosMaestros();

        /// <summary>
        /// Servicio que obtiene las simulaciones de la contratación de seguros de salud
        /// </summary>
        [Get("/api/seguros/dental/contratacion/simulaciones")]
        Task<GetSimulacionesSeguroDentalResponse> ObtenerSimulacionesSeguroDental();

        /// <summary>
        /// Servicio que obtiene la simulación de un id operación de seguro de salud para obtener el resumen
        /// </summary>
        [Get("/api/seguros/dental/contratacion/{idOperacion}/simulacion")]
        Task<GetSimulacionSeguroDentalResponse> ObtenerSimulacion([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Servicio que obtiene la modalidad seleccionada del seguro a ofertar
        /// </summary>
        [Post("/api/seguros/dental/contratacion/modalidad")]
        Task<GetModalidadSeguroDentalResponse> ObtenerModalidadSeguroDental([Body] GetModalidadSeguroDentalRequest request);
        
        /// <summary>
        /// Servicio previo para obtener la información de coberturas del seguro dental
        /// </summary>
        /// <importante> Siguiendo las directrices de desarrollo, este servicio no tiene nombre en Contratacion, por eso lo incluyo manual en esta interfaz
        /// </importante>
        [Get("/api/seguros/dental/contratacion/coberturas")]
        Task<GetCoberturasSeguroDentalResponse> ObtenerCoberturasSeguroDental();

        /// <summary>
        /// Servicio que guarda el proyecto de los datos de seguros de salud para tenerlo guardado
        /// </summary>
        [Post("/api/seguros/dental/contratacion/guardar-proyecto")]
        Task<GuardarProyectoSeguroDentalResponse> GuardarProyectoSeguroDental([Body] GuardarProyectoSeguroDentalRequest request);

        /// <summary>
        /// Servicio que devuelve los precios de un seguro de salud
        /// </summary>
        [Post("/api/seguros/dental/contratacion/simulacion")]
        Task<SimularOperacionSeguroDentalResponse> SimularOperacionSeguroDental([Body] SimularOperacionSeguroDentalRequest request);

        /// <summary>
        /// Servicio que obtiene los datos de un precontrato del seguro de salud
        /// </summary>
        [Get("/api/seguros/dental/contratacion/{idOperacion}/precontrato")]
        Task<GetPrecontratoSeguroDentalResponse> ObtenerPrecontratoSeguroDental([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Servicio que se llama para hacer el guardado provisional en el contrato del contratante como firma previa
        /// </summary>
        [Post("/api/seguros/dental/contratacion/precontractual/firmar")]
        Task<FirmarPrecontratoSeguroDentalResponse> FirmarPrecontratoSeguroDental([Body] FirmarPrecontratoSeguroDentalRequest request);

        /// <summary>
        /// Servicio que se llama para iniciar la operación del contrato del contratante antes de hacer la firma
        /// </summary>
        [Post("/api/seguros/dental/contratacion/iniciar")]
        Task<IniciarOperacionSeguroDentalResponse> IniciarSeguroDental([Body] IniciarOperacionSeguroDentalRequest request);

        /// <summary>
        /// Servicio que se llama para finazlizarla operación
        /// </summary>
        [Post("/api/seguros/dental/contratacion/finalizar")]
        Task<FinalizarOperacionSeguroDentalResponse> FinalizarSeguroDental([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Servicio que obtiene el justificante del contrato del seguro de salud
        /// </summary>
        [Get("/api/seguros/dental/contratacion/{idOperacion}/justificante")]
        Task<GetJustificanteSeguroDentalResponse> ObtenerJustificanteSeguroDental([AliasAs("idOperacion")] Guid idOperacion);
    }
}
