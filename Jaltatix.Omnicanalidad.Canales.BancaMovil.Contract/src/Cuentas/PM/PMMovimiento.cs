/*
 * Movement type that extends PMMovimientoBase with one extra string, Oficina.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.PM.Base;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.PM
{
    public class PMMovimiento : PMMovimientoBase
    {
        public String Oficina { get; set; }
    }
}
