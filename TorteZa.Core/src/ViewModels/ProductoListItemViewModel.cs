/*
 * List row for a product. It holds either a Talvotix product or a PFM position, together with
 * display data and an optional chart. Although it derives from MvxNotifyPropertyChanged, every
 * property is a plain auto-property, so views are not told when values change.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels;

public class ProductoListItemViewModel : MvvmCross.ViewModels.MvxNotifyPropertyChanged
{
	public ProductViewModel ProductoTalvotix { get; set; }

	public OldProductoPosicion ProductoPfm { get; set; }

    public string Categoria { get; set; }

    public string ImagenKeyTipoProducto { get; set; }

    public string ImagenKeyBanco { get; set; }

    public string Nombre { get; set; }

    public string NumeroProducto { get; set; }

    public AmountViewModel Saldo { get; set; }

    public ChartProductoListItemViewModel Grafica { get; set; }

    /// <summary>
    /// A product counts as Talvotix when it has no bank image key. A null or empty ImagenKeyBanco
    /// returns true, and "X" returns false.
    /// </summary>
    public bool EsProductoTalvotix()
    {
        return string.IsNullOrEmpty(ImagenKeyBanco);
    }
}

/// <summary>
/// Plain data for a progress chart: a percentage plus the label and amount shown at each end.
/// </summary>
public class ChartProductoListItemViewModel
{
    public int Porcentaje { get; set; }
    public string TextoInicio { get; set; }
    public AmountViewModel ImporteInicio { get; set; }
    public string TextoFinal { get; set; }
    public AmountViewModel ImporteFinal { get; set; }
}
