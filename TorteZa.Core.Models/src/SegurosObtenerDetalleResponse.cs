/*
 * BackendResult wrapping one DetalleSeguro in Detalle, which is null until assigned.
 */
namespace TorteZa.Core.Models;

public class SegurosObtenerDetalleResponse : BackendResult
{
	public DetalleSeguro Detalle { get; set; }

	public SegurosObtenerDetalleResponse()
	{
	}
}
