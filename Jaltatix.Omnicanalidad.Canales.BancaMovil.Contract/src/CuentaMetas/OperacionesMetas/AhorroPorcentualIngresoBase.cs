using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    /// <summary>
    /// Data Transfer Object (DTO) for percentage-based savings income.
    /// </summary>
    public class AhorroPorcentualIngresoBase
    {
        /// <summary>
        /// Name of the user.
        /// </summary>
        public string NombreUsuario { get; set; }

        /// <summary>
        /// IBAN of the origin account.
        /// </summary>
        public string IbanCuentaOrigen { get; set; }

        /// <summary>
        /// IBAN of the destination account (for goals).
        /// </summary>
        public string IbanCuentaMetasDestino { get; set; }

        /// <summary>
        /// Identifier of the goal.
        /// </summary>
        public Guid IdMeta { get; set; }

        /// <summary>
        /// Percentage of income that will be transferred to the goal.
        /// </summary>
        public decimal Porcentaje { get; set; }

        /// <summary>
        /// Maximum savings limit.
        /// </summary>
        public decimal LimiteAhorroMaximo { get; set; }

        /// <summary>
        /// Start date.
        /// </summary>
        public DateTime FechaInicio { get; set; }
    }
}
