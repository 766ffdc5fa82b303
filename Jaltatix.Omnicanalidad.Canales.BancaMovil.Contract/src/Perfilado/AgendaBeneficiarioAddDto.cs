/*
 * Adds nothing, so it carries every field of RegistroAgendaBeneficiarioDto, including Id and the
 * computed remaining amount.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class AgendaBeneficiarioAddDto : RegistroAgendaBeneficiarioDto
    {
    }
}
