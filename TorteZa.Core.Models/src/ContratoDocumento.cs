/*
 * Carries document metadata and the document's raw bytes in Documento; Fecha is nullable, so a
 * missing date stays null rather than DateTime.MinValue.
 */
using System;

namespace TorteZa.Core.Models;

public class ContratoDocumento
{
	public string Categoria { get; set; }

	public string URI { get; set; }

	public string IdHistorico { get; set; }

	public string Titulo { get; set; }

	public DateTime? Fecha { get; set; }

	public string Estado { get; set; }

	public int IdDocumento { get; set; }

	public byte[] Documento { get; set; }

	public ContratoDocumento()
	{
	}
}
