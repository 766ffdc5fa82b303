/*
 * Describes one message attachment: the owning message's Guid, a nullable stored-document Guid,
 * its name, size as text, date, subject, creator id and a numeric state.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class AdjuntoDocumento
    {
        public Guid IdMensaje { get; set; }
        public Guid? IdDocumento { get; set; }
        public string Nombre_Adjunto { get; set; }
        public string Tamanyo { get; set; }
        public DateTime Fecha { get; set; }
        public string Asunto { get; set; }
        public string IdCreador { get; set; }
        public int Estado { get; set; }
    }
}
