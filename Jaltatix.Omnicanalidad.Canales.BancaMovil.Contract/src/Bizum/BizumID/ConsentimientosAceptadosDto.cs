/*
 * One type/value string pair, used as a list item in
 * IniciarAceptacionConsentimientoBizumIDRequest.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class ConsentimientosAceptadosDto
    {
        public string TipoDato { get; set; }
        public string ValorDato { get; set; }
    }
}
