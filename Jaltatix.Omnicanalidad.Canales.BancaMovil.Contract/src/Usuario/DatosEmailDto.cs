namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    /// <summary>
    /// One contact email with its preference flags.
    /// </summary>
    public class DatosEmailDto
    {
        /// <summary>
        /// Identificador en BBDD plan
        /// </summary>
        public int IndicadorEmail { get; set; }
        /// <summary>
        /// Email de contacto
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// Gestion de Preferencias: Determina si el email esta indicado como principal o no.
        /// </summary>
        public bool Principal { get; set; }
        /// <summary>
        /// Gestion  de Preferencias: Determina si el email principal esta de adhesion o no.
        /// </summary>
        public bool Eliminable { get; set; }

    }
}
