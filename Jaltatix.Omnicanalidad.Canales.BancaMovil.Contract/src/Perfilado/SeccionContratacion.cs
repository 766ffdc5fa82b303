namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Cadena responsable de todas las preferencias del usuario sobre las secciones de contratacion
    /// </summary>
    public class SeccionContratacion : ElementoOrdenableOcultable
    {
        /// <summary>
        /// Obtiene o establece el id del elemento
        /// </summary>
        public int Id { get; set; }
    }
}
