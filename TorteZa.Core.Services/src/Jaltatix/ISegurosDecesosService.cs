using System;
using System.Threading.Tasks;
using Refit;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Interfaz de acceso a los servicios de Seguros de Decesos
    /// </summary>
    public interface ISegurosDecesosService
    {
        /// <summary>
        /// Servicio previo de inicio de seguro decesos para obtener información adicional
        /// </summary>
        /// <importante> Siguiendo las directrices de desarrollo, este servicio no tiene nombre en Contratacion, por eso lo incluyo manual en esta interfaz
        /// </importante>
        
        [Get("/api/seguros/decesos/contratacion/coberturas")]
        Task<GetCoberturasSeguroDecesosResponse> ObtenerCoberturasSeguroDecesos();

        /// <summary>
        /// Servicio que permite obtener la modalidad de cahché en la que se pueda ofertar seguro de decesos
        /// </summary>
        [Post("/api/seguros/decesos/contratacion/modalidad")]
        Task<GetModalidadSeguroDecesosResponse> ObtenerModalidadSeguroDecesos([Body] GetModalidadSeguroDecesosRequest request);

        /// <summary>
        /// Guarda los datos del proyecto para poder sacar la información más adelante
        /// </summary>
        [Post("/api/seguros/decesos/contratacion/guardar-proyecto")]
        Task<GuardarProyectoSeguroDecesosResponse> GuardarProyectoSeguroDecesos([Body] GuardarProyectoSeguroDecesosRequest request);

        /// <summary>
        /// Devuelve los precios de un seguro de Decesos
        /// </summary>
        [Get("/api/seguros/decesos/contratacion/{idOperacion}/precontrato")]
        Task<GetPrecontratoSeguroDecesosResponse> ObtenerPrecontratoSeguroDecesos([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Recibe la petición de inicio del proceso de contratación de seguro de decesos
        /// </summary>
        [Post("/api/seguros/decesos/contratacion/iniciar")]
        Task<IniciarOperacionResponse> IniciarSeguroDecesos([Body] IniciarSeguroDecesosRequest request);

        /// <summary>
        /// Recibe la petición para finalizar el proceso de contratación de un seguro de decesos
        /// </summary>
        [Post("/api/seguros/decesos/contratacion/finalizar")]
        Task<FinalizarSeguroDecesosResponse> FinalizarSeguroDecesos([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Operación que genera un documento de precontractual firmado para poder firmar
        /// </summary>
        [Post("/api/seguros/decesos/contratacion/precontractual/firmar")]
        Task<FirmarPrecontratoSeguroDecesosResponse> FirmarPrecontratoSeguroDecesos([Body] FirmarPrecontratoSeguroDecesosRequest request);

        /// <summary>
        /// Operación que permite obtener la simulación a través del guardado proyecto
        /// </summary>
        [Post("/api/seguros/decesos/contratacion/simulacion")]
        Task<SimularOperacionSeguroDecesosResponse> SimularOperacionSeguroDecesos([Body] SimularOperacionSeguroDecesosRequest request);

        /// <summary>
        /// Operación que permite obtener el justificante del contrato de seguro
        /// </summary>
        [Get("/api/seguros/decesos/contratacion/{idOperacion}/justificante")]
        Task<GetJustificanteSeguroDecesosResponse> ObtenerJustificanteSeguroDecesos([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Operación que permite obtener las simulaciones de los seguros de decesos guardados previamente
        /// </summary>
        [Get("/api/seguros/decesos/contratacion/simulaciones")]
        Task<GetSimulacionesSeguroDecesosResponse> ObtenerSimulacionesSeguroDecesos();
        
        /// <summary>
        /// Operación que permite obtener un resumen del seguro de decesos y realizar simulaciones parciales
        /// </summary>
        [Get("/api/seguros/decesos/contratacion/{idOperacion}/simulacion")]
        Task<GetSimulacionSeguroDecesosResponse> ObtenerSimulacion([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Reference data for funeral insurance, fetched with no parameters, like the coverage call
        /// above. The path keeps the capital M of "datosMaestros", as the auto and dental routes
        /// do; the home route uses "datosmaestros" in lower case. Copy the spelling exactly as
        /// written when adding or moving a route, since the shown code does not show how the
        /// backend treats case. This member uses the "Get" prefix, while the rest of this interface
        /// uses "Obtener". Callers must find it under that name. As with every Refit method here, a
        /// non-success HTTP status surfaces as an ApiException from the awaited task rather than as
        /// a null response. Callers should handle that exception instead of checking the result for
        /// null. The relative path is resolved against the base address of the HttpClient that
        /// Refit was built with. That client therefore decides which backend and which headers,
        /// such as any authorization from the SCA flow, go with this request.
        /// </summary>
        [Get("/api/seguros/decesos/contratacion/datosMaestros")]
        Task<GetDatosMaestrosSeguroDecesosResponse> GetDatosMaestros();
    }
}
