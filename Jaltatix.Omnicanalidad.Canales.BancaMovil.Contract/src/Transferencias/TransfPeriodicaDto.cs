/*
 * Periodic transfer composed of orderer, payee and operation data; OrdenanteDto and
 * BeneficiarioDto, declared alongside, hold the orderer's accounts and Nici and the payee's
 * account, class, name and Verification of Payee id and result.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class TransfPeriodicaDto
    {
		public OrdenanteDto Ordenante { get; set; }

		public BeneficiarioDto Beneficiario { get; set; }

		public OperacionDto DatosOperacion { get; set; }
    }


    public partial class OrdenanteDto
    {
		public string NumeroCuenta { get; set; }

		public string NumeroCuentaCcc { get; set; }

		public string Nici { get; set; }
    }


    public partial class BeneficiarioDto
    {
		public string NumeroCuenta { get; set; }

		public string ClaseCuenta { get; set; }

		public string Nombre { get; set; }

		public VerificationOfPayeeResult? EstadoVoP { get; set; }

		public string IdVoP { get; set; }

	}
}
