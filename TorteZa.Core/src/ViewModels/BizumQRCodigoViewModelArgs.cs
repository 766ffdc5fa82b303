/*
 * Carries a code with its creation and expiry timestamps.
 */
using System;

namespace TorteZa.Core.ViewModels
{
	public class BizumQRCodigoViewModelArgs
	{
		public String Codigo { get; set; }
		public DateTime FechaCreacion { get; set; }
		public DateTime FechaExpiracion { get; set; }
	}
}
