/*
 * API response listing PropositosDto entries alongside the BaseApiResponse members.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class GetPropositosResponse : BaseApiResponse
    {
		public IEnumerable<PropositosDto> Propositos { get; set; }

	}
}
