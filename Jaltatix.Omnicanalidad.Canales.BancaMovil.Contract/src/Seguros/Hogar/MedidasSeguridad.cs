namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Medidas de seguridad de la vivienda
    /// </summary>
    public class MedidasSeguridad
    {
        /// <summary>
        /// Tipo de protección de la ventana de la vivienda
        /// </summary>
        public TipoProteccionVentana TipoProteccion { get; set; }

        /// <summary>
        /// Indica si la vivienda tiene puerta blindada
        /// </summary>
        public bool PuertaBlindada { get; set; }

        /// <summary>
        /// Indica si la vivienda tiene alarma conectada
        /// </summary>
        public bool AlarmaConectada { get; set; }

        /// <summary>
        /// Indica si la vivienda tiene caja fuerte
        /// </summary>
        public bool CajaFuerte { get; set; }

        /// <summary>
        /// Indica si la vivienda tiene vigilancia 24h
        /// </summary>
        public bool Vigilancia24H { get; set; }
    }
}
