/*
 * Declares two Euro 6000 Plus flows, registration and associated-product modification, each split
 * into an Iniciar call and a Finalizar call. Both Iniciar calls return the shared
 * IniciarOperacionResponse, and both Finalizar calls take the same FinalizarOperacionRequest type.
 * The request type alone therefore does not tell the flows apart. Receipts for each flow are
 * fetched separately by a Guid operation id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus;

namespace TorteZa.Core.JaltatixManagers
{
	/// <summary>
	/// Gestiona las operaciones relativas al Euro 6000 Plus.
	/// </summary>
	public interface IEuro6000Manager
	{
		Task<GetEstadoRegistroUsuarioEuro6000PlusResponse> GetEstadoRegistroUsuarioEuro6000Plus();
		Task<IniciarOperacionResponse> IniciarOperacionRegistroEuro6000Plus(
			IniciarOperacionRegistroAltaEuro6000PlusRequest request);
		Task<FinalizarOperacionRegistroAltaEuro6000PlusResponse>
			FinalizarOperacionRegistroEuro6000Plus(FinalizarOperacionRequest request);
		/// <summary>
		/// The landing URL is requested per NIF passed as a plain string.
		/// </summary>
		Task<GetLandingUrlEuro6000PlusResponse> GetLandingUrl(string nif);

		Task<IniciarOperacionResponse> IniciarOperacionModificarProductoAsociadoEuro6000Plus(
			IniciarModificarProductoAsociadoEuro6000PlusRequest request);
		Task<FinalizarModificarProductoAsociadoEuro6000PlusResponse>
			FinalizarOperacionModificarProductoAsociadoEuro6000Plus(FinalizarOperacionRequest request);
		Task<GetJustificanteOperacionAltaEuro6000Response> GetJustificanteAlta(Guid idOperacion);
		Task<GetJustificanteOperacionModificarProductoAsociadoEuro6000PlusResponse> GetJustificanteModificacion(
			Guid idOperacion);
	}
}
