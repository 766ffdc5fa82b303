/*
 * Extra details of a finished fee, tax or receipt payment, held as DatosExtras in
 * FinalizarPagoTasasTributosRecibosResponse.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class DatosExtraFinalizar
    {
        public string Descripcion { get; set; }

        /// <summary>
        /// FechaOperacion and FechaEjecucion are not nullable, so an unset date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime FechaOperacion { get; set; }

        public DateTime FechaEjecucion { get; set; }

        public string Emisora { get; set; }

        public string Referencia { get; set; }

        public string Identificacion { get; set; }

        public string Justificante { get; set; }

        public string CuentaCargo { get; set; }

        public decimal Importe { get; set; }

        public string NifContribuyente { get; set; }

        public bool EsDomiciliado { get; set; }

    }
}
