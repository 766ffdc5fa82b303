using System;
using System.Threading.Tasks;
using Refit;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Interfaz de acceso a los servicios de Seguros de Auto
    /// </summary>
    public interface ISegurosAutoService
    {
        /// <summary>
        /// Obtiene los datos maestros de auto
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/datosMaestros")]
        Task<GetDatosMaestrosAutomovilResponse> GetDatosMaestrosAutomovil();

        /// <summary>
        /// Permite obtener la lista de marcas
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/marcas")]
        Task<GetMarcasResponse> GetMarcasAutomoviles();

        /// <summary>
        /// Permite obtener los modelos por marca
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/{marca}/modelos")]
        Task<GetModelosResponse> GetModelosAutomoviles([AliasAs("marca")] string marca);

        /// <summary>
        /// Permite obtener la información de la DGT de una matrícula
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/datosDgt/{matricula}")]
        Task<GetDatosDgtAutomovilResponse> GetDatosDgtAutomovil([AliasAs("matricula")] string matricula);

        /// <summary>
        /// Permite obtener las versiones por modelo
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/versiones")]
        Task<GetVersionesResponse> GetVersionesModelosAutomoviles([Query] GetVersionesRequest request);

        /// <summary>
        /// Permite obtener la lista de países de auto
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/paises")]
        Task<GetPaisesSeguroAutomovilResponse> GetPaises();

        /// <summary>
        /// Realiza una consulta de las modalidades de auto
        /// </summary>
        [Post("/api/seguros/automovil/contratacion/modalidades")]
        Task<GetModalidadesResponse> GetModalidades([Body] GetModalidadesRequest request);

        /// <summary>
        /// Obtiene cabecera del justificante firmado del contrato
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/{idOperacion}/justificante")]
        Task<GetJustificanteSeguroAutomovilResponse> GetJustificante([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Obtiene simulaciones finalizadas de seguros de auto
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/simulaciones")]
        Task<GetSimulacionesSeguroAutomovilResponse> GetSimulaciones();

        /// <summary>
        /// Devuelve los importes de la contratación de un seguro de automóvil.
        /// </summary>
        [Post("/api/seguros/automovil/contratacion/simulacion")]
        Task<SimularOperacionSeguroAutomovilResponse> SimularOperacionSeguroAutomovil([Body] SimularOperacionSeguroAutomovilRequest request);

        /// <summary>
        /// Permite obtener la simulación de un seguro de automóvil.
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/{idOperacion}/simulacion")]
        Task<GetSimulacionSeguroAutomovilResponse> GetSimulacion([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Inicía la operación de Seguro de Auto
        /// </summary>
        [Post("/api/seguros/automovil/contratacion/iniciar")]
        Task<IniciarOperacionSeguroAutomovilResponse> IniciarOperacion([Body] IniciarOperacionSeguroAutomovilRequest request);

        /// <summary>
        /// Guardar provecto del Seguro Auto.
        /// </summary>
        [Post("/api/seguros/automovil/contratacion/guardar-proyecto")]
        Task<GuardarProyectoAutomovilResponse> GuardarProyecto([Body] GuardarProyectoAutomovilRequest request);

        /// <summary>
        /// Finaliza la operación de Seguros Auto.
        /// </summary>
        [Post("/api/seguros/automovil/contratacion/finalizar")]
        Task<FinalizarOperacionSeguroAutomovilResponse> FinalizarOperacion([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Obtiene un precontrato firmado de un seguro de automóvil
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/{idOperacion}/precontrato")]
        Task<ObtenerPrecontratoSeguroAutomovilResponse> ObtenerPrecontratoSeguroAutomovil([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Permite obtener los tipos de carnet de conducir de auto
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/tipos-carnet")]
        Task<GetTiposCarnetResponse> GetTiposCarnet();

        /// <summary>
        /// Realiza la firma del precontrato.
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/{idOperacion}/precontractual/firmar")]
        Task<FirmarPrecontratoSeguroAutomovilResponse> FirmarPrecontrato([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Permite obtener la compañía del seguro de auto de una simulación.
        /// </summary>
        [Get("/api/seguros/automovil/contratacion/aseguradoras")]
        Task<GetAseguradorasResponse> GetAseguradorasAutomoviles();
    }
}
