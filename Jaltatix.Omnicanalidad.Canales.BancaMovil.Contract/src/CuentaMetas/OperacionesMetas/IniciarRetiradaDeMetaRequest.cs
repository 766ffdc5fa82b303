/*
 * Request to start a withdrawal from a goal, giving the user, goal id, amount and destination
 * account.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarRetiradaDeMetaRequest
    {
        public string NombreUsuario { get; set; }

        public Guid IdMeta { get; set; }
        public decimal ImporteRetirada { get; set; }
        public string CuentaDestino { get; set; }
    }
}
