/*
 * Runs a dental simulation for an operation, given its id, the charge account and the creator's
 * name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class SimularOperacionSeguroDentalRequest
    {
        public Guid IdOperacion { get; set; }
        public string CuentaCargo { get; set; }
        public string NombreCreador { get; set; }
    }
}
