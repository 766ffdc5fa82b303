/*
 * One card movement. Importe is a double with a separate Signo string, and FechaPago is text while
 * FechaOperacion and FechaValor are DateTime values. Nothing here ties MinMeses and MaxMeses to
 * Aplazable or Financiado; each is set independently.
 */
using System;

namespace TorteZa.Core.Models;

public class MovimientoTarjeta
{
	public DateTime FechaOperacion { get; set; }

    public string Concepto { get; set; }

    public string ConceptoLineaExtra { get; set; }

    public bool PendienteAutorizar { get; set; }

    public double Importe { get; set; }

    public string Signo { get; set; }

    public string Asterisco { get; set; }

    public string FechaPago { get; set; }

    public bool Aplazable { get; set; }

    public bool Financiado { get; set; }

    public DateTime FechaValor { get; set; }

    public int MaxMeses { get; set; }

    public int MinMeses { get; set; }

    public string NumMovimiento { get; set; }

    public string Perioricidad { get; set; }

    public string IdMovimientoPFM { get; set; }

    public MovimientoTarjeta()
	{
	}
}
