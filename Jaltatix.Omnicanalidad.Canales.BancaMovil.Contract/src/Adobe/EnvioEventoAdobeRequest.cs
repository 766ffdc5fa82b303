/*
 * Request describing one tracked event. It carries page context strings, visitor identifiers, a
 * free-form key/value map of event data and a LinkType whose aliases share numeric values.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Adobe
{
    /// <summary>
    /// Stored as short. VIEW_PAGINA and NONE equal None (-1), and CLICK_BOTON equals CustomLink
    /// (3), so ToString on those values may return either name.
    /// </summary>
    public enum LinkType : short
    {
        None = -1,
        VIEW_PAGINA = None,
        NONE = None,

        DownloadLink = 1,

        ExitLink = 2,

        CustomLink = 3,
        CLICK_BOTON = CustomLink
    }

    public class EnvioEventoAdobeRequest
    {
        #region Propiedades
        public string PageUrl { get; set; }

        public string Referrer { get; set; }

        public string PageName { get; set; }

        public string Channel { get; set; }

        public string PageType { get; set; }

        public string VisitorId { get; set; }

        public Dictionary<string, string> DatosEvento { get; set; }

        /// <summary>
        /// Left unset, this holds 0, which matches no named LinkType member.
        /// </summary>
        public LinkType LinkType { get; set; }

        public string Events { get; set; }

        public string MarketingCloudVisitorId { get; set; }
        #endregion
    }
}
