/*
 * Receipt file returned as a name and its raw bytes.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetJustificanteResponse
    {
        public string Nombre { get; set; }
        public byte[] Justificante { get; set; }
	}
}
