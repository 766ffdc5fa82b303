/*
 * Start response for a goal contribution. It gives the goal, the accounts, the amount and the
 * balance before the contribution.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarAportacionEnMetaResponse : IniciarOperacionResponse
    {
        public Guid IdMeta { get; set; }
        public string NombreMeta { get; set; }
        public string IbanCuentaOrigen { get; set; }
        public string CuentaMetasAsociada { get; set; }
        public decimal ImporteAportacion { get; set; }
        public decimal SaldoAhorradoMetaAnterior { get; set; }
        /// <summary>
        /// Computed on each read and never stored. For example, contributing 50 onto 200 gives 250.
        /// </summary>
        public decimal SaldoAhorradoMetaPosterior => ImporteAportacion + SaldoAhorradoMetaAnterior;
    }
}
