/*
 * Lets the user rename and reorder products within their categories. LoadProductos fetches the
 * grouped products and builds one category view model per group. Each row and its category
 * snapshot share the same ProductoSimple instance. After a move, the new order is written into
 * those shared Orden values and sent to the profiling manager. After an alias edit, the list is
 * reloaded only when the edit screen reports success.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Linq;

namespace TorteZa.Core.ViewModels;

public class ReordenarProductosViewModel : BaseViewModel
{
    readonly IProductsManager _productsManager;
    readonly IPerfiladoManager _perfiladoManager;

    /// <summary>
    /// Replaced as a whole by LoadProductos; MoverProducto changes the product lists inside it in
    /// place.
    /// </summary>
    private List<CategoriaProductosReordenablesViewModel> _categorias;
    public List<CategoriaProductosReordenablesViewModel> Categorias
    {
        get => _categorias;
        private set => SetProperty(ref _categorias, value);
    }

    IMvxAsyncCommand<ProductoReordenableItemViewModel> _editarAliasCommand;

    public ReordenarProductosViewModel(
        IProductsManager productsManager,
        IPerfiladoManager perfiladoManager)
    {
        _productsManager = productsManager;
        _perfiladoManager = perfiladoManager;
    }

    public override void Prepare()
    {
        base.Prepare();
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            await LoadProductos();
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public IMvxAsyncCommand<ProductoReordenableItemViewModel> EditarAliasCommand => _editarAliasCommand ??= new MvxAsyncCommand<ProductoReordenableItemViewModel>(ExecuteEditarAliasCommand, CanExecuteEditarAliasCommand);
    /// <summary>
    /// The row's shared ProductoSimple goes to the alias editor, and NavigateToHomeResumen is
    /// false.
    /// </summary>
    private async Task ExecuteEditarAliasCommand(ProductoReordenableItemViewModel producto)
    {
        try
        {
            var args = new EditarAliasProductoViewModelArgs
            {
                Producto = producto.Producto,
                NavigateToHomeResumen = false
            };

            var response = await this._navigationService.Navigate<EditarAliasProductoViewModel, EditarAliasProductoViewModelArgs, BoolViewModelResult>(args);
            // A null result or a false result skips the reload, so the list is fetched again only
            // after a confirmed change.
            if (response != null && response.Result)
            {
                IsBusy = true;
                await LoadProductos();
                IsBusy = false;
            }
            else
            {
                //En Xamarin en Android existe un fallo por el que a veces la lista no se refresca
                if(!App.IsiOS())
                    RaisePropertyChanged(() => Categorias);
            }
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, false);
        }
        finally
        {
            // Runs after the reload path as well, so IsBusy is false even if LoadProductos throws.
            IsBusy = false;
        }
    }
    private bool CanExecuteEditarAliasCommand(ProductoReordenableItemViewModel producto)
    {
        // The command can run only when a row is supplied.
        return producto != null;
    }

    /// <summary>
    /// Public entry point for a drag: it validates the category and both positions, moves the item,
    /// re-sorts, and then persists the new order.
    /// </summary>
    public async Task MoverProducto(string categoria, int posicionInicial, int posicionFinal)
    {
        try
        {
            CategoriaProductosReordenablesViewModel categoriaConProductos = Categorias.FirstOrDefault(c => c.Nombre == categoria);
            if (categoriaConProductos == null)
            {
                // A missing category throws inside the try, so the error is reported through
                // HandleTalvotixError instead of reaching the caller.
                var originalExceptionMex = new ArgumentException("Categoria no encontrada", nameof(categoria));
                throw originalExceptionMex;
            }

            int indiceInicio = Math.Min(posicionInicial, posicionFinal);
            int indiceFinal = Math.Max(posicionInicial, posicionFinal);
            // Both positions must lie in 0..Count-1; with 4 products, moving 1 to 4 fails because
            // the larger index, 4, is not below 4.
            if (indiceInicio < 0 || indiceFinal >= categoriaConProductos.Productos.Count())
            {
                var originalExceptionMex = new ArgumentOutOfRangeException("Indices de producto fuera de rango");
                throw originalExceptionMex;
            }

            MoverProducto(categoriaConProductos, posicionInicial, posicionFinal);
            OrdenarListaAgrupada();

            if(!App.IsiOS())
                RaisePropertyChanged(() => Categorias);

            // The request carries the CategoriaProductoSimple snapshots; their product lists keep
            // the load order, but the shared ProductoSimple objects now hold the new Orden values.
            ProductosOrdenProductosGuardarRequest request = new()
            {
                Categorias = Categorias.Select(c => c.Categoria).ToList()
            };
            await _perfiladoManager.OrdenProductosGuardar(request);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, false);
        }
    }

    private void MoverProducto(CategoriaProductosReordenablesViewModel categoria, int posicionAntigua, int posicionNueva)
    {
        // Removes the item, reinserts it and renumbers every product; for [A,B,C,D] moving 0 to 2,
        // the list becomes [B,C,A,D] with Orden B=0, C=1, A=2, D=3.
        List<ProductoReordenableItemViewModel> productos = categoria.Productos;
        ProductoReordenableItemViewModel itemMovido = productos.ElementAt(posicionAntigua);
        productos.Remove(itemMovido);
        // After the removal the list is one shorter, so posicionNueva can be at most Count and
        // Insert stays in range.
        productos.Insert(posicionNueva, itemMovido);
        productos.ForEach(prod => prod.Producto.Orden = productos.IndexOf(prod));
        categoria.Productos = productos;
    }

    private void OrdenarListaAgrupada()
    {
        // Categories are visited in Categoria.Orden sequence, and each category's product list is
        // replaced by a copy sorted by Producto.Orden.
        foreach (CategoriaProductosReordenablesViewModel categoria in Categorias.OrderBy(c => c.Categoria.Orden).ToList())
        {
            categoria.Productos = categoria.Productos.OrderBy(p => p.Producto.Orden)
                                    .ToList();
        }
    }

    private async Task LoadProductos()
    {
        // The products manager is resolved from the IoC container on every load rather than
        // injected.
        var manager = Mvx.IoCProvider.Resolve<IMisProductosManager>();
        MisProductosProductosJaltatixListado misProductos = await manager.ObtenerProductosJaltatix();
        List<CategoriaProductosReordenablesViewModel> listaItems = new();
        // With a null result or no groups, Categorias becomes an empty list.
        if (misProductos != null && misProductos.Productos.Count > 0)
        {
            foreach (ItemGroup<MisProductosListItemViewModel> categoria in misProductos.Productos)
            {
                List<ProductoReordenableItemViewModel> items = new();
                List<ProductoSimple> productos = new();
                foreach (MisProductosListItemViewModel item in categoria)
                {
                    // The same instance goes into both the row and the category snapshot, which is
                    // how MoverProducto's Orden updates reach the save request.
                    ProductoSimple prod = new ProductoSimple
                    {
                        Alias = item.Nombre,
                        Numero = item.NumeroProducto,
                        NumeroSinOfuscar = item.NumeroProducto,
                        ProductoTipo = item.ClaseCuenta,
                        Orden = item.Orden
                    };
                    productos.Add(prod);
                    items.Add(
                     new ProductoReordenableItemViewModel
                     {
                         Producto = prod,
                         Nombre = item.Nombre,
                         // Si es tarjeta, la puedo mostrar inicialmente formateada
                         Numero = item.TipoProducto == "Tarjetas_TARJETAS" ? DisplayCardNumberConverter.OfuscarTarjeta(item.NumeroProducto) : item.NumeroProducto,
                         EditarAliasCommand = EditarAliasCommand
                     });
                }

                CategoriaProductoSimple categoriaSimple = new()
                {
                    Nombre = categoria.Key,
                    Orden = categoria.Orden,
                    Productos = productos
                };
                listaItems.Add(new CategoriaProductosReordenablesViewModel
                {
                    Categoria = categoriaSimple,
                    Nombre = categoria.Key,
                    Productos = items
                });
            }
        }
        Categorias = listaItems;
    }

    /// <summary>
    /// Builds the analytics data layer from fixed subsection labels for this screen.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
	{
		return new AdobeAnalyticsService.DataLayerBuilder()
			.WithSubsections("otras pantallas", "renombar y ordenar", "", "", "", "")
			.Build();
	}
}
