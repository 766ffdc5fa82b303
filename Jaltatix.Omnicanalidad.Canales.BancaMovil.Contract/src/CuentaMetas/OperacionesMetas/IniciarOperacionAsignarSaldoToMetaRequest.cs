/*
 * Request to start assigning an amount of balance to a goal, on behalf of a named user.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarOperacionAsignarSaldoToMetaRequest
    {
        public string NombreUsuario { get; set; }
        public Guid IdMeta { get; set; }
        public decimal Importe { get; set; }
    }
}
