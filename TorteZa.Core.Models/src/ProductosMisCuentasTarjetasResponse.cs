/*
 * BackendResult splitting products into Cuentas, Tarjetas and Valores sequences, each null until
 * assigned, plus two presence flags.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class ProductosMisCuentasTarjetasResponse : BackendResult
{
    public IEnumerable<Producto> Cuentas { get; set; }

    public IEnumerable<Producto> Tarjetas { get; set; }

    public IEnumerable<Producto> Valores { get; set; }

    public bool HayCuentaFondos { get; set; }

    public bool HayCuentasPensiones { get; set; }
}
