/*
 * Download result carrying raw file bytes and the file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class DescargarContractualSeguroResponse
    {
        public byte[] Data { get; set; }
        public string FileName { get; set; }
    }
}
