/*
 * Base for securities signature results: an EstadoFirmaValores status, a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class BaseFirmaValores
    {
        public EstadoFirmaValores EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
