/*
 * Omf transfer operation: base data plus purpose, letter indicator, a mortgage-loan flag and the
 * loan number.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class OperacionTransferenciaOmf : OperacionBaseDto
    {
		public string Finalidad { get; set; }
		public string IndicadorCarta { get; set; }
		public bool EsPrestamoHipotecario { get; set; }
		public string NumeroPrestamo { get; set; }
	}
}
