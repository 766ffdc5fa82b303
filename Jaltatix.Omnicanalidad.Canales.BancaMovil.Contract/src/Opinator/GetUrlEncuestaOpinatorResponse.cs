/*
 * Returns a survey URL and a flag telling whether to show it.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator
{
    public class GetUrlEncuestaOpinatorResponse
    {
        public bool MostrarUrl { get; set; }

        public string Url { get; set; }
    }
}
