/*
 * Runs a simulation for an operation, given its IdOperacion, the charge account and the creator's
 * name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class SimularOperacionSeguroDecesosRequest
    {
        public Guid IdOperacion { get; set; }
        public string CuentaCargo { get; set; } = default!;
        public string NombreCreador { get; set; } = default!;
    }
}
