using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.ViewModels;


namespace TorteZa.Core.JaltatixManagerresponse.Seguros
{
    /// <summary>
    /// Contract for simulating, contracting and querying home insurance. The contract runs in
    /// order: simulate, start, then finish with the operation id.
    /// </summary>
    public interface ISegurosHogarManager
    {
        /// <summary>
        /// Simula un seguro de hogar
        /// </summary>
        Task<SimularSeguroHogarResponse> SimularSeguroHogar(SimularSeguroHogarRequest request);

        /// <summary>
        /// Inicia la contratacion del seguro de hogar
        /// </summary>
        Task<IniciarSeguroHogarResponse> IniciarSeguroHogar(IniciarSeguroHogarRequest request);

        /// <summary>
        /// Finaliza la contratacion del seguro de hogar
        /// </summary>
        Task<FinalizarSeguroHogarResponse> FinalizarSeguroHogar(FinalizarOperacionRequest request);

        /// <summary>
        /// Obtiene la simulación de un seguro de hogar
        /// </summary>
        Task<GetSimulacionSeguroHogarResponse> ObtenerSimulacionSeguroHogar(Guid idOperacion);

        /// <summary>
        /// Obtiene las simulaciones de seguros de hogar
        /// </summary>
        Task<GetSimulacionesSeguroHogarResponse> ObtenerSimulacionesSeguroHogar();

        /// <summary>
        /// Obtiene la modalidad apta ante lo proporcionado
        /// </summary>
        Task<GetModalidadSeguroHogarResponse> ObtenerModalidadSeguroHogar(DatosSegurosHogarItemViewModel datosSegurosHogar);

        /// <summary>
        /// Obtiene la provincia a partir de un codigo postal
        /// </summary>
        Task<GetProvinciaHogarResponse> ObtenerProvinciaSeguroHogar(string codigoPostal);

        /// <summary>
        /// Obtiene los capitales propuestos a contratar de un seguro de hogar
        /// </summary>
        Task<CapitalesPropuestosHogarResponse> ObtenerCapitalesPropuestosSeguroHogar(CapitalesPropuestosHogarRequest request);

        /// <summary>
        /// Guarda el proyecto (simulacion) de un seguro de hogar
        /// </summary>
        Task<GuardarProyectoSeguroHogarResponse> GuardarProyectoSeguroHogar(DatosSegurosHogarItemViewModel datosSegurosHogar);

        /// <summary>
        /// Obtiene las coberturas de un seguro de hogar
        /// </summary>
        Task<GetCoberturasSeguroHogarResponse> ObtenerCoberturasSeguroHogar();

        /// <summary>
        /// Obtiene la lista de coberturas fijas de un seguro de hogar
        /// </summary>
        Task<GetCoberturasFijasHogarResponse> ObtenerCoberturasFijasSeguroHogar(SegurValuaCommonDto.UsoViviendaDto usoVivienda);

        /// <summary>
        /// Obtiene la lista de coberturas opcionales de un seguro de hogar
        /// </summary>
        Task<GetCoberturasOpcionalesHogarResponse> ObtenerCoberturasOpcionalesSeguroHogar(SegurValuaCommonDto.UsoViviendaDto usoVivienda);

        /// <summary>
        /// Obtiene los datos maestros de un seguro de hogar
        /// </summary>
        Task<GetDatosMaestrosHogarResponse> ObtenerDatosMaestrosSeguroHogar();
        
        /// <summary>
        /// Obtiene los datos de un domicilio inmueble a partir de un codigo postal
        /// </summary>
        Task<ConsultaDomicilioInmuebleSegurosHogarResponse> ConsultarDomicilioInmuebleSeguroHogar(ConsultaDomicilioInmuebleSegurosHogarRequest request);

        /// <summary>
        /// Obtiene el justificante de un seguro de hogar
        /// </summary>
        Task<GetJustificanteSeguroHogarResponse> ObtenerJustificanteSeguroHogar(Guid idOperacion);

        /// <summary>
        /// Obtiene el precontrato a seguro hogar
        /// </summary>
        Task<GetPrecontratoSeguroHogarResponse> ObtenerPrecontratoSeguroHogar(Guid idOperacion);
    }
}
