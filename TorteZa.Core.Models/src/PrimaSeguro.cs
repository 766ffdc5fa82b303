/*
 * Premium quote data: PagoPrima is a non-nullable double, while PagoPrimero and PagoSiguiente are
 * nullable, so an absent first or later payment stays null rather than 0.
 */
using System;
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class PrimaSeguro
{
	public string FormaPago { get; set; }

	public DateTime FechaEfecto { get; set; }

	public double PagoPrima { get; set; }

	public double? PagoPrimero { get; set; }

	public double? PagoSiguiente { get; set; }

	public string TipoSeguro { get; set; }

	public string Modalidad { get; set; }

	public IEnumerable<string> Coberturas { get; set; }

	public string EnlaceCoberturas { get; set; }

	public PrimaSeguro()
	{
	}
}
