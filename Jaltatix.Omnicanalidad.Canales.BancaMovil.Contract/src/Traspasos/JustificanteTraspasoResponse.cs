/*
 * Receipt of a transfer: a name plus the document's raw bytes.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos
{
	public partial class JustificanteTraspasoResponse
	{
		public string Nombre { get; set; }

		public byte[] Justificante { get; set; }

	}
}
