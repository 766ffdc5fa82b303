/*
 * Finalize response for an immediate transfer, adding DatosExtrasTransferenciasInmediatas to the
 * base finalize response.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class TransferenciaInmediataFinalizarResponse : FinalizarBaseTransferenciaResponse
    {
		public DatosExtrasTransferenciasInmediatas DatosExtras { get; set; }
	}
}
