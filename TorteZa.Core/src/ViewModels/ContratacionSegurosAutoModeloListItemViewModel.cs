/*
 * Represents one car model in a selectable list, holding its name and a selection flag.
 */
namespace TorteZa.Core.ViewModels
{
  using MvvmCross.Commands;

  public class ContratacionSegurosAutoModeloListItemViewModel : ParcialBaseViewModel
  {
    private string _nombre = string.Empty;
    private bool _seleccionado;
    private IMvxCommand<ContratacionSegurosAutoModeloListItemViewModel> _seleccionarModeloCommand;

    public string Nombre
    {
      get => _nombre;
      set => SetProperty(ref _nombre, value);
    }

    public bool Seleccionado
    {
      get => _seleccionado;
      set => SetProperty(ref _seleccionado, value);
    }

    /// <summary>
    /// Set by the owner and given this item as its parameter; nothing here sets Seleccionado, which
    /// is left to whoever handles the command.
    /// </summary>
    public IMvxCommand<ContratacionSegurosAutoModeloListItemViewModel> SeleccionarModeloCommand
    {
      get => _seleccionarModeloCommand;
      set => SetProperty(ref _seleccionarModeloCommand, value);
    }
  }
}
