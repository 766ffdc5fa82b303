/*
 * Request that wraps the prepaid card record, with name, number and alias, to add to the agenda.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class AddAgendaTarjetaPrepagoRequest
    {
        public AddAgendaTarjetaPrepagoAddDto TarjetaPrepago { get; set; }
    }
}
