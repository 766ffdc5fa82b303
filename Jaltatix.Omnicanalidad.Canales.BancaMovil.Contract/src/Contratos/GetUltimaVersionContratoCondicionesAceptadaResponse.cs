using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    /// <summary>
    /// Last version of the terms the user answered, and whether that answer was an acceptance or a
    /// rejection.
    /// </summary>
    public class GetUltimaVersionContratoCondicionesAceptadaResponse : BaseApiResponse
    {
        /// <summary>
        /// Version number of the terms text the answer refers to.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Si la última versión es aceptada (true) o rechazada por el usuario (false)
        /// </summary>
        public bool EsAceptada { get; set; }

        /// <summary>
        ///  Fecha y hora en la que se aceptó/rechazó las condiciones
        /// </summary>
        public DateTime FechaAceptacion { get; set; }
        
    }
}
