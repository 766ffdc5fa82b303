namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    /// <summary>
    /// Agrupa los datos de un filtro del mapa.
    /// </summary>
    public class FiltroMapa
    {
        /// <summary>
        /// Nombre del filtro que se mostrará en la App
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Detalle del filtro que se mostrará en la App
        /// </summary>
        public string Detalle { get; set; }

        /// <summary>
        /// Tipo de filtro
        /// </summary>
        public TipoFiltroMapa TipoFiltro { get; set; }

        /// <summary>
        /// Flag de visualización en la App
        /// </summary>
        public bool Seleccionado { get; set; }

        /// <summary>
        /// Flag de bloqueo (El filtro se mostrará en la APP pero no podrá ser seleccionado)
        /// </summary>
        public bool Deshabilitado { get; set; }
    }
}
