/*
 * One financing line with its order, amount, currency and a typed due date, unlike the string
 * dates of DatosFinanciacionDto.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    using System;

    public partial class FinanciacionLineaDto
    {
        public int Orden { get; set; }
        public decimal ImptDesgloseLF { get; set; }
        public string DivisaFinanciacionLF { get; set; }	
        public DateTime FechaVencimientoLF { get; set; }
    }
}
