/*
 * A document link: its name, a URI kept as a plain string, and a required flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class EnlaceDocumentoResponseDto
    {
        public string NombreDocumento { get; set; }
        public string Uri { get; set; }
        public bool Requerido { get; set; }
    }
}
