using System;
using System.Threading.Tasks;
using Refit;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Servicio que permite el acceso a los servicios de Seguros de hogar
    /// </summary>
    public interface ISegurosHogarService
    {

        #region GETs

        /// <summary>
        /// Servicio que obtiene los datos de coberturas del seguro de hogar.
        /// Con éste servicio no se pasa parámetros, es más como información obtenida previa para una llamada de simulación, guardado el proyecto y finalizar la operación
        /// </summary>
        [Get("/api/seguros/hogar/contratacion/coberturas")]
        Task<GetCoberturasSeguroHogarResponse> ObtenerCoberturasSeguroHogar();

        /// <summary>
        /// Servicio que obtiene las coberturas fijas del seguro de hogar.
        /// </summary>
        [Get("/api/seguros/hogar/contratacion/coberturas-fijas")]
        Task<GetCoberturasFijasHogarResponse> ObtenerCoberturasFijasSeguroHogar([Query] GetCoberturasFijasHogarRequest request);

        /// <summary>
        /// Obtiene las coberturas opcionales del seguro de hogar
        /// Indicando el código de producto y los idCoberturaFija obtenemos los datos de las coberturas opcionales
        /// </summary>
        [Get("/api/seguros/hogar/contratacion/coberturas-opcionales")]
        Task<GetCoberturasOpcionalesHogarResponse> ObtenerCoberturasOpcionalesSeguroHogar([Query] GetCoberturasOpcionalesHogarRequest request);
        
        /// <summary>
        /// Servicio que obtiene los datos maestros del seguro de hogar
        /// Éste servicio es para hacer una masterización de los datos en los campos de entrada y que el usuario pueda escoger el que desée y el servidor con la selección envía la información del campo en concreto
        /// </summary>
        /// <importante> Este servicio no tiene request y contiene información masterizada que puede retornarse en la respeusta de cada seguro</importante>
        [Get("/api/seguros/hogar/contratacion/datosmaestros")]
        Task<GetDatosMaestrosHogarResponse> ObtenerDatosMaestrosSeguroHogar();

        /// <summary>
        /// Servicio que obtiene el importe y la duración de los diferente capitales propuestos del seguro de hogar.
        /// </summary>
        [Post("/api/seguros/hogar/contratacion/capitales-propuestos")]
        Task<CapitalesPropuestosHogarResponse> ObtenerCapitalesPropuestosSeguroHogar([Body] CapitalesPropuestosHogarRequest request);

        /// <summary>
        /// Indica la provincia del código postal en el seguro de hogar
        /// </summary>
        [Get("/api/seguros/hogar/contratacion/{codigoPostal}/provincia")]
        Task<GetProvinciaHogarResponse> ObtenerProvinciaSeguroHogar([AliasAs("codigoPostal")] string codigoPostal);

        /// <summary>
        /// Obtiene a través del código postal, el tipo de vía y nombre de vía la provincia, el municipio y las localidades del seguro de hogar
        /// </summary>
        [Post("/api/seguros/hogar/contratacion/modalidad")]
        Task<GetModalidadSeguroHogarResponse> ObtenerModalidadSeguroHogar([Body] GetModalidadSeguroHogarRequest request);

        /// <summary>
        /// Obtiene el justificante PDF del contrato del seguro de hogar
        /// </summary>
        [Get("/api/seguros/hogar/contratacion/{idOperacion}/justificante")]
        Task<GetJustificanteSeguroHogarResponse> ObtenerJustificanteSeguroHogar([AliasAs("idOperacion")] Guid idOperacion);
        
        /// <summary>
        /// Obtiene el precontrato de un seguro de hogar
        /// </summary>
        [Get("/api/seguros/hogar/contratacion/{idOperacion}/precontrato")]
        Task<GetPrecontratoSeguroHogarResponse> ObtenerPrecontratoSeguroHogar([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Obtiene la simulación del seguro de hogar
        /// Con este se tiene en cuenta la simulación previa con datos de entrada de cobertura fijas y opcionales y los datos de la vivieda, dirección, características y antiguedad del compresor
        /// </summary>
        [Get("/api/seguros/hogar/contratacion/{idOperacion}/simulacion")]
        Task<GetSimulacionSeguroHogarResponse> ObtenerSimulacionSeguroHogar([AliasAs("idOperacion")] Guid idOperacion);
        
        /// <summary>
        /// Obtiene las simulaciones previas para seguros de hogar
        /// </summary>
        [Get("/api/seguros/hogar/contratacion/simulaciones")]
        Task<GetSimulacionesSeguroHogarResponse> ObtenerSimulacionesSeguroHogar();
        
        #endregion

        #region POSTs
        
        /// <summary>
        /// Obtiene la simulación de un seguro de hogar
        /// </summary>
        [Post("/api/seguros/hogar/contratacion/simular")]
        Task<SimularSeguroHogarResponse> SimularSeguroHogar([Body] SimularSeguroHogarRequest request);

        /// <summary>
        /// Indica el inicio del seguro de hogar
        /// </summary>
        [Post("/api/seguros/hogar/contratacion/iniciar")]
        Task<IniciarSeguroHogarResponse> IniciarSeguroHogar([Body] IniciarSeguroHogarRequest request);

        /// <summary>
        /// Indica el fin del proceso del guardado del proyecto del seguro de hogar
        /// </summary>
        [Post("/api/seguros/hogar/contratacion/finalizar")]
        Task<FinalizarSeguroHogarResponse> FinalizarSeguroHogar([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Llama al servicio para guardar un proyecto del seguro de hogar para hacer más tarde un contrato
        /// </summary>
        [Post("/api/seguros/hogar/contratacion/guardar-proyecto")]
        Task<GuardarProyectoSeguroHogarResponse> GuardarProyectoSeguroHogar([Body] GuardarProyectoSeguroHogarRequest request);
        
        /// <summary>
        /// Consultar el domicilio ampliado en caso de les tipografía rara
        /// </summary>
        [Post("/api/seguros/hogar/contratacion/consultadomicilio")]
        Task<ConsultaDomicilioInmuebleSegurosHogarResponse> ConsultarDomicilioInmuebleSeguroHogar([Body] ConsultaDomicilioInmuebleSegurosHogarRequest request);

        #endregion POST
    }
}
