/*
 * Start response for a withdrawal from a goal. It gives the goal, the accounts, the amount and the
 * balance before the withdrawal.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarRetiradaDeMetaResponse : IniciarOperacionResponse
    {
        public Guid IdMeta { get; set; }
        public string NombreMeta { get; set; }
        public string IbanCuentaDestino { get; set; }
        public string CuentaMetasAsociada { get; set; }
        public decimal ImporteRetirada { get; set; }
        public decimal SaldoAhorradoMetaAnterior { get; set; }
        /// <summary>
        /// Computed on each read. For example, 200 saved minus 50 withdrawn gives 150.
        /// </summary>
        public decimal SaldoAhorradoMetaPosterior => SaldoAhorradoMetaAnterior - ImporteRetirada;
    }
}
