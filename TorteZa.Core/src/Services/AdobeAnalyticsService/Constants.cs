/*
 * Holds the key names and fixed values of the analytics data layer as string constants, grouped in
 * a nested Datalayer class. The values are sent exactly as written, so their spelling, case and
 * spaces matter to whatever reads the data.
 */
namespace TorteZa.Core.Services.AdobeAnalyticsService
{
    /// <summary>
    /// Names and values of the analytics data layer.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The keys the data layer sends and the fixed values some of them take.
        /// </summary>
        public static class Datalayer
        {
            /// <summary>
            /// These are C# const fields, so their values are copied into every assembly that uses
            /// them at compile time. A changed value reaches another assembly only once that
            /// assembly is rebuilt.
            /// </summary>
            public const string ID_VISITANTE_KEY = "idVisitante";
            public const string KEY_APPID = "appID";
            public const string KEY_BROWSEMODE = "browseMode";
            public const string KEY_CLIENTID = "clientID";
            public const string KEY_ECID = "ecid";
            public const string KEY_EVENT = "event";
            public const string KEY_EVENTACTION = "eventAction";
            public const string KEY_EVENTCATEGORY = "eventCategory";
            public const string KEY_EVENTDETAIL = "eventDetail";
            public const string KEY_EVENTLABEL = "eventLabel";
            public const string KEY_EVENTVALUE = "eventValue";
            public const string KEY_LEADTYPE = "leadType";
            public const string KEY_LINKNAME = "linkName";
            public const string KEY_NICI = "nici";
            public const string KEY_PAGECONTENTTYPE = "pageContentType";
            public const string KEY_PAGEDIGITALCHANNEL = "pageDigitalChannel";
            public const string KEY_PAGELANGUAGE = "pageLanguage";
            public const string KEY_PAGENAME = "pageName";
            public const string KEY_PAGESECTION = "pageSection";
            public const string KEY_PREVIOUSPAGE = "previousPage";
            public const string KEY_PROCESSDETAIL = "processDetail";
            public const string KEY_PROCESSNAME = "processName";
            public const string KEY_PROCESSORIGIN = "processOrigin";
            public const string KEY_PROCESSPRICE = "processPrice";
            public const string KEY_PROCESSQUANTITY = "processQuantity";
            public const string KEY_PROCESSRATE = "processRate";
            public const string KEY_PROCESSSTATUS = "processStatus";
            public const string KEY_PROCESSSTEP = "processStep";
            public const string KEY_PROCESSTERM = "processTerm";
            public const string KEY_PROCESSTYPE = "processType";
            public const string KEY_PRODUCTAREA = "productArea";
            public const string KEY_PRODUCTCODE = "productCode";
            public const string KEY_PRODUCTNAME = "productName";
            public const string KEY_PRODUCTTYPE = "productType";
            public const string KEY_SUBSECTION1 = "subsection1";
            public const string KEY_SUBSECTION2 = "subsection2";
            public const string KEY_SUBSECTION3 = "subsection3";
            public const string KEY_SUBSECTION4 = "subsection4";
            public const string KEY_SUBSECTION5 = "subsection5";
            public const string KEY_SUBSECTION6 = "subsection6";
            public const string KEY_TRANSACTIONID = "transactionID";
            public const string KEY_USERSTATUS = "userStatus";
            /// <summary>
            /// NICI_ASOCIADO_KEY and ID_VISITANTE_KEY are keys all the same, even though their
            /// names don't follow the KEY_ prefix used by the rest.
            /// </summary>
            public const string NICI_ASOCIADO_KEY = "niciAsociado";

            /// <summary>
            /// The four values the browseMode key takes, one per mode.
            /// </summary>
            public const string VALUE_BROWSEMODE_CONSULTAS = "consultas";
            public const string VALUE_BROWSEMODE_DEMO = "demo";
            public const string VALUE_BROWSEMODE_INICIACION = "iniciacion";
            public const string VALUE_BROWSEMODE_NORMAL = "normal";
            /// <summary>
            /// pageDigitalChannel and pageLanguage each have a single fixed value here.
            /// </summary>
            public const string VALUE_PAGEDIGITALCHANNEL = "app";
            public const string VALUE_PAGELANGUAGE = "es";
            /// <summary>
            /// The processStatus values. VALUE_PROCESSSTATUS_ENCURSO holds a space, so "en curso"
            /// is sent as two words.
            /// </summary>
            public const string VALUE_PROCESSSTATUS_COMPLETADO = "completado";
            public const string VALUE_PROCESSSTATUS_ENCURSO = "en curso";
            public const string VALUE_PROCESSSTATUS_INICIADO = "iniciado";
            public const string VALUE_PROCESSTERM_ENSOLITARIO = "en solitario";
            /// <summary>
            /// The productArea values include the literal text "not set" alongside the two named
            /// areas.
            /// </summary>
            public const string VALUE_PRODUCTAREA_NEGOCIOS = "negocios";
            public const string VALUE_PRODUCTAREA_NOTSET = "not set";
            public const string VALUE_PRODUCTAREA_PARTICULARES = "particulares";
            /// <summary>
            /// The userStatus values. The second is written in camel case, "noLogado", and is sent
            /// that way.
            /// </summary>
            public const string VALUE_USERSTATUS_LOGADO = "logado";
            public const string VALUE_USERSTATUS_NOLOGADO = "noLogado";
        }
    }
}
