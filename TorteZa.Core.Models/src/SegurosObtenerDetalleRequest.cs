/*
 * Identifies a policy for a detail lookup by NumeroPoliza, NumeroCertificado, RamoPoliza and three
 * further string keys.
 */
namespace TorteZa.Core.Models;

public class SegurosObtenerDetalleRequest
{
	public string NumeroPoliza { get; set; }

	public string NumeroCertificado { get; set; }

	public string RamoPoliza { get; set; }

    public string CompaniaPoliza { get; set; }

    public string Origen { get; set; }

    public string ModalidadPoliza { get; set; }

	public SegurosObtenerDetalleRequest()
	{
	}
}
