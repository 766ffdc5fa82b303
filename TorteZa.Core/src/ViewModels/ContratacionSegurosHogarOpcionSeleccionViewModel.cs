/*
 * Holds one selectable option as a key, a display value and a selection flag; the flag is changed
 * only by outside code assigning it.
 */
namespace TorteZa.Core.ViewModels
{
  public class ContratacionSegurosHogarOpcionSeleccionViewModel : ParcialBaseViewModel
  {
    private string _key = string.Empty;
    private string _value = string.Empty;
    private bool _seleccionado;

    public string Key
    {
      get => _key;
      set => SetProperty(ref _key, value);
    }

    public string Value
    {
      get => _value;
      set => SetProperty(ref _value, value);
    }

    public bool Seleccionado
    {
      get => _seleccionado;
      set => SetProperty(ref _seleccionado, value);
    }
  }
}
