using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Representa un documento de contrato MIFID
    /// </summary>
    public class ContratoDocumentoMIFID 
    {
        ///<summary>
        /// Categoría del Documento
        ///</summary>
        public string Categoria { get; set; }

        /// <summary>
        /// Location of the document.
        /// </summary>
        public string URI { get; set; }

        public string IdHistorico { get; set; }

        public string Titulo { get; set; }

        public DateTime? Fecha { get; set; }

        /// <summary>
        /// Text form of the date, set independently of Fecha.
        /// </summary>
        public string FechaStr { get; set; }

        public string Estado { get; set; }

        /// <summary>
        /// Identificador de documento
        /// </summary>
        public int IdDocumento { get; set; }
    }
}
