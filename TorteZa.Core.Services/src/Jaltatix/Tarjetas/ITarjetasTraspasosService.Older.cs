/*
 * Declares a Refit client for moving funds between accounts, credit cards and prepaid cards, with
 * one region per source and destination pair. Each pair has an inicio POST and a finalizacion
 * POST, and only the cuenta-to-credito and credito-to-cuenta pairs also have a simulacion step.
 * Every finalizacion takes the same FinalizarOperacionRequest type, while inicio and simulacion
 * use pair-specific request types. Two GET calls, shared by all pairs, fetch a justificante or the
 * operation detail by Guid. The interface imposes no call order, so sequencing is left to callers.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToCuenta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToTarjetaCredito;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Transferencia;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    /// <summary>
    /// Each method maps to exactly one route and verb through its attribute. Renaming a method
    /// leaves the HTTP request unchanged, but editing an attribute path changes what is sent.
    /// </summary>
    public interface ITarjetasTraspasosService
    {
        #region Traspasos de Cuenta A Tarjeta de Credito
        [Post("/api/v1/tarjetas/traspasos/cuenta-to-credito/simulacion")]
        Task<SimularOperacionCuentaToTarjetaCreditoResponse> SimulacionOperacionCuentaToTarjetaCredito([Body] SimularOperacionCuentaToTarjetaCreditoRequest request);

        /// <summary>
        /// Inicio and finalizacion for this pair target /api/v2 while its simulacion stays on
        /// /api/v1. A version prefix therefore applies only to the route it is written on.
        /// </summary>
        [Post("/api/v2/tarjetas/traspasos/cuenta-to-credito/inicio")]
        Task<IniciarOperacionCuentaToTarjetaCreditoResponse> IniciarOperacionCuentaToTarjetaCredito([Body] IniciarOperacionCuentaToTarjetaCreditoRequest request);


        [Post("/api/v2/tarjetas/traspasos/cuenta-to-credito/finalizacion")]
        Task<FinalizarOperacionCuentaToTarjetaCreditoResponse> FinalizarTraspasoCuentaToTarjetaCredito([Body] FinalizarOperacionRequest request);
        #endregion

        #region Traspasos de Cuenta A Tarjeta Prepago
        /// <summary>
        /// This pair has no simulacion method, so inicio is the first call available for it.
        /// </summary>
        [Post("/api/v1/tarjetas/traspasos/cuenta-to-prepago/inicio")]
        Task<IniciarOperacionCuentaToTarjetaPrepagoResponse> IniciarOperacionCuentaToTarjetaPrepago([Body] IniciarOperacionCuentaToTarjetaPrepagoRequest request);


        [Post("/api/v1/tarjetas/traspasos/cuenta-to-prepago/finalizacion")]
        Task<FinalizarOperacionCuentaToTarjetaPrepagoResponse> FinalizarTraspasoCuentaToTarjetaPrepago([Body] FinalizarOperacionRequest request);
        #endregion

        #region Traspasos de Tarjeta de Credito A Cuenta
        [Post("/api/v1/tarjetas/traspasos/credito-to-cuenta/simulacion")]
        Task<SimularOperacionTarjetaCreditoToCuentaResponse> SimularTraspasoTarjetaCreditoToCuenta([Body] SimularOperacionTarjetaCreditoToCuentaRequest request);

        [Post("/api/v1/tarjetas/traspasos/credito-to-cuenta/inicio")]
        Task<IniciarOperacionTarjetaCreditoToCuentaResponse> IniciarTraspasoTarjetaCreditoToCuenta([Body] IniciarOperacionTarjetaCreditoToCuentaRequest request);

        [Post("/api/v1/tarjetas/traspasos/credito-to-cuenta/finalizacion")]
        Task<FinalizarOperacionTarjetaCreditoToCuentaResponse> FinalizarTraspasoTarjetaCreditoToCuenta([Body] FinalizarOperacionRequest request);
        #endregion

        #region Traspasos de Tarjeta de Credito A Tarjeta Prepago
        [Post("/api/v1/tarjetas/traspasos/credito-to-prepago/inicio")]
        Task<IniciarOperacionTarjetaCreditoToTarjetaPrepagoResponse> IniciarTraspasoTarjetaCreditoToTarjetaPrepago([Body] IniciarOperacionTarjetaCreditoToTarjetaPrepagoRequest request);

        [Post("/api/v1/tarjetas/traspasos/credito-to-prepago/finalizacion")]
        Task<FinalizarOperacionTarjetaCreditoToTarjetaPrepagoResponse> FinalizarTraspasoTarjetaCreditoToTarjetaPrepago([Body] FinalizarOperacionRequest request);
        #endregion

        #region Traspasos de Tarjeta Prepago A Cuenta
        [Post("/api/v1/tarjetas/traspasos/prepago-to-cuenta/inicio")]
        Task<IniciarOperacionTraspasoTarjetaPrepagoToCuentaResponse> IniciarTraspasoTarjetaPrepagoToCuenta([Body] IniciarOperacionTraspasoTarjetaPrepagoToCuentaRequest request);

        [Post("/api/v1/tarjetas/traspasos/prepago-to-cuenta/finalizacion")]
        Task<FinalizarOperacionTraspasoTarjetaPrepagoToCuentaResponse> FinalizarTraspasoTarjetaPrepagoToCuenta([Body] FinalizarOperacionRequest request);
        #endregion

        #region Traspasos de Tarjeta Prepago A Tarjeta de Credito
        /// <summary>
        /// Method names in this region leave out the Traspaso word used by most other regions, so a
        /// search by that naming pattern misses them.
        /// </summary>
        [Post("/api/v1/tarjetas/traspasos/prepago-to-credito/inicio")]
        Task<IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> IniciarTarjetaPrepagoToTarjetaCredito([Body] IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoRequest request);

        [Post("/api/v1/tarjetas/traspasos/prepago-to-credito/finalizacion")]
        Task<FinalizarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> FinalizarTarjetaPrepagoToTarjetaCredito([Body] FinalizarOperacionRequest request);
        #endregion

        /// <summary>
        /// This sits outside the regions because one justificante route serves every pair. The Guid
        /// is substituted into the {idOperacion} path segment.
        /// </summary>
        [Get("/api/v1/tarjetas/traspasos/{idOperacion}/justificante")]
        Task<GetJustificanteOperacionTraspasoTarjetaResponse> GetJustificanteOperacionTraspasoTarjeta(Guid idOperacion);

        #region Consulta
        /// <summary>
        /// Shares the /api/v1/tarjetas/traspasos/{idOperacion} prefix with the justificante route.
        /// The two differ only by the trailing /justificante segment.
        /// </summary>
        [Get("/api/v1/tarjetas/traspasos/{idOperacion}")]
        Task<ObtenerDetalleOperacionTraspasosTarjetasResponse> ObtenerDetalleOperacionTraspasosTarjetas(Guid idOperacion);
        #endregion
    }
}
