/*
 * Response to starting a transfer cancellation. It adds the cancellation operation id as a string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class IniciarAnulacionTraspasoFondoResponse: IniciarOperacionResponse
    {
        public string IdOperacionAnulacion { get; set; }
	}
}
