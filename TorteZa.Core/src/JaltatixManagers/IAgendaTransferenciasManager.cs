/*
 * Declares the asynchronous operations on the transfer-beneficiary address book: listing it,
 * adding directly, and two-step add, remove and modify operations. Each Iniciar method returns a
 * generic IniciarOperacionResponse, and every Finalizar method takes the same
 * FinalizarOperacionRequest type, so the pairing is carried only by method name, not by request
 * type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Response;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IAgendaTransferenciasManager
	{
		Task<GetAgendaBeneficiariosResponse> GetAgendaBeneficiarios();
		Task<AddAgendaBeneficiariosResponse> AddBeneficiario(AddAgendaBeneficiariosRequest request);

		Task<IniciarOperacionResponse> IniciarOperacionAltaBeneficiario(IniciarOperacionAltaBeneficiarioRequest request);
		Task<FinalizarOperacionAltaBeneficiarioResponse> FinalizarOperacionAltaBeneficiario(FinalizarOperacionRequest request);

		Task<IniciarOperacionResponse> IniciarOperacionBajaBeneficiario(IniciarOperacionBajaBeneficiarioRequest request);
		/// <summary>
		/// Removal returns the general FinalizarFirmaBaseResponse, not a removal-specific type.
		/// </summary>
		Task<FinalizarFirmaBaseResponse> FinalizarOperacionBajaBeneficiario(FinalizarOperacionRequest request);

		Task<IniciarOperacionResponse> IniciarOperacionModificacionBeneficiario(IniciarOperacionModificacionBeneficiarioRequest request);

		Task<FinalizarOperacionModificacionBeneficiarioResponse> FinalizarOperacionModificacionBeneficiario(FinalizarOperacionRequest request);
	}
}
