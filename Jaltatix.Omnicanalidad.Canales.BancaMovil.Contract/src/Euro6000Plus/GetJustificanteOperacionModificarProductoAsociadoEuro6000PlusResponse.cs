/*
 * Carries a product-change receipt as bytes with its name, plus the inherited BaseApiResponse
 * members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public class GetJustificanteOperacionModificarProductoAsociadoEuro6000PlusResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; }

        public string NombreJustificante { get; set; }
    }
}
