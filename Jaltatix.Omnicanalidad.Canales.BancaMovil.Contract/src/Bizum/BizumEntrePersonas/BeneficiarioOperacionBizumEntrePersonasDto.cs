/*
 * Beneficiary of a person-to-person operation, holding contact strings, two independent
 * operation-state fields and three transaction identifiers.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class BeneficiarioOperacionBizumEntrePersonasDto
    {
        public string Nombre { get; set; }

        public string Movil { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Not nullable, so when unset both state fields hold the enum's zero value rather than
        /// null.
        /// </summary>
        public EstadoOperacionSolicitudPago EstadoOperacion2388 { get; set; }

        public EstadoOperacionSolicitudPago EstadoOperacion2387 { get; set; }

        public string EndToEndId { get; set; }

        public string TxId { get; set; }

        public string RefId { get; set; }
    }
}
