/*
 * Returns a home insurance policy document as bytes, with its file name and a Retorno string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.Consultas
{
    public class GetPolizaSeguroHogarResponse : BaseApiResponse
    {
        public string Retorno { get; set; } = default!;
        public byte[] Documento { get; set; } = default!;
        public string NombreDocumento { get; set; } = default!;
    }
}
