/*
 * Groups foreign-trade positions by kind: documentary credits, exchange insurance, national and
 * international collections and payments, and everything else. Every group reuses the common
 * position shape.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class ComercioExteriorDto
    {
        public IEnumerable<PosicionGlobalCuentaDto> CreditosDocumentarios { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> SegurosCambio { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> CobrosPagosNacionalesInternacionales { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> Otros { get; set; }
    }
}
