/*
 * Abstract bindable base for a favourite-product tile on the home screen, holding a name, a
 * number, a card number, a balance and an available amount; each subclass supplies its
 * TipoProducto.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels;

public abstract class ModuloHomeProductoFavoritoViewModel : ModuloHomeBaseViewModel
{
    private string _nombre = string.Empty;
    private string _numero = string.Empty;
    private string numeroTarjeta;
    private AmountViewModel _saldo;
    private AmountViewModel _Disponible;

    /// <summary>
    /// Read-only and abstract, so each concrete module fixes its own product type.
    /// </summary>
    public abstract TipoProducto TipoProducto { get; }

    public string Nombre 
    { 
        get { return _nombre; }
        set { SetProperty(ref _nombre, value); }
    }

    public string Numero 
    { 
        get { return _numero; }
        set { SetProperty(ref _numero, value); } 
    }

    public string NumeroTarjeta 
    {
        get { return numeroTarjeta; }
        set { SetProperty(ref numeroTarjeta, value); }
    }

    public AmountViewModel Saldo 
    {
        get { return _saldo; }
        set { SetProperty(ref _saldo, value); }
    }
    
    public AmountViewModel Disponible 
    {
        get { return _Disponible; }
        set { SetProperty(ref _Disponible, value); }
    }
}
