namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    /// <summary>
    /// Day agenda plus the status fields inherited from BaseApiResponse.
    /// </summary>
    public class ObtenerAgendaGestorDiaResponse : BaseApiResponse
    {
        /// <summary>
        /// Agenda de días de un gestor bancario.
        /// </summary>
        public AgendaGestor Agenda { get; set; }
    }
}
