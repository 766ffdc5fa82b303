/*
 * An insurance position that adds a status and an expiry date held as text.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class PosicionGlobalSeguro : PosicionGlobalCuentaDto
    {
        public string Estado { get; set; }
        public string FechaVencimiento { get; set; }
    }
}
