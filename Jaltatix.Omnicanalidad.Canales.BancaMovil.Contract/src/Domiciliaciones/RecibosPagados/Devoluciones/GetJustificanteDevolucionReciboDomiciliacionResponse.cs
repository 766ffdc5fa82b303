/*
 * Returns a receipt-return proof document as raw bytes, with its file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones
{
    public class GetJustificanteDevolucionReciboDomiciliacionResponse
    {
        public byte[] Justificante { get; set; }
        public string NombreDocumento { get; set; }
    }
}
