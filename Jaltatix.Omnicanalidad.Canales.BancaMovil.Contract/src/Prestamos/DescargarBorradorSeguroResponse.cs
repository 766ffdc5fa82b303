/*
 * Download result holding a file's raw bytes and its file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class DescargarBorradorSeguroResponse
    {
        public byte[] Data { get; set; }
        public string FileName { get; set; }
    }
}
