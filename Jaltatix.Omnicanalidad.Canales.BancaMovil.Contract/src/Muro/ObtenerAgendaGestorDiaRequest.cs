namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    /// <summary>
    /// Asks for one adviser's slots on one day, with the adviser identified by email.
    /// </summary>
    public class ObtenerAgendaGestorDiaRequest
    {
        /// <summary>
        /// Email del gestor. 
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Día de consulta.
        /// </summary>
        public DateTime Dia { get; set; }
    }
}
