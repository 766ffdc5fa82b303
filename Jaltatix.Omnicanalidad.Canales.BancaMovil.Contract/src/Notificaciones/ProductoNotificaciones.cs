namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;

    /// <summary>
    /// ProductoNotificaciones DTO
    /// </summary>
    public class ProductoNotificaciones
    {
        /// <summary>
        /// Gets or sets Tipo.
        /// </summary>
        public TipoProductoPfm Tipo { get; set; }

        /// <summary>
        /// Gets or sets IdProducto.
        /// </summary>
        public string IdProducto { get; set; }

        /// <summary>
        /// Gets or sets ActivoCargo.
        /// </summary>
        public bool ActivoCargo { get; set; }

        /// <summary>
        /// Gets or sets UmbralCargo.
        /// </summary>
        public double UmbralCargo { get; set; }

        /// <summary>
        /// Gets or sets ActivoIngreso.
        /// </summary>
        public bool ActivoIngreso { get; set; }

        /// <summary>
        /// Gets or sets UmbralIngreso.
        /// </summary>
        public double UmbralIngreso { get; set; }

        /// <summary>
        /// Gets or sets ActivoDescubierto.
        /// </summary>
        public bool ActivoDescubierto { get; set; }
    }
}
