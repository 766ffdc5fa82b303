/*
 * Response that ends a deposit signature, returning the locator and the barcode bytes.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class FinalizarFirmaIngresoEfectivoCorreosCashResponse : BaseApiResponse
    {
        public string LocalizadorCorreos { get; set; }
        public byte[] CodigoBarras { get; set; }
    }
}
