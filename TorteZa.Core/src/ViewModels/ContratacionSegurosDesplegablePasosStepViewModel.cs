/*
 * Describes one step of the collapsible steps panel: its number, title, visual style, content
 * blocks and whether it is the final step. The edit action is optional, and its visibility is
 * derived from whether a command has been supplied, so assigning EditarCommand is the only way to
 * show or hide it.
 */
namespace TorteZa.Core.ViewModels
{
  using System.Collections.Generic;
  using MvvmCross;
  using MvvmCross.Commands;

  public class ContratacionSegurosDesplegablePasosStepViewModel : ParcialBaseViewModel
  {
    private int _numero;
    private string _titulo = string.Empty;
    private IMvxAsyncCommand _editarCommand;
    private ContratacionSegurosDesplegablePasosEstiloStep _estiloStep;
    private IList<ContratacionSegurosDesplegablePasosContenidoStepViewModel> _contenidoPaso;
    private bool _esPasoFinal;

    public int Numero
    {
      get => _numero;
      set => SetProperty(ref _numero, value);
    }

    public string Titulo
    {
      get => _titulo;
      set => SetProperty(ref _titulo, value);
    }

    public IMvxAsyncCommand EditarCommand
    {
      get => _editarCommand;
      // EditarVisible depends on this command, so its change is raised here; without it a bound
      // edit button would keep its old visibility.
      set
      {
        SetProperty(ref _editarCommand, value);
        RaisePropertyChanged(() => EditarVisible);
      }
    }

    /// <summary>
    /// True only while a command is assigned; setting the command to null hides the edit action.
    /// </summary>
    public bool EditarVisible => EditarCommand != null;

    public ContratacionSegurosDesplegablePasosEstiloStep EstiloStep
    {
      get => _estiloStep;
      set => SetProperty(ref _estiloStep, value);
    }

    /// <summary>
    /// Content blocks shown under the step; the field starts null until a list is assigned.
    /// </summary>
    public IList<ContratacionSegurosDesplegablePasosContenidoStepViewModel> ContenidoPaso
    {
      get => _contenidoPaso;
      set => SetProperty(ref _contenidoPaso, value);
    }

    public bool EsPasoFinal
    {
      get => _esPasoFinal;
      set => SetProperty(ref _esPasoFinal, value);
    }
  }
}
