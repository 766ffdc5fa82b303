using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.TrajetasContratacion;

/// <summary>
/// Gestión de tarjetas. Contratación.
/// </summary>
public interface ITarjetaContratacionManager
{
    /// <summary>
    /// Obtiene los datos maestros de las tarjetas para el alta.
    /// </summary>
    Task<GetDatosMaestrosTarjetaResponse> GetDatosMaestrosTarjetas();

    /// <summary>
    /// Obtiene el texto introductorio para la contratación y los parámetros configurados para la misma.
    /// </summary>
    Task<GetDatosBasicosTarjetaResponse> GetDatosBasicosProducto(string producto);

    /// <summary>
    /// Inicia una Operación de Simulación de Alta de Tarjeta.
    /// </summary>
    Task<SimularContratacionTarjetaResponse> SimularContratacionTarjeta(SimularContratacionTarjetaRequest request);

    /// <summary>
    /// Obtiene el documento precontrato previo a la contratación de tarjeta.
    /// </summary>
    Task<ObtenerPrecontratoContratacionTarjetaResponse> ObtenerPrecontratoContratacionTarjeta(Guid idOperacion);
    
    /// <summary>
    /// Obtiene el anexo (CPD) previo a la contratación de tarjeta.
    /// </summary>
    Task<ObtenerAnexoDatosContratacionTarjetaResponse> ObtenerAnexoDatosContratacionTarjeta(Guid idOperacion);
    
    /// <summary>
    /// Obtiene el documento Ine previo a la contratación de tarjeta.
    /// </summary>
    Task<ObtenerDocumentoIneContratacionTarjetaResponse> ObtenerDocumentoIneContratacionTarjeta(Guid idOperacion);

    /// <summary>
    /// Inicia la firma del precontrato previo a la contratación de la tarjeta.
    /// </summary>
    Task<FirmarPrecontratoContratacionTarjetaResponse> FirmarPrecontratoContratacionTarjeta(Guid idOperacion);

    /// <summary>
    /// Inicia la contratación de la tarjeta.
    /// </summary>
    Task<IniciarContratacionTarjetaResponse> IniciarContratacionTarjeta(IniciarContratacionTarjetaRequest request);

    /// <summary>
    /// Finaliza la firma de la contratación de la tarjeta.
    /// </summary>
    Task<FinalizarContratacionTarjetaResponse> FinalizarContratacionTarjeta(FinalizarOperacionRequest request);

    /// <summary>
    /// Obtenemos el contrato firmado de la alta Tarjeta.
    /// </summary>
    Task<ObtenerContratoContratacionTarjetaResponse> ObtenerContratoContratacionTarjeta(Guid idOperacion);

    /// <summary>
    /// Obtenemos el justificante de la alta Tarjeta.
    /// </summary>
    Task<ObtenerJustificanteContratacionTarjetaResponse> ObtenerJustificanteContratacionTarjeta(Guid idOperacion);

    /// <summary>
    /// Reporte de errores
    /// </summary>
    Task<string> GetOpinatorUrl();

    #region alta Modelo
    /// <summary>
    /// Obtiene las características de la tarjeta
    /// </summary>
    Task<GetCaracteristicasTarjetaResponse> GetCaracteristicasTarjeta([AliasAs("nTarjeta")] string nTarjeta);

    /// <summary>
    /// Inicia una Operación de Cambio de Tarjeta (Alta Modelo)
    /// </summary>
    Task<SimularAltaModeloTarjetaResponse> SimularAltaModeloTarjeta([Body] SimularAltaModeloTarjetaRequest request);

    /// <summary>
    /// Inicia la Operación de Alta Modelo de Tarjeta.
    /// </summary>
    Task<IniciarAltaModeloTarjetaResponse> IniciarAltaModeloTarjeta([Body] IniciarAltaModeloTarjetaRequest request);

    /// <summary>
    /// Finaliza la Operación de Alta Modelo de Tarjeta.
    /// </summary>
    Task<FinalizarAltaModeloTarjetaResponse> FinalizarAltaModeloTarjeta([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// Obtenemos el justificante de alta de tarjeta
    /// </summary>
    Task<ObtenerJustificanteAltaModeloTarjetaResponse> ObtenerJustificanteAltaModeloTarjeta([AliasAs("idOperacion")] Guid idOperacion);

    /// <summary>
    /// Obtiene el documento precontrato previo al alta de una tarjeta (Alta modelo)
    /// </summary>
    Task<ObtenerPrecontratoAltaModeloTarjetaResponse> ObtenerPrecontratoAltaModeloTarjeta([AliasAs("idOperacion")] Guid idOperacion);

    /// <summary>
    /// Inicia la firma del precontrato previo a la contratación de la tarjeta.
    /// </summary>
    Task<FirmarPrecontratoAltaModeloTarjetaResponse> FirmarPrecontratoAltaModeloTarjeta([AliasAs("idOperacion")] Guid idOperacion, [Body] FirmarPrecontratoAltaModeloTarjetaRequest request);

    /// <summary>
    /// Obtiene el documento ine previo al alta de una tarjeta (Alta modelo)
    /// </summary>
    Task<ObtenerDocumentoIneAltaModeloTarjetaResponse> ObtenerDocumentoIneAltaModeloTarjeta([AliasAs("idOperacion")] Guid idOperacion);


    /// <summary>
    /// Starts an alta modelo operation for a duplicate of an existing card; unlike the other alta
    /// modelo steps, the shown contract lists no simulation or precontract signing before it.
    /// </summary>
    Task<IniciarAltaModeloDuplicadoTarjetaResponse> IniciarAltaModeloDuplicadoTarjeta([Body] IniciarAltaModeloDuplicadoTarjetaRequest request);

    /// <summary>
    /// Closes the duplicate flow started by IniciarAltaModeloDuplicadoTarjeta, taking the same
    /// FinalizarOperacionRequest shape that the other signed finalizations use.
    /// </summary>
    Task<FinalizarAltaModeloDuplicadoTarjetaResponse> FinalizarAltaModeloDuplicadoTarjeta([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// Obtiene la hoja de tarifas asociadao a una alta de modelo previo a la contratación de tarjeta.
    /// </summary>
    Task<ObtenerAnexoDatosAltaModeloTarjetaResponse> ObtenerAnexoDatosAltaModeloTarjeta(Guid idOperacion);
    #endregion
}
