/*
 * Request to start changing a percentage saving, selected by IdAhorroPorcentual within a goal.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarModificarAhorroPorcentualMetaRequest
    {
		public Guid IdAhorroPorcentual { get; set; }
		public Guid IdMeta { get; set; }
		public string NombreUsuario { get; set; }
		public string IbanCuentaOrigen { get; set; }
		public decimal Porcentaje { get; set; }
		public decimal LimiteAhorroMaximo { get; set; }
		/// <summary>
		/// Nullable here, unlike the non-nullable FechaInicio in AhorroPorcentualIngresoBase.
		/// </summary>
		public DateTime? FechaInicio { get; set; }
	}
}
