/*
 * Contract for life insurance. It covers master data, tariff simulation by payment form and
 * amount, a saved-form check, contracting simulation, signature start and finish, precontractual
 * signing, and document and receipt retrieval. It also includes a subscription-questionnaire
 * signing pair and a policy detail lookup. Most document getters take the operation Guid, while
 * the health questionnaire and saved-form check take a string case id and the detail lookup takes
 * a policy number string.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Seguros
{
    public interface ISegurosVidaManager
    {
        Task<GetDatosMaestrosResponse> GetDatosMaestros();
        /// <summary>
        /// The payment form is written with its full Vida contract type name. The amount is decimal
        /// here, whereas the loan amounts in IPrestamosIberManager are double.
        /// </summary>
        Task<SimularTarifaResponse> SimularTarifa(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida.FormaPagoSeguroVida formapago, decimal importe);

        Task<ComprobarEstadoFormularioResponse> CheckFormularioGuardado(string CaseId);

        Task<SimularContratacionResponse> SimularContratacion(SimularContratacionRequest request);
        Task<IniciarContratacionResponse> IniciarFirmaContratacion(IniciarContratacionRequest request);
        /// <summary>
        /// Finishes with the same shared FinalizarOperacionRequest used by the goal flows.
        /// </summary>
        Task<FinalizarContratacionResponse> FinalizarFirmaContratacion(FinalizarOperacionRequest request);
        /// <summary>
        /// Takes the operation Guid and a separate request body, so precontractual signing belongs
        /// to an operation already started.
        /// </summary>
        Task<FirmarDocumentosPrecontractualesResponse> FirmarDocumentosPrecontractuales(Guid idOperacion, FirmarDocumentosPrecontractualesRequest request);
        Task<GetJustificanteContratacionSeguroResponse> GetJustificanteContratacionSeguro(Guid idOperacion);
        Task<GetDocumentoInformacionPrecontractualResponse> GetDocumentoInformacionPrecontractual(Guid idOperacion);
        Task<GetDocumentoInformacionPreviaContratoResponse> GetDocumentoInformacionPreviaContrato(Guid idOperacion);
        Task<GetDocumentoCuestionarioSaludResponse> GetDocumentoCuestionarioSalud(string caseId);
        Task<GetDocumentoCondicionesResponse> GetDocumentoCondiciones(Guid idOperacion);

        Task<FirmarCuestionarioSuscripcionIniciarResponse> FirmarCuestionarioSuscripcionIniciar(FirmarCuestionarioSuscripcionIniciarRequest request);
        /// <summary>
        /// The questionnaire signature also closes with the generic FinalizarOperacionRequest, not
        /// a questionnaire-specific type.
        /// </summary>
        Task<FirmarCuestionarioSuscripcionFinalizarResponse> FirmarCuestionarioSuscripcionFinalizar(FinalizarOperacionRequest request);

        Task<ObtenerDetalleSeguroVidaResponse> ObtenerDetalleSeguroVida(string numSeguro);
    }
}
