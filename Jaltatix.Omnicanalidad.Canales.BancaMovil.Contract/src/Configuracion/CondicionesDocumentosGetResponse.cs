/*
 * Carries the terms as links and texts: two PDF links, one of them Catalan, two text blocks and a
 * further link in LopdUrl.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public class CondicionesDocumentosGetResponse
    {

        public string CondicionesPdfUrl { get; set; }
        public string CondicionesPdfUrlCatalan { get; set; }
        public string CondicionesTxtNegocios { get; set; }
        public string CondicionesTxtAccesoTarjeta { get; set; }

        public string LopdUrl { get; set; }

    }
}
