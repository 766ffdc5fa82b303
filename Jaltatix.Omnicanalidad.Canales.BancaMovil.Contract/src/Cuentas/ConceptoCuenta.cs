namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Descripción del concepto de la tarjeta
    /// </summary>
    public class ConceptoCuenta
    {
        /// <summary>
        /// Identificador del concepto de la tarjeta
        /// </summary>
        public int ConceptoId { get; set; }

        /// <summary>
        /// Descripción del concepto de la tarjeta
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Descripción corta (sin blancos) del concepto de la tarjeta
        /// </summary>
        public string DescripcionCorta { get; set; }
    }
}
