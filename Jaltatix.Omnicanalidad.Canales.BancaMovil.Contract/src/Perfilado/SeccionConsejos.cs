namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    /// <summary>
    /// Responsable de todas las preferencias del usuario sobre los parametros de las diferentes secciones.
    /// </summary>
    public class SeccionConsejos
    {
        /// <summary>
        /// Title shown above this group of tips.
        /// </summary>
        public string TituloSeccion { get; set; }

        /// <summary>
        /// Obtiene o establece todos los datos de los consejos seleccionados por el usuario.
        /// </summary>
        public List<ConsejosContentType> Consejos { get; set; }
    }
}
