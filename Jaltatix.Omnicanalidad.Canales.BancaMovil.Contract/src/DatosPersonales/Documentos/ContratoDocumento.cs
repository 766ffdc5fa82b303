using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos
{
    /// <summary>
    /// Contract document with its content and metadata.
    /// </summary>
    public class ContratoDocumento
    {
        /// <summary>
        /// Explicit empty constructor, the same as the default one.
        /// </summary>
        public ContratoDocumento() { }

        /// <summary>
        /// Contenido documento firmado en Base64
        /// </summary>
        public byte[] Documento { get; set; }

        /// <summary>
        /// Categoría del documento devuelto por ED
        /// </summary>
        public string Categoria { get; set; }

        /// <summary>
        /// Uri de ED del documento
        /// </summary>
        public string URI { get; set; }

        /// <summary>
        /// Id Histórico del documento
        /// </summary>
        public string IdHistorico { get; set; }

        /// <summary>
        /// Titulo del documento
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Fecha del documento
        /// </summary>
        public DateTime? Fecha { get; set; }

        /// <summary>
        /// Estado del  documento
        /// </summary>
        public string Estado { get; set; }
    }
}
