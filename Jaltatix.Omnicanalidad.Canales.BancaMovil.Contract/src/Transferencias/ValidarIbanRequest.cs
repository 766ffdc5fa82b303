/*
 * Request for IBAN validation; it declares no members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ValidarIbanRequest
    {
    }
}
