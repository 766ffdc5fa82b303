/*
 * Verification of Payee id with its optional result.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
	public partial class VerificationOfPayee
	{
		public string IdVoP { get; set; }
		public VerificationOfPayeeResult? ResultVoP { get; set; }
	}
}
