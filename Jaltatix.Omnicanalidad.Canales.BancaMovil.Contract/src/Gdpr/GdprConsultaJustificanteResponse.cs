/*
 * Returns a GDPR receipt as a string, not bytes, with its name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class GdprConsultaJustificanteResponse
    {
        public string Justificante { get; set; }
        public string Nombre { get; set; }
    }
}
