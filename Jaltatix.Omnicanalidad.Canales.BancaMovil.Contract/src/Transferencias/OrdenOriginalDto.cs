/*
 * Original periodic order made of order id, office and its payee, orderer and operation parts.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class OrdenOriginalDto
    {
		public string IdOrden { get; set; }

		public string Oficina { get; set; }

		public BeneficiarioOriginalDto Beneficiario { get; set; }

		public OrdenanteOriginalDto Ordenante { get; set; }

		public OperacionOriginalDto Operacion { get; set; }
	}
}
