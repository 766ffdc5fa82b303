using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    /// <summary>
    /// Overall document status plus one entry per linked party.
    /// </summary>
    public class ValidacionDocumentacionDto
    {
        /// <summary>Estado de la validación documenta del + o titular según la información de JAE.</summary>
        public ValidacionDocumentosEnum ValidacionGeneral { get; set; }
        /// <summary>Estados de la documentación de intervinientes incorporados en JAE</summary>
        public IEnumerable<ValidacionIntervinienteDto> ValidacionesIntervinientes { get; set; }
    }

    /// <summary>Estado de documentación de interviniente get de JAE</summary>
    public class ValidacionIntervinienteDto
    {
        /// <summary>Identificador de persona</summary>
        public int Nici { get; set; }

        /// <summary>Estado de los documentos incorporados en JAE distintos al de identificación</summary>
        public IEnumerable<DatosValidacionDto> ValidacionDocumentosNoJAE { get; set; }

        /// <summary>Si corresponde, indica el número de documentos a aportar de los disponibles en JAE (en algunos casos hay opciones alternativas pero uno de ellas es obligatoria)</summary>
        public int ContadorFaltantesJAE { get; set; }

        /// <summary>Indica la lista de opciones de documentos que JAE necesita de forma obligatoria pero el cliente debe elegir de cual dispone (solo se muestra si falta alguno de los obligatorios)</summary>
        public IEnumerable<DatosDocumentoDto> OpcionesDocumentosJAE { get; set; }
    }
    /// <summary>
    /// State of one document that is not the identity document.
    /// </summary>
    public class DatosValidacionDto
    {
        /// <summary>Codigo del docuemento</summary>
        public string Documental { get; set; }

        /// <summary>Descripción del documento</summary>
        public string Descripcion { get; set; }

        /// <summary>Si el cliente lo ha aportado por cauce autorizado o no.</summary>
        public ValidacionDocumentoEnum ValidacionDocumento { get; set; }

        /// <summary>Indica en el caso de haberlo aportado cual ha sido el cauce 'N' no presencial via web, 'P' presencial</summary>
        public TipoPresentacionEnum IndicadorPresencial { get; set; }
    }

    /// <summary>
    /// One document option the client may pick to supply.
    /// </summary>
    public class DatosDocumentoDto
    {
        /// <summary>Codigo del docuemento</summary>
        public string Documental { get; set; }

        /// <summary>Descripción del documento</summary>
        public string Descripcion { get; set; }

        /// <summary>Indica en el caso de haberlo aportado cual ha sido el cauce 'N' no presencial via web, 'P' presencial</summary>
        public TipoPresentacionEnum IndicadorPresencial { get; set; }
    }
}
