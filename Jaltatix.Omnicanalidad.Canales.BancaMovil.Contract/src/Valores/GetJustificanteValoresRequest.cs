/*
 * Selects a securities receipt by operation type, action type, operation id and account.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class GetJustificanteValoresRequest
    {
        public TipoOperacionValores TipoOperacion { get; set; }
        public TipoAccionValores TipoAccion { get; set; }
        public string IdOperacion { get; set; }
        public string Cuenta { get; set; }
    }
}
