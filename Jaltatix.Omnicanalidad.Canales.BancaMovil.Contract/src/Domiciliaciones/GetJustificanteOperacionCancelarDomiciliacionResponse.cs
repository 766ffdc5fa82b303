/*
 * Carries a cancellation receipt as bytes with its document name; unlike the modify variant, it
 * does not derive from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class GetJustificanteOperacionCancelarDomiciliacionResponse
    {
        public byte[] Justificante { get; set; }

        public string NombreDocumento { get; set; }
    }
}
