/*
 * Request that starts editing a prepaid card: Id picks the record, and the other three fields
 * carry the card's name, number and alias.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class IniciarOperacionModificarTarjetaPrepagoRequest
    {
        public int Id { get; set; }

        public string Nombre { get; set; }

        public string NumeroTarjeta { get; set; }

        public string Alias { get; set; }
    }
}
