/*
 * Represents one insurance policy in a list, holding its display name, numbers, type and
 * operability flag along with the underlying policy data in either of two forms. The item carries
 * its own detail command, set by the owner, which the view can invoke when the row is tapped.
 */
namespace TorteZa.Core.ViewModels
{
  using TorteZa.Core.JaltatixManagers;
  using TorteZa.Core.Models;
  using MvvmCross.Commands;

  public class SeguroListItemViewModel : ParcialBaseViewModel
  {
    private string _nombre = string.Empty;
    private string _numero = string.Empty;
    /// <summary>
    /// Starts null, while the other text fields start empty.
    /// </summary>
    private string _NumeroPoliza;
    private TipoSeguro _tipoSeguro;
    private PosicionGlobalSeguroPerfiladoDto _seguroCyvelin;
    private SeguroTalvotix _seguroTalvotix;
    private bool _EsOperable;
    private IMvxAsyncCommand _verDetalleSeguroCommand;

    public string Nombre
    {
      get => _nombre;
      set => SetProperty(ref _nombre, value);
    }

    public string Numero
    {
      get => _numero;
      set => SetProperty(ref _numero, value);
    }

    public string NumeroPoliza
    {
      get => _NumeroPoliza;
      set => SetProperty(ref _NumeroPoliza, value);
    }

    public TipoSeguro TipoSeguro
    {
      get => _tipoSeguro;
      set => SetProperty(ref _tipoSeguro, value);
    }

    /// <summary>
    /// Policy data for one of the two sources; EsSeguroCyvelin is a separate flag, and nothing here
    /// keeps it consistent with which of the two data properties is filled.
    /// </summary>
    public PosicionGlobalSeguroPerfiladoDto SeguroCyvelin
    {
      get => _seguroCyvelin;
      set => SetProperty(ref _seguroCyvelin, value);
    }

    public SeguroTalvotix SeguroTalvotix
    {
      get => _seguroTalvotix;
      set => SetProperty(ref _seguroTalvotix, value);
    }

    /// <summary>
    /// These four are auto-properties with no change notification, so they must be set before the
    /// view binds or later changes will not appear.
    /// </summary>
    public bool EsSeguroCyvelin { get; set; }

    public string Compania { get; set; }

    public string NumeroCertificado { get; set; }

    public string NumeroCliente { get; set; }

    public bool EsOperable
    {
      get => _EsOperable;
      set => SetProperty(ref _EsOperable, value);
    }

    public IMvxAsyncCommand VerDetalleSeguroCommand
    {
      get => _verDetalleSeguroCommand;
      set => SetProperty(ref _verDetalleSeguroCommand, value);
    }
  }
}
