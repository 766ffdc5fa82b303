/*
 * Base shape for adding a prepaid card: name, card number and alias, with no Id or date fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class RegistroAddAgendaTarjetaPrepagoDto
    {
        public string Nombre { get; set; }

        public string NumeroTarjeta { get; set; }

        public string Alias { get; set; }
    }
}
