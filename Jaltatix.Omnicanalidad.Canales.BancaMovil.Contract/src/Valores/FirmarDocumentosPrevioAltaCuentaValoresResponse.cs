/*
 * Result of signing documents before opening a securities account; only inherited fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class FirmarDocumentosPrevioAltaCuentaValoresResponse : BaseApiResponse
    {
    }
 
}
