/*
 * A stored prepaid card agenda entry: Id, name, card number, alias and an optional last
 * modification date.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System;

    public class RegistroAgendaTarjetaPrepagoDto
    {
        public int Id { get; set; }

        public string Nombre { get; set; }

        public string NumeroTarjeta { get; set; }

        public string Alias { get; set; }

        /// <summary>
        /// Nullable, so a record can carry no modification date at all.
        /// </summary>
        public DateTime? FechaUltimaModificacion { get; set; }
    }
}
