/*
 * Holds the title, content and secondary content text of one block inside a step of the
 * collapsible steps panel, as bindable strings that start empty.
 */
namespace TorteZa.Core.ViewModels
{
  using MvvmCross.Commands;

  public class ContratacionSegurosDesplegablePasosContenidoStepViewModel : ParcialBaseViewModel
  {
    private string _titulo = string.Empty;
    private string _contenido = string.Empty;
    private string _subcontenido = string.Empty;

    public string Titulo
    {
      get => _titulo;
      set => SetProperty(ref _titulo, value);
    }

    public string Contenido
    {
      get => _contenido;
      set => SetProperty(ref _contenido, value);
    }
    public string Subcontenido
    {
      get => _subcontenido;
      set => SetProperty(ref _subcontenido, value);
    }
  }
}
