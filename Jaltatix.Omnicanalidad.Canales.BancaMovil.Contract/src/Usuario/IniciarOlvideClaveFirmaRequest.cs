/*
 * Empty request starting forgotten signing-key recovery; it has no fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class IniciarOlvideClaveFirmaRequest
    {
    }
}
