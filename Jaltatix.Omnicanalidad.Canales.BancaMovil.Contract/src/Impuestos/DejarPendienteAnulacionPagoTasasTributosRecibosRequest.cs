/*
 * Request to leave an annulment pending. IdOperacionPadre links it to its parent operation, and
 * the other fields give the issuer, reference, identification, amount, charge account and creator
 * name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class DejarPendienteAnulacionPagoTasasTributosRecibosRequest
    {
        public Guid IdOperacionPadre { get; set; }
        public string Emisora { get; set; }
        public string Referencia { get; set; }
        public string Identificacion { get; set; }
        public decimal Importe { get; set; }
        public string CuentaCargo { get; set; }
        public string NombreCreador { get; set; }
    }
}
