/*
 * Holds a subset of the fields of Producto for a favourite entry; it stores its own values and
 * keeps no reference to a Producto.
 */
namespace TorteZa.Core.Models;

public class ProductoFavorito
{
    public int Orden { get; set; }

    public string Numero { get; set; }

    public TipoProducto Tipo { get; set; }

    public TipoTarjeta TipoTarjeta { get; set; }

    public TipoEmisorTarjeta EmisorTarjeta { get; set; }

    public string Alias { get; set; }

    public string Prefijo { get; set; }

    public string IBAN { get; set; }

    public string RealmIdentifier { get; set; }

    public ProductoFavorito()
    {
    }
}
