using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>Reordering the products of the global position, opened as the profile's shortcut does.</summary>
public class ReordenarProductosScreensTests
{
    // The screen shows a block per product category, each listing its products; dragging a
    // category's second product to the top puts it first in that category.
    [Fact]
    public void DraggingAProductUpMovesItInItsCategory()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("RenombrarProductos", TipoAccion.InternalPage, "app:ReordenarProductos");
        var reordenar = DemoApp.Screen<ReordenarProductosViewModel>();
        DemoApp.Until(() => reordenar.InitializeTask.Task.IsCompleted, "products loaded");
        Android.Widget.LinearLayout bloques = null;
        DemoApp.Until(() => (bloques = DemoApp.Fragments.OfType<ReordenarProductosView>().LastOrDefault()?.View?.FindViewById<Android.Widget.LinearLayout>(Resource.Id.productosContainer))?.ChildCount == reordenar.Categorias.Count,
            "a block per category");
        var categoria = reordenar.Categorias[0];
        var segundo = categoria.Productos[1];
        var lista = bloques.GetChildAt(0).FindViewById<NonScrollableRadListView>(Resource.Id.nonScrollProductos);
        Assert.Equal(categoria.Productos.Count, lista.ChildCount);

        var primero = categoria.Productos[0];
        var reorden = lista.Behaviors.OfType<Com.Telerik.Widget.List.ItemReorderBehavior>().Single();
        reorden.Reorder(1, 0);

        DemoApp.Until(() => reordenar.Categorias[0].Productos[0].Producto == segundo.Producto, "the product moved up");
        // The demo keeps its products' order for the whole run: back down for the other tests,
        // whose first favourite account is the first of the category.
        reorden.Reorder(1, 0);
        var perfil = MvvmCross.Mvx.IoCProvider.Resolve<TorteZa.Core.Services.Jaltatix.IPerfilService>();
        DemoApp.Until(() => reordenar.Categorias[0].Productos[0].Producto == primero.Producto
            && perfil.GetPerfiladoProductos().Result.PerfiladoProductos.FirstOrDefault(p => p.Numero == primero.Producto.NumeroSinOfuscar)?.Orden is null or 0, "the product moved back down");
    }
}
