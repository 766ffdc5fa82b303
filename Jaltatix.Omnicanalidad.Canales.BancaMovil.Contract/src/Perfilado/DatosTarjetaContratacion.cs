namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Commercial card data attached to a contracting product. All fields are strings, so the Bin
    /// keeps any leading zeros.
    /// </summary>
    public class DatosTarjetaContratacion
    {
        /// <summary>
        /// Obtiene o establece el nombre de la tarjeta comercial
        /// </summary>
        public string NombreTarjeta { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de tarjeta comercial
        /// </summary>
        public string TipoTarjeta { get; set; }

        /// <summary>
        /// Obtiene o establece el bin de la tarjeta comercial
        /// </summary>
        public string Bin { get; set; }

        /// <summary>
        /// Obtiene o establece el convenio del producto de la tarjeta comercial
        /// </summary>
        public string Convenio { get; set; }
    }
}
