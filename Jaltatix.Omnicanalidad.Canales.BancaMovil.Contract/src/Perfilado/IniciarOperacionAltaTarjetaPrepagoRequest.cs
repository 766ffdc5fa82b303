/*
 * Request that starts adding a prepaid card, with the same three fields as
 * RegistroAddAgendaTarjetaPrepagoDto.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class IniciarOperacionAltaTarjetaPrepagoRequest
    {
        public string Nombre { get; set; }

        public string Alias { get; set; }

        public string NumeroTarjeta { get; set; }
    }
}
