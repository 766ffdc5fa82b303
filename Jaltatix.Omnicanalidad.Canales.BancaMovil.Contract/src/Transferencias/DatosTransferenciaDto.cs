/*
 * Transfer attributes sent as strings (BIC, platform, letter indicator, purpose, loans, concept)
 * plus the transfer operation type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class DatosTransferenciaDto
    {
		public string Bic { get; set; }
		public string Plataforma { get; set; }
		public string IndicadorCarta { get; set; }
		public string Finalidad { get; set; }
		public string Prestamos { get; set; }
		public string Concepto { get; set; }

		public TipoTransferenciaDto TipoOperacionTransferencia { get; set; }

	}
}
