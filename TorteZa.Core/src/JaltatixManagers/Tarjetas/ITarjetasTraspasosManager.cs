using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToCuenta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToTarjetaCredito;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Tarjetas;

/// <summary>
/// Gestión de tarjetas. Traspasos de fondos.
/// </summary>
public interface ITarjetasTraspasosManager
{
    /// <summary>
    /// Simula una Operación de Traspaso de fondos de Cuenta a Tarjeta de crédito.
    /// </summary>
    Task<SimularOperacionCuentaToTarjetaCreditoResponse> SimulacionOperacionCuentaToTarjetaCredito(SimularOperacionCuentaToTarjetaCreditoRequest request);

    /// <summary>
    /// Inicia una Operación de Traspaso de fondos de Cuenta a Tarjeta de crédito.
    /// </summary>
    Task<IniciarOperacionCuentaToTarjetaCreditoResponse> IniciarOperacionCuentaToTarjetaCredito(IniciarOperacionCuentaToTarjetaCreditoRequest request);

    /// <summary>
    /// Finalizar una Operación de Traspaso de fondos de Cuenta a Tarjeta de crédito después de firmado el mensaje a firmar con código OTP.
    /// </summary>
    Task<FinalizarOperacionCuentaToTarjetaCreditoResponse> FinalizarTraspasoCuentaToTarjetaCredito(FinalizarOperacionRequest request);

    /// <summary>
    /// Inicia una operación de traspaso de fondos de Cuenta a Tarjeta prepago.
    /// </summary>
    Task<IniciarOperacionCuentaToTarjetaPrepagoResponse> IniciarOperacionCuentaToTarjetaPrepago(IniciarOperacionCuentaToTarjetaPrepagoRequest request);

    /// <summary>
    /// Finalizar la operación de traspaso de fondos de Cuenta a Tarjeta prepago.
    /// </summary>
    Task<FinalizarOperacionCuentaToTarjetaPrepagoResponse> FinalizarTraspasoCuentaToTarjetaPrepago(FinalizarOperacionRequest request);

    /// <summary>
    /// Simula una Operación de Traspaso de Tarjeta de crédito a Cuenta.
    /// </summary>
    Task<SimularOperacionTarjetaCreditoToCuentaResponse> SimularTraspasoTarjetaCreditoToCuenta(SimularOperacionTarjetaCreditoToCuentaRequest request);

    /// <summary>
    /// Inicia una Operación de Traspaso de Tarjeta de crédito a Cuenta.
    /// </summary>
    Task<IniciarOperacionTarjetaCreditoToCuentaResponse> IniciarTraspasoTarjetaCreditoToCuenta(IniciarOperacionTarjetaCreditoToCuentaRequest request);

    /// <summary>
    /// Finalizar una operación de Traspaso de Tarjeta de crédito a Cuenta.
    /// </summary>
    Task<FinalizarOperacionTarjetaCreditoToCuentaResponse> FinalizarTraspasoTarjetaCreditoToCuenta(FinalizarOperacionRequest request);

    /// <summary>
    /// Inicia una operación de traspaso de fondos de Tarjeta de crédito a Tarjeta prepago.
    /// </summary>
    Task<IniciarOperacionTarjetaCreditoToTarjetaPrepagoResponse> IniciarTraspasoTarjetaCreditoToTarjetaPrepago(IniciarOperacionTarjetaCreditoToTarjetaPrepagoRequest request);

    /// <summary>
    /// Finalizar la operación de traspaso de fondos de Tarjeta de crédito a Tarjeta prepago.
    /// </summary>
    Task<FinalizarOperacionTarjetaCreditoToTarjetaPrepagoResponse> FinalizarTraspasoTarjetaCreditoToTarjetaPrepago(FinalizarOperacionRequest request);

    /// <summary>
    /// Inicia una operación de traspaso de fondos de Tarjeta prepago a Cuenta.
    /// </summary>
    Task<IniciarOperacionTraspasoTarjetaPrepagoToCuentaResponse> IniciarTraspasoTarjetaPrepagoToCuenta(IniciarOperacionTraspasoTarjetaPrepagoToCuentaRequest request);

    /// <summary>
    /// Finalizar la operación de traspaso de fondos de Tarjeta prepago a Cuenta..
    /// </summary>
    Task<FinalizarOperacionTraspasoTarjetaPrepagoToCuentaResponse> FinalizarTraspasoTarjetaPrepagoToCuenta(FinalizarOperacionRequest request);

    /// <summary>
    /// Inicia una operación de traspaso tarjeta prepago a tarjeta de crédito.
    /// </summary>
    Task<IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> IniciarTarjetaPrepagoToTarjetaCredito(IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoRequest request);

    /// <summary>
    /// Finalizar una operación de traspaso tarjeta prepago a tarjeta de crédito.
    /// </summary>
    Task<FinalizarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> FinalizarTarjetaPrepagoToTarjetaCredito(FinalizarOperacionRequest request);

    /// <summary>
    /// Obtener el justificante operación de traspaso de tarjeta
    /// </summary>
    Task<GetJustificanteOperacionTraspasoTarjetaResponse> GetJustificanteOperacionTraspasoTarjeta(Guid idOperacion);

    /// <summary>
    /// Obtiene el detalle de la operación de traspasos de tarjetas.
    /// </summary>
    Task<ObtenerDetalleOperacionTraspasosTarjetasResponse> ObtenerDetalleOperacionTraspasosTarjetas(Guid idOperacion);

}
