namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Cadena responsable de todas las preferencias del usuario sobre las secciones del home
    /// </summary>
    public class SeccionHome : ElementoOrdenableOcultable
    {
        /// <summary>
        /// Home section that this item's order and visibility apply to.
        /// </summary>
        public SeccionHomeEnum Seccion { get; set; }
    }
}
