/*
 * Input for transfer simulations, built from payer, payee and operation classes declared together.
 * The payer holds the payer and creator names, Nici, IBAN, Clalf and ClienteUsuario. The payee
 * holds only a name and an IBAN. The operation holds the amount, currency, concept, transfer type,
 * purpose, IndicadorCarta and Prestamos.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class SimulacionesRequest
    {
        public OrdenanteComisionesDto Ordenante { get; set; }
        public BeneficiarioComisionesDto Beneficiario { get; set; }
        public OperacionComisionesDto Operacion { get; set; }
    }

    public class OrdenanteComisionesDto
    {
        public string NombreOrdenante { get; set; }
        public string NombreCreador { get; set; }
        public string Nici { get; set; }
        public string Iban { get; set; }
        public string Clalf { get; set; }
        public string ClienteUsuario { get; set; }
    }

    public class BeneficiarioComisionesDto
    {
        public string Nombre { get; set; }
        public string Iban { get; set; }
    }

    public class OperacionComisionesDto
    {
        /// <summary>
        /// The amount is the only non-string member of the operation; as a plain decimal, it stays
        /// 0 when unset.
        /// </summary>
        public decimal Importe { get; set; }
        public string Moneda { get; set; }
        public string Concepto { get; set; }
        public string TipoOperacionTransferencia { get; set; }
        public string Finalidad { get; set; }
        public string IndicadorCarta { get; set; }
        public string Prestamos { get; set; }
    }
       
}
