/*
 * Lightweight product row holding both Numero and NumeroSinOfuscar, plus a TipoProducto enum and a
 * separate ProductoTipo string.
 */
namespace TorteZa.Core.Models;

public class ProductoSimple
{
	public TipoProducto TipoProducto { get; set; }

	public int Orden { get; set; }

	public string Alias { get; set; }

	public string Numero { get; set; }

    public string ProductoTipo { get; set; }

    public string NumeroSinOfuscar { get; set; }

    public ProductoSimple()
	{
	}
}
