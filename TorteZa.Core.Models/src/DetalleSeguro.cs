/*
 * Insurance detail data whose dates and payment fields are strings rather than DateTime;
 * MasDetalle holds KeyValueString pairs and Coberturas holds a sequence of text lines.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class DetalleSeguro
{
	public string CuentaCargo { get; set; }

	public string FechaVencimiento { get; set; }

	public string UltimaRenovacion { get; set; }

	public string FormaPago { get; set; }

	public string Situacion { get; set; }

	public string TipoSeguro { get; set; }

	public IEnumerable<KeyValueString> MasDetalle { get; set; }

	public IEnumerable<string> Coberturas { get; set; }

	public DetalleSeguro()
	{
	}
}
