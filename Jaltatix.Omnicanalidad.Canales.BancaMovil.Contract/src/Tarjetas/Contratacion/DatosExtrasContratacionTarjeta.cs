/*
 * Extra card data on contracting completion: card type and card number strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class DatosExtrasContratacionTarjeta
    {
        public string TipoTarjeta { get; set; }
        public string NumeroTarjeta { get; set; }
    }
}
