/*
 * Request to start a card round-up for a goal. It gives the cards by PAN, the destination IBAN,
 * the multiplier, the user name and an optional start date.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarCreacionRedondeoTarjetaRequest
    {
        #region Meta
        public Guid IdMeta { get; set; }
		#endregion

		#region Inicio relacion
		/// <summary>
		/// Nullable, so the start date may be omitted.
		/// </summary>
		public DateTime? FechaComienzo { get; set; }
		#endregion

		#region Relacion
		public List<string> PanTarjetasOrigen { get; set; }
		public string IbanCuentaMetasDestino { get; set; }
		public decimal FactorMultiplicador { get; set; }
	
        public string NombreUsuario { get; set; }
        #endregion
    }
}
