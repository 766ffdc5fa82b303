/*
 * International transfer operation: base operation data plus commission option, country code,
 * exchange insurance and international transfer type, all strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class OperacionTransferenciaInternacional : OperacionBaseDto
    {
		public string ComisionInternacional { get; set; }
		public string CodigoPais { get; set; }
		public string SeguroCambio { get; set; }
		public string TipoTransferenciaInternacional { get; set; }
    }
}
