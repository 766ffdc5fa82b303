/*
 * Holds an amount ceiling and an optional due-date limit; only the date can be null.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class AutorizacionEspecifica
    {
        public decimal HastaImporte { get; set; }

        public DateTime? HastaFechaVencimiento { get; set; }
    }
}
