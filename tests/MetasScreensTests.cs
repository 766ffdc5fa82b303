using MvvmCross;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>
/// A savings goal's creation, dashboard and change, opened from the goals tab of the personal
/// finance screen, whose own view does not come with the first commit: the tests make its view model
/// as navigation would and run its commands.
/// </summary>
public class MetasScreensTests
{
    static async Task<MisFinanzasViewModel> StartMetas()
    {
        DemoApp.StartDemo();
        var finanzas = (MisFinanzasViewModel)Mvx.IoCProvider.IoCConstruct(typeof(MisFinanzasViewModel));
        finanzas.Prepare(new MisFinanzasViewModelArgs());
        await finanzas.SeleccionarMetaTabCommand.ExecuteAsync();
        return finanzas;
    }

    /// <summary>The category tags of the goal screen on top, once it shows one per category.</summary>
    static TagsViewCategoria Tags<TView>(int id, int categorias) where TView : AndroidX.Fragment.App.Fragment
    {
        TagsViewCategoria tags = null;
        DemoApp.Until(() => (tags = DemoApp.Fragments.OfType<TView>().LastOrDefault()?.View?.FindViewById<TagsViewCategoria>(id))?.ChildCount == categorias, "a tag per category");
        return tags;
    }

    // Creating a goal shows its categories as tags; tapping one chooses that category.
    [Fact]
    public async Task ATagChoosesTheNewGoalsCategory()
    {
        _ = (await StartMetas()).CrearMetaCommand.ExecuteAsync();
        var crear = DemoApp.Screen<CrearMetaViewModel>();
        DemoApp.Until(() => crear.InitializeTask.Task.IsCompleted, "categories loaded");
        var tags = Tags<CrearMetaView>(Resource.Id.flTags, crear.Categorias.Count);

        tags.GetChildAt(0).PerformClick();

        DemoApp.Until(() => crear.CategoriaSeleccionada == crear.Categorias[0], "the tapped category chosen");
    }

    // A goal of the tab opens its dashboard with its income and spending chart; changing it from
    // there shows its category chosen among the tags.
    [Fact]
    public async Task AGoalOpensItsDashboardAndItsChange()
    {
        var finanzas = await StartMetas();
        var meta = finanzas.Metas[0];
        _ = finanzas.SeleccionarMetaCommand.ExecuteAsync(meta);
        var dashboard = DemoApp.Screen<DashboardMetaViewModel>();
        DemoApp.Until(() => dashboard.InitializeTask.Task.IsCompleted, "dashboard loaded");
        DemoApp.Until(() => DemoApp.Fragments.OfType<DashboardMetaView>().LastOrDefault()?.View?.FindViewById<Android.Widget.LinearLayout>(Resource.Id.chartAhorroAutomatizado)?.GetChildAt(0) is InformeMetasPanel,
            "the goal's chart");

        _ = dashboard.EditarMetaCommand.ExecuteAsync();

        var modificar = DemoApp.Screen<ModificarMetaViewModel>();
        DemoApp.Until(() => modificar.InitializeTask.Task.IsCompleted, "goal loaded");
        var tags = Tags<ModificarMetaView>(Resource.Id.layout_tags, modificar.Categorias.Count);
        Assert.Equal(meta.Categoria, modificar.CategoriaSeleccionada.Categoria);
        Assert.True(tags.GetChildAt(modificar.Categorias.IndexOf(modificar.CategoriaSeleccionada)).Selected);
    }
}
