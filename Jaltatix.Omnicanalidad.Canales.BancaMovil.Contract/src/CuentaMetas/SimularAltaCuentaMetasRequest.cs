/*
 * Request carrying only the creator's name, kept as plain text.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    public class SimularAltaCuentaMetasRequest
    {
        public string NombreCreador { get; set; }
    }
}
