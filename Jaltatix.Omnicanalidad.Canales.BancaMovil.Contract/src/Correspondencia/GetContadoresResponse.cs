/*
 * Counts of unread items, unread highlighted items and documents awaiting signature.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class GetContadoresResponse
    {
        public int TotalNoLeidos { get; set; }

        public int DestacadosNoLeidos { get; set; }

        public int DocumentosAFirmar { get; set; }
    }
}
