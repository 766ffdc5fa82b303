namespace TorteZa.Core.ViewModels
{
  using TorteZa.Core.Models;
  using MvvmCross.Commands;

  /// <summary>
  /// Represents one insurance simulation option in a list by name, description and insurance type,
  /// with a command supplied by the owner that runs when the option is chosen.
  /// </summary>
  public class SeguroSimulacionListItemViewModel : ParcialBaseViewModel
  {
    private string _nombre = string.Empty;
    private string _descripcion = string.Empty;
    private TipoSeguro _tipoSeguro;
    private IMvxAsyncCommand _simulacionSeleccionadaCommand;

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

    public TipoSeguro TipoSeguro
    {
      get => _tipoSeguro;
      set => SetProperty(ref _tipoSeguro, value);
    }

    public IMvxAsyncCommand SimulacionSeleccionadaCommand
    {
      // Injected rather than built here and takes no parameter, so each item needs its own command
      // instance to tell options apart.
      get => _simulacionSeleccionadaCommand;
      set => SetProperty(ref _simulacionSeleccionadaCommand, value);
    }
  }
}
