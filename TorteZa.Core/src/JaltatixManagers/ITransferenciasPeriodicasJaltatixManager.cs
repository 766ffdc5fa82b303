/*
 * Declares the periodic transfer operations: listing by account number, concepts, the commissions
 * document, documentation validation, detail and justificante lookups, and create, modify and
 * cancel flows. Each flow pairs an Iniciar call with a Finalizar call that takes the shared
 * FinalizarOperacionRequest.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
    public interface ITransferenciasPeriodicasJaltatixManager
    {
        Task<GetJustificantePeriodicaResponse> ObtenerJustificantePeriodica(string idOrdenPeriodica);


        #region Alta Periodica

        /// <summary>
        /// Unlike the modificación and baja starts, which take contract request types, this one
        /// takes a TorteZa view-model args object.
        /// </summary>
        Task<IniciarAltaPeriodicaResponse> IniciarAlta(TransferenciasPeriodicasCrearFirmaViewModelArgs args);

        Task<FinalizarAltaPeriodicaResponse> FinalizarAlta(FinalizarOperacionRequest request);

        #endregion Alta Periodica


        #region Modificacion Periodica
        Task<IniciarModificacionPeriodicaResponse> IniciarModificacionPeriodica(IniciarModificacionPeriodicaRequest request);

        Task<FinalizarModificacionPeriodicaResponse> FinalizarModificacionPeriodica(FinalizarOperacionRequest request);
        #endregion Modificacion Periodica

        #region Baja Periodica

        Task<IniciarBajaPeriodicaResponse> IniciarBaja(IniciarBajaPeriodicaRequest request);

        Task<FinalizarBajaPeriodicaResponse> FinalizarBaja(FinalizarOperacionRequest request);
        #endregion Baja Periodica


        Task<ObtenerTransferenciasPeriodicasResponse> ObtenerTransferenciasPeriodicas(string numeroCuenta);


        Task<ObtenerConceptosPeriodicasResponse> ObtenerListadoConceptos();


        /// <summary>
        /// Metodo IF de obtencion del documento de comisiones
        /// </summary>
        /// <returns></returns>
        Task<ObtenerDocumentoComisionesResponse> ObtenerDocumentoComisiones();

        Task<ValidarDocumentacionAltaPeriodicaResponse> ValidarDocumentacionAltaPeriodica(ValidarDocumentacionAltaPeriodicaRequest request);


        /// <summary>
        /// Detail and justificante are both keyed by a string id rather than a Guid.
        /// </summary>
        Task<GetDetallePeriodicaResponse> GetDetallePeriodica(string idOperacion);
    }
}
