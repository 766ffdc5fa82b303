using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    /// <summary>
    /// Account details with its parties, dates and linked accounts.
    /// </summary>
    public class GetInformacionCuentaValoresResponse : BaseApiResponse
    {
        /// <summary>
        /// May be null or empty when no parties are returned.
        /// </summary>
        public IEnumerable<IntervinienteValores> Intervinientes { get; set; }

        public string Cuenta { get; set; }

        /// <summary>
        /// Non-nullable, so a missing value deserializes as DateTime.MinValue.
        /// </summary>
        public DateTime FechaApertura { get; set; }

        public string Condiciones { get; set; }

        /// <summary>	Se informara si es distinto de nulo</summary>
        public string CuentaCargosAsociada { get; set; }

        /// <summary>	Se informara si es distinto de nulo</summary> 
        public string CuentaAbonosAsociada { get; set; }

        /// <summary>
        /// Mailing details as separate text lines, in the order received.
        /// </summary>
        public IEnumerable<string> DatosCorrespondencia { get; set; }
    } 
}
