namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    /// <summary>
    /// Layout of the personal finance screen: sections, one main tip, and tips grouped by section.
    /// </summary>
    public class PersonalizacionMisFinanzas
    {
        public IList<SeccionMisFinanzas> Secciones { get; set; }

        /// <summary>
        /// Obtiene o establece los datos correspondientes para el Consejo principal de pagina principal.
        /// </summary>
        public ConsejosContentType ConsejoPrincipal { get; set; }

        /// <summary>
        /// Obtiene o establece todos los datos correspondientes a los consejos de página principal.
        /// </summary>
        public List<SeccionConsejos> ConsejosContenido { get; set; }
    }
}
