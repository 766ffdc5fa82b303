/*
 * Identifies by Guid the account-to-credit-card transfer to start.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class IniciarOperacionCuentaToTarjetaCreditoRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
