/*
 * Optional date range; either bound may be null independently of the other.
 */
using System;

namespace TorteZa.Core.Models;

public class FiltroRangoFechas
{
    public DateTime? FechaDesde { get; set; }

    public DateTime? FechaHasta { get; set; }

    public FiltroRangoFechas()
    {
    }
}
