/*
 * Request to leave a periodic-order modification pending: the original order plus the new concept,
 * amount and payee verification.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class DejarPendienteModificacionPeriodicaRequest
    {
		public OrdenOriginalDto OrdenOriginal { get; set; }


		public string ConceptoUsuario { get; set; }

		public decimal Importe { get; set; }


		public VerificationOfPayee VoP { get; set; }

	}
}
