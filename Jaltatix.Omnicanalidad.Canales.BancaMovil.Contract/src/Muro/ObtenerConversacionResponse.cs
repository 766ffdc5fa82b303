/*
 * Returns one conversation in full: its Guid, manager, client and creator ids, subject, date,
 * topic and subtopic, contact person, holder name, the messages it holds and an EstadoMensaje
 * state.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones;
    using System;
    using System.Collections.Generic;

    public class ObtenerConversacionResponse
    {
        public Guid IdConversacion { get; set; }
        public string IdGestor { get; set; }
        public string IdCliente { get; set; }
        public string Asunto { get; set; }
        public DateTime Fecha { get; set; }
        public string Tema { get; set; }
        public string IdCreador { get; set; }
        public IEnumerable<Mensaje> Mensajes { get; set; }
        public string PersonaContacto { get; set; }
        public string Subtema { get; set; }
        public string NombreTitular { get; set; }
        /// <summary>
        /// NiciTitular is an int here, while the request types in this namespace carry it as a
        /// string.
        /// </summary>
        public int NiciTitular { get; set; }
        public EstadoMensaje Estado { get; set; }

    }
}
