/*
 * Backs a collapsible panel that lists contract steps under a title together with a completion
 * percentage. The expanded state is toggled through a cached command, and the percentage text is
 * derived from Progreso, so the setter raises its change explicitly.
 */
namespace TorteZa.Core.ViewModels
{
  using MvvmCross.Commands;
  using System.Collections.Generic;

  public class ContratacionSegurosDesplegablePasosViewModel : ParcialBaseViewModel
  {
    private string _titulo = string.Empty;
    private float _progreso;
    private bool _expandido;
    private IMvxCommand _toggleExpandidoCommand;
    private IList<ContratacionSegurosDesplegablePasosStepViewModel> _pasos;

    public string Titulo
    {
      get => _titulo;
      set => SetProperty(ref _titulo, value);
    }

    public float Progreso
    {
      get => _progreso;
      // ProgresoTexto has no field of its own, so its change is raised here each time Progreso is
      // set; otherwise a bound label would show a stale value.
      set
      {
        SetProperty(ref _progreso, value);
        RaisePropertyChanged(nameof(ProgresoTexto));
      }
    }

    /// <summary>
    /// Uses the current culture with no rounding, so 37.5 gives "37.5%", or "37,5%" under a culture
    /// with a comma decimal separator; subclasses may override the format.
    /// </summary>
    public virtual string ProgresoTexto => Progreso.ToString() + "%";

    public bool Expandido
    {
      get => _expandido;
      set => SetProperty(ref _expandido, value);
    }

    public IMvxCommand ToggleExpandidoCommand
    {
      // Built on first access and cached; each execution flips Expandido, so two taps return the
      // panel to its previous state.
      get => _toggleExpandidoCommand ?? (_toggleExpandidoCommand = new MvxCommand(
        () => ExecuteToggleExpandidoCommand()));
    }

    private void ExecuteToggleExpandidoCommand()
    {
      Expandido = !Expandido;
    }

    public virtual IList<ContratacionSegurosDesplegablePasosStepViewModel> Pasos
    {
      get => _pasos;
      set => SetProperty(ref _pasos, value);
    }
  }
}
