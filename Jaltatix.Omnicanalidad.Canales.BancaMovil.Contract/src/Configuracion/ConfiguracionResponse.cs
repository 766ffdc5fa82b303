using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    /// <summary>
    /// Configuración de la app de Banca Móvil.
    /// </summary>
    public class ConfiguracionResponse
    {
        /// <summary>
        /// Configuración por defecto.
        /// </summary>
        /// <returns>Instancia de <see cref="ConfiguracionResponse"/>.</returns>
        public static ConfiguracionResponse GetConfiguracionPorDefecto()
            => ConfiguracionUtils.GetConfiguracionPorDefecto();

        /// <summary>
        /// Left at the enum default when not set, so a response built without it carries whatever
        /// value that enum has for zero.
        /// </summary>
        public RequiereActualizarEnum RequiereActualizarApp { get; set; }

        /// <summary>
        /// Each entry describes one screen. The default configuration fills only the shortcuts and
        /// contacts screens, so any other screen type arrives with no entry.
        /// </summary>
        public IEnumerable<PantallaAgrupacionEnlaces> PantallasEnlaces { get; set; }

        /// <summary>
        /// Configuración de distintas funcionalidades.
        /// </summary>
        public IEnumerable<Funcionalidad> Funcionalidades { get; set; }

        /// <summary>
        ///     Configuración de filtros.
        /// </summary>
        public IEnumerable<FiltroMapa> FiltrosMapa { get; set; }

        /// <summary>
        /// Diccionario clave-valor.
        /// Donde la clave es el nombre del maestro y el valor puede ser un XML o JSON de tipo string.
        /// </summary>
        public Dictionary<string, string> DatosMaestros { get; set; }

        /// <summary>
        /// Configuración de opción Give me Five
        /// </summary>
        public IEnumerable<CampaniaGiveMeFive> CampaniasGiveMeFive { get; set; }

    }
}
