/*
 * Response describing the send being cancelled: IBAN, send type, recipient name and address,
 * amount and total.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class CancelarEnvioCorreosCashResponse : BaseApiResponse
    {
        public string Iban { get; set; }
        public TipoOrden TipoEnvio { get; set; }
        public string NombreCompleto { get; set; }
        public string Domicilio { get; set; }
        public decimal Importe { get; set; }
        /// <summary>
        /// Nullable, unlike both amounts, so a missing commission differs from zero.
        /// </summary>
        public decimal? Comision { get; set; }
        public decimal ImporteTotal { get; set; }
    }
}
