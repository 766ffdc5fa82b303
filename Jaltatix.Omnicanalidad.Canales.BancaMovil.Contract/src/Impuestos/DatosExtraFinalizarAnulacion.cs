/*
 * Groups the extra data returned when an annulment is finalised: the operation and annulment
 * dates, description, NIF, charge account and amount, plus the codes Identificacion, Justificante,
 * Emisora, Expediente and NRC.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class DatosExtraFinalizarAnulacion
    {
        public DateTime FechaOperacion { get; set; }
        public DateTime FechaAnulacion { get; set; }
        public string Descripcion { get; set; }
        public string Nif { get; set; }
        public string CuentaCargo { get; set; }
        public decimal Importe { get; set; }
        public string Identificacion { get; set; }
        public string Justificante { get; set; }
        public string Emisora { get; set; }
        public string Expediente { get; set; }
        public string NRC { get; set; }
    }
}
