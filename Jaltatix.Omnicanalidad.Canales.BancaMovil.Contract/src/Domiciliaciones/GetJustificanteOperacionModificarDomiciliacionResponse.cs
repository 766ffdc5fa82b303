/*
 * Carries a modification receipt as bytes with its document name, plus the inherited
 * BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class GetJustificanteOperacionModificarDomiciliacionResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; }

        public string NombreDocumento { get; set; }
    }
}
