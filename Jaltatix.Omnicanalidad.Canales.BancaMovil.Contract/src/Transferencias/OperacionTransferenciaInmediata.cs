/*
 * Immediate transfer operation: the OperacionBaseDto data plus a BIC.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class OperacionTransferenciaInmediata : OperacionBaseDto
    {
		public string Bic { get; set; }
    }
}
