/*
 * Declares the asynchronous operations on the prepaid-card address book: reading it, adding a card
 * directly, validating a card number, and signing add, modify and remove operations. Each signed
 * change is split into an Iniciar call that returns a start response and a Finalizar call that
 * takes the shared FinalizarOperacionRequest.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Refit;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IAgendaTarjetasManager
	{
		Task<GetAgendaTarjetasPrepagoResponse> GetAgendaTarjetasPrepago();
		Task<AddAgendaTarjetasPrepagoResponse> AddTarjetaPrepago([Body] AddAgendaTarjetaPrepagoRequest request);
		/// <summary>
		/// Refit's AliasAs names this parameter numeroTarjeta when Refit serializes it.
		/// </summary>
		Task<ValidarTarjetaPrepagoResponse> ValidarTarjetaPrepago([AliasAs("numeroTarjeta")] string numeroTarjeta);
		Task<IniciarOperacionAltaTarjetaPrepagoResponse> IniciarOperacionAltaTarjetaPrepago([Body] IniciarOperacionAltaTarjetaPrepagoRequest request);
		Task<FinalizarOperacionAltaTarjetaPrepagoResponse> FinalizarOperacionAltaTarjetaPrepago([Body] FinalizarOperacionRequest request);
		Task<IniciarOperacionResponse> IniciarOperacionModificarTarjetasPrepago([Body] IniciarOperacionModificarTarjetaPrepagoRequest request);
		Task<FinalizarOperacionModificarTarjetaPrepagoResponse> FinalizarOperacionModificarTarjetaPrepago([Body] FinalizarOperacionRequest request);
		Task<IniciarOperacionResponse> IniciarOperacionBajaTarjetaPrepago([Body] IniciarOperacionBajaTarjetaPrepagoRequest request);
		Task<FinalizarOperacionBajaTarjetaPrepagoResponse> FinalizarOperacionBajaTarjetaPrepago([Body] FinalizarOperacionRequest request);
	}
}
