/*
 * Response returning a locator string, barcode bytes and an optional commission for a cash
 * deposit.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class ConfirmarIngresoEfectivoIniciarFirmaCorreosCashResponse : BaseApiResponse
    {
        public string Localizador { get; set; }
        public byte[] CodigoBarras { get; set; }
        public decimal? Comision { get; set; }
    }
}
