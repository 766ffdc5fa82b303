/*
 * Payee details: name, IBAN, address, country, town and BIC, all strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class UsuarioBeneficiarioDto
    {
		public string Nombre { get; set; }

		public string Iban { get; set; }
		
		public string Domicilio { get; set; }
		
		public string Pais { get; set; }
		
		public string Poblacion { get; set; }
		
		public string Bic { get; set; }
	}
}
