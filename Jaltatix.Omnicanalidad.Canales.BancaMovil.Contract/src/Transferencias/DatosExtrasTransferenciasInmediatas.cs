/*
 * Extra immediate-transfer result data: a limit-error flag with its user message, and a
 * limits-and-channels flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class DatosExtrasTransferenciasInmediatas
    {
		public bool ErrorLimiteInmediata { get; set; }

		public string MensajeUsuarioErrorLimiteInmediata { get; set; }


		public bool GestionarLimitesyCanales { get; set; }
	}
}
