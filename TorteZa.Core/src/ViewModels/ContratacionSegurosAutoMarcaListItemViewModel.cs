/*
 * Represents one car brand in a selectable list, holding its name, its logo and whether it is the
 * current choice.
 */
namespace TorteZa.Core.ViewModels
{
  using MvvmCross.Commands;

  public class ContratacionSegurosAutoMarcaListItemViewModel : ParcialBaseViewModel
  {
    private string _nombre = string.Empty;
    private bool _seleccionado;
    private IMvxCommand<ContratacionSegurosAutoMarcaListItemViewModel> _seleccionarCommand;
    private string _logo;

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
    /// Injected by the owner and typed to take this item, so a shared command learns which brand
    /// was tapped; Seleccionado is never changed in this class, so the owner must update it.
    /// </summary>
    public IMvxCommand<ContratacionSegurosAutoMarcaListItemViewModel> SeleccionarCommand
    {
      get => _seleccionarCommand;
      set => SetProperty(ref _seleccionarCommand, value);
    }

    public string Logo
    {
      get => _logo;
      set => SetProperty(ref _logo, value);
    }
  }
}
