/*
 * Describes an online commerce payment: session, decimal amount, reference, one
 * OrdenanteOperacion, a list of BeneficiarioOperacionDto, concept, two transaction identifiers and
 * the commerce name, none of them validated here.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.OperacionesPagoEnComercioOnLine
{
    public class IniciarAceptacionPagoEnComercioOnlineRequest
    {
        public string SessionId { get; set; }
        public decimal Importe { get; set; }
        public string IdReferenciaOperacion { get; set; }
        public OrdenanteOperacion Ordenante { get; set; }
        public List<BeneficiarioOperacionDto> Beneficiarios { get; set; }
        public string Concepto { get; set; }
        public string IdTransaccionExtremoAExtremo { get; set; }
        public string IdTransaccion { get; set; }
        public string NombreComercio { get; set; }

    }
}
