namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos
{
	public partial class DejarTraspasoPendienteRequest:TraspasosBaseRequest
	{
	}
}
