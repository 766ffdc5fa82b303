/*
 * Holds one stored document: its name, Guid, content as a string and a numeric state.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class Documento
    {
        public string Nombre { get; set; }
        public Guid IdDocumento { get; set; }
        public string Data { get; set; }
        public int Estado { get; set; }
    }
}
