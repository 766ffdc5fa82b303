namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    /// <summary>
    /// Shared result of the contacts agenda signature operations. Error and EstadoFirma are
    /// separate fields and can disagree.
    /// </summary>
    public class BaseFirmaAgendaMovilResponse: BaseApiResponse
    {
        #region Propiedades
        /// <summary>
        /// Flag que indica si hay error en la operacion
        /// </summary>
        public bool Error { get; set; } 

        /// <summary>
        /// Flag que indica que queda la intervencion del cliente o no
        /// </summary>
        public bool PendienteFirma { get; set; }

        /// <summary>
        /// Titulo pantalla operativa. Tabla o mock
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// mensaje que aparecerá en la pantalla operativa.
        /// </summary>
        public string Mensaje { get; set; }

        /// <summary>
        /// An omitted state deserializes as Finalizada (0).
        /// </summary>
        public EstadoFirmaAgendaMovil EstadoFirma { get; set; }

        public DatosExtraOperacionAgendaMovil DatosExtras { get; set; }
        #endregion
    }
}
