namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// Investor profile of the main holder; Codigo is null when no profile was returned.
    /// </summary>
    public class PerfilMifidDto
    {
        /// <summary>
        /// Código del perfil MIFID
        /// </summary>
        public int? Codigo { get; set; }

        /// <summary>
        /// Descripción del perfil MIFID
        /// </summary>
        public string Descripcion { get; set; }
    }
}
