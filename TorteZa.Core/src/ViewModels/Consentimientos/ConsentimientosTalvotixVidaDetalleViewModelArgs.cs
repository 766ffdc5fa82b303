using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos;

namespace TorteZa.Core.ViewModels.Consentimientos
{
	/// <summary>
	/// Arguments for the life-insurance consent detail step: the consent to read and sign.
	/// </summary>
	public class ConsentimientosTalvotixVidaDetalleViewModelArgs : BaseViewModelArgs
	{
		public Consentimiento Consentimiento { get; set; }
	}
}
