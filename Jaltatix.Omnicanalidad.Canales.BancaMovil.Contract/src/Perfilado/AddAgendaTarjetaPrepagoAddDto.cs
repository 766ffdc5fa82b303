/*
 * Adds no members, so it inherits name, card number and alias from its base.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class AddAgendaTarjetaPrepagoAddDto : RegistroAddAgendaTarjetaPrepagoDto
    {
    }
}
