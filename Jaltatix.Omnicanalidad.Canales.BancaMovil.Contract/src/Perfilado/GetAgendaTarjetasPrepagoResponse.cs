/*
 * Returns the prepaid-card address book as a sequence of RegistroAgendaTarjetaPrepagoDto entries.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    public class GetAgendaTarjetasPrepagoResponse
    {
        public IEnumerable<RegistroAgendaTarjetaPrepagoDto> Registros { get; set; }
    }
}
