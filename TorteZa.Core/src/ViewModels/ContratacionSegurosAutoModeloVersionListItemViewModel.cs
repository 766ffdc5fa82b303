/*
 * Represents one version of a car model in a selectable list, pairing display text (name and
 * description) with the underlying version data and a selection flag.
 */
namespace TorteZa.Core.ViewModels
{
  using MvvmCross.Commands;

  public class ContratacionSegurosAutoModeloVersionListItemViewModel : ParcialBaseViewModel
  {
    private string _nombre = string.Empty;
    private string _descripcion = string.Empty;
    private bool _seleccionado;
    private VersionModelo _datosVersion;
    private IMvxCommand<ContratacionSegurosAutoModeloVersionListItemViewModel> _seleccionarCommand;

    public string Nombre
    {
      get => _nombre;
      set => SetProperty(ref _nombre, value);
    }

    public string Descripcion
    {
      get => _descripcion;
      set => SetProperty(ref _descripcion, value);
    }

    public bool Seleccionado
    {
      get => _seleccionado;
      set => SetProperty(ref _seleccionado, value);
    }

    /// <summary>
    /// Keeps the version data object next to its display text, so a handler that receives this item
    /// can use the full data without looking it up again.
    /// </summary>
    public VersionModelo DatosVersion
    {
      get => _datosVersion;
      set => SetProperty(ref _datosVersion, value);
    }

    /// <summary>
    /// Receives this item as its parameter; the selection flag is not changed in this class.
    /// </summary>
    public IMvxCommand<ContratacionSegurosAutoModeloVersionListItemViewModel> SeleccionarCommand
    {
      get => _seleccionarCommand;
      set => SetProperty(ref _seleccionarCommand, value);
    }
  }
}
