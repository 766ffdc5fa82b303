/*
 * Declares the transfer operations of the mobile banking client: account, IBAN and BIC validation,
 * country and holder lookups, movement queries, simulations, four transfer kinds (SEPA, inmediata,
 * OMF, internacional) and cancellation. Each transfer kind, and cancellation, follows the same
 * shape: an Iniciar call returns an OperacionFirmaIniciar, a Finalizar call takes an
 * OperacionFirmaFinalizar, and a DejarPendiente call takes its own request type. Only Reset,
 * GetListadoPaises, GetListadoTitulares and the filter pair are synchronous; every other member
 * returns a Task.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
    public interface ITransferenciasManager
    {
        #region cuenta y IBAN

        /// <summary>
        /// Controlador de la gestion IBAN del título de una cuenta
        /// </summary>
        /// <param name="iban"></param>
        /// <returns></returns>
        Task<ValidarIbanResponse> ValidarIban(string iban);
        /// <summary>
        /// Account number, BIC and IBAN are each checked by a separate call that takes the raw
        /// string.
        /// </summary>
        Task<ValidarCuentaResponse> ValidarCuenta(string cuenta);
        Task<ValidarBicCuentaResponse> ValidarBic(string bic);
        Task<GetPaisesResponse> GetPaises();
        /// <summary>
        /// Synchronous helper that turns an IList&lt;Pais&gt; the caller already holds into a
        /// string-to-string dictionary, with defValue supplied by the caller; GetListadoTitulares
        /// below does the same for TitularDetalle lists.
        /// </summary>
        Dictionary<string, string> GetListadoPaises(IList<Pais> paises, string defValue);
        Task<GetTitularesCuentaResponse> GetTitularesCuenta(string cuenta);
        Dictionary<string, string> GetListadoTitulares(IList<TitularDetalle> titulares, string defValue);

        #endregion cuenta y IBAN

        #region Movimientos

        /// <summary>
        /// Movement detail and cancelled-movement detail take the operation id as a string, whereas
        /// the justificante calls in the SEPA and cancellation regions take a Guid, so callers
        /// holding one form must convert.
        /// </summary>
        Task<GetDetalleMovimientoTransferenciaResponse> GetDetalleMovimientoTransferencia(string idOperacion);

        Task<GetDetalleMovimientoTransferenciaAnuladaResponse> GetDetalleMovimientoTransferenciaAnulada(string idOperacion);

        Task<GetMovimientosResponse> GetMovimientos(GetMovimientosRequest request);

        /// <summary>
        /// Controlador de la gestion para la recuperación de las transferencias nacionales no anuladas
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<GetMovimientosResponse> GetMovimientosAnulables(GetMovimientosAnulablesRequest request);
        /// <summary>
        /// Takes movement DTOs rather than a request object and returns them grouped by date,
        /// asynchronously.
        /// </summary>
        Task<IList<MovimientoTransferenciaGroup>> GetMovimientosAgrupadosFecha(IEnumerable<OperacionMovimientoListadoDto> movimientos);

        #endregion Movimientos

        #region simulaciones

        /// <summary>
        /// V1 and V2 simulations sit side by side with separate request types but share
        /// SimulacionesResponse; the internacional pair below follows the same pattern with
        /// SimulacionInternacionalResponse.
        /// </summary>
        Task<SimulacionesResponse> GetSimulaciones(SimulacionesRequest request);
        Task<SimulacionesResponse> GetSimulacionesV2(SimulacionesV2Request request);

        Task<SimulacionInternacionalResponse> GetSimulacionInternacional(SimulacionInternacionalRequest request);
        Task<SimulacionInternacionalResponse> GetSimulacionInternacionalV2(SimulacionInternacionalV2Request request);


        #endregion simulaciones

        #region SEPA

        Task<ConsultaJustificanteTransferenciaResponse> ConsultaJustificanteTransferencia(Guid idTransferencia);
        Task<ConsultaJustificanteDestinatarioTransferenciaResponse> ConsultaJustificanteDestinatarioTransferencia(Guid idTransferencia);
        /// <summary>
        /// Generic over the transfer payload, so the SEPA, inmediata, OMF and internacional starts
        /// all take IniciarTransferenciaBaseRequest and differ only in the type argument.
        /// </summary>
        Task<OperacionFirmaIniciar> IniciarTransferenciaSepa(IniciarTransferenciaBaseRequest<OperacionTransferenciaSepa> request);

        Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaSepa(OperacionFirmaFinalizar operacionFirmaFinalizar);

        Task<DejarFirmaPendienteSepaResponse> DejarPendienteTransferenciaSepa(DejarFirmaPendienteSepaRequest request);

        #endregion SEPA

        #region transferencia inmediata
        Task<OperacionFirmaIniciar> IniciarTransferenciaInmediata(IniciarTransferenciaBaseRequest<OperacionTransferenciaInmediata> request);
        /// <summary>
        /// Unlike the SEPA, OMF and internacional finals, which return
        /// FinalizarBaseTransferenciaResponse, this one has its own response type.
        /// </summary>
        Task<TransferenciaInmediataFinalizarResponse> FinalizarTransferenciaInmediata(OperacionFirmaFinalizar operacionFirmaFinalizar);

        Task<DejarPendienteTransferenciaInmediataResponse> DejarPendienteTransferenciaInmediata(DejarPendienteTransferenciaInmediataRequest request);

        #endregion transferencia inmediata

        #region OMF

        Task<OperacionFirmaIniciar> IniciarTransferenciaOmf(IniciarTransferenciaBaseRequest<OperacionTransferenciaOmf> request);

        Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaOmf(OperacionFirmaFinalizar operacionFirmaFinalizar);

        Task<DejarPendienteTransferenciaOmfResponse> DejarPendienteTransferenciaOmf(DejarPendienteTransferenciaOmfRequest request);
        #endregion OMF

        #region Transferencia Internacional
        Task<OperacionFirmaIniciar> IniciarTransferenciaInternacional(IniciarTransferenciaBaseRequest<OperacionTransferenciaInternacional> request);

        Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaInternacional(OperacionFirmaFinalizar operacionFirmaFinalizar);

        Task<DejarPendienteTransferenciaInternacionalFirmaResponse> DejarPendienteTransferenciaInternacional(DejarPendienteTransferenciaInternacionalFirmaRequest request);
        #endregion Transferencia Internacional

        #region Anulacion transferencias

        /// <summary>
        /// Controlador de la gestion para iniciar la anulacion de una transferencia
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<OperacionFirmaIniciar> IniciarAnularTransferencia(AnularTransferenciaIniciarRequest request);

        /// <summary>
        /// Controlador de la gestion para finalizar la anulacion de una transferencia
        /// </summary>
        /// <param name="operacionFirmaFinalizar"></param>
        /// <returns></returns>
        Task<AnularTransferenciaFinalizarResponse> FinalizarAnularTransferencia(OperacionFirmaFinalizar operacionFirmaFinalizar);

        /// <summary>
        /// The cancellation justificante is fetched by a Guid idOperacion, and DejarPendienteAnular
        /// follows the same pending shape as the transfer kinds.
        /// </summary>
        Task<ConsultaJustificanteTransferenciaAnuladaResponse> ConsultaJustificanteTransferenciaAnulada(Guid idOperacion);
        Task<DejarPendienteAnularTransferenciaResponse> DejarPendienteAnularTransferencia(DejarPendienteAnularTransferenciaRequest request);

        #endregion Anulacion transferencias

        /// <summary>
        /// Reestablece a su estado inicial el ViewModel de Transferencias
        /// </summary>
        void Reset();

        #region Filtros V2

        /// <summary>
        /// Synchronous pair that hands a FiltroConsultaTransferencias to and from the
        /// implementation, with no request object or Task involved.
        /// </summary>
        FiltroConsultaTransferencias GetFiltrosAplicados();
        void GuardarFiltro(FiltroConsultaTransferencias filtro);

        #endregion Filtros V2

        /// <summary>
        /// The remaining checks and lookups each take a request object, except ObtenerBic, which
        /// takes a raw IBAN string.
        /// </summary>
        Task<ValidarVopResponse> ValidarVop(ValidarVopRequest request);
        Task<GetPropositosResponse> GetPropositos(GetPropositosRequest request);
        Task<ValidarDuplicidadResponse> ValidarDuplicidad(ValidarDuplicidadRequest request);
        Task<ObtenerBicResponse> ObtenerBic(string iban);
        Task<ControlBlanqueoTransferenciaResponse> ControlBlanqueoTransferencia(ControlBlanqueoTransferenciaRequest request);
    }
}
