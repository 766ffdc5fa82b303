/*
 * Extends FinalizarFirmaBaseResponse with a receipt byte array and its document name, in the same
 * shape as the other prepaid-card responses.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class FinalizarOperacionModificarTarjetaPrepagoResponse : FinalizarFirmaBaseResponse
    {
        public string NombreDocumento { get; set; }

        public byte[] Justificante { get; set; }
    }
}
