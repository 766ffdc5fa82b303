/*
 * Holds the driver's name, sex, birth date and province as plain bindable strings for a car
 * insurance form, with no validation or parsing.
 */
namespace TorteZa.Core.ViewModels
{
  public class ContratacionSegurosAutoAseguradoViewModel : ParcialBaseViewModel
  {
    private string _nombre = string.Empty;
    private string _apellidos = string.Empty;
    private string _sexo = string.Empty;
    private string _fechaNacimiento = string.Empty;
    /// <summary>
    /// Unlike the other fields, which start as empty strings, this one starts null until it is
    /// assigned.
    /// </summary>
    private string _provincia;

    public string Nombre
    {
      get => _nombre;
      set => SetProperty(ref _nombre, value);
    }

    public string Apellidos
    {
      get => _apellidos;
      set => SetProperty(ref _apellidos, value);
    }

    public string Sexo
    {
      get => _sexo;
      set => SetProperty(ref _sexo, value);
    }

    public string FechaNacimiento
    {
      get => _fechaNacimiento;
      set => SetProperty(ref _fechaNacimiento, value);
    }

    public string Provincia
    {
      get => _provincia;
      set => SetProperty(ref _provincia, value);
    }
  }
}
