/*
 * Empty request: the simple products call takes no input fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class ProductosSimpleRequest
    {
    }
}
