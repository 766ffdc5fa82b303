/*
 * Bindable item for one category in a selectable list. Every property setter goes through
 * SetProperty so bound views can refresh. The item also holds the command used to select it, and
 * that command receives the item itself as its argument.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class CategoriaItemViewModel : ParcialBaseViewModel
{
    private CategoriaEnum categoria;
    private bool seleccionada;
    private string iconName;
    /// <summary>
    /// Typed on this class so that invoking it can pass this exact item, letting the handler tell
    /// which category was chosen.
    /// </summary>
    private IMvxAsyncCommand<CategoriaItemViewModel> seleccionarCategoriaCommand;
    private string nombreCategoria;

    public CategoriaEnum Categoria
    {
        get => categoria;
        set => SetProperty(ref categoria, value);
    }

    public bool Seleccionada
    {
        get => seleccionada;
        set => SetProperty(ref seleccionada, value);
    }

    public string IconName
    {
        get => iconName;
        set => SetProperty(ref iconName, value);
    }

    public IMvxAsyncCommand<CategoriaItemViewModel> SeleccionarCategoriaCommand
    {
        get => seleccionarCategoriaCommand;
        set => SetProperty(ref seleccionarCategoriaCommand, value);
    }

    public string NombreCategoria
    {
        get => nombreCategoria;
        set => SetProperty(ref nombreCategoria, value);
    }
}
