/*
 * Returns the read-only conditions text, a PDF link, and whether the conditions were already
 * accepted.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class ObtenerCondicionesSoloLecturaResponse
    {
        public bool CondicionesAceptadas { get; set; }
        public string Texto { get; set; }
        public string EnlacePdf { get; set; }
    }
}
