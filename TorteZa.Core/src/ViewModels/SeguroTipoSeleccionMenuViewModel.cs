/*
 * Describes one entry in the menu of insurance types: logo name, display name, insurance type and
 * the view model type it leads to.
 */
namespace TorteZa.Core.ViewModels
{
  using TorteZa.Core.Models;
  using MvvmCross.Commands;
  using System;

  public class SeguroTipoSeleccionMenuViewModel : ParcialBaseViewModel
  {
    /// <summary>
    /// Stored as a Type rather than an instance, so the handler can choose what to create or
    /// navigate to from this value.
    /// </summary>
    private Type _targetViewModel;
    private string _logoNombre = string.Empty;
    private string _nombre = string.Empty;
    private TipoSeguro _tipoSeguro;
    private IMvxAsyncCommand<SeguroTipoSeleccionMenuViewModel> _opcionSeleccionadaCommand;

    public Type TargetViewModel
    {
      get => _targetViewModel;
      set => SetProperty(ref _targetViewModel, value);
    }

    public string LogoNombre
    {
      get => _logoNombre;
      set => SetProperty(ref _logoNombre, value);
    }

    public string Nombre
    {
      get => _nombre;
      set => SetProperty(ref _nombre, value);
    }

    public TipoSeguro TipoSeguro
    {
      get => _tipoSeguro;
      set => SetProperty(ref _tipoSeguro, value);
    }

    /// <summary>
    /// Typed to take this menu entry, so one shared command can read the selected entry's
    /// TargetViewModel and TipoSeguro.
    /// </summary>
    public IMvxAsyncCommand<SeguroTipoSeleccionMenuViewModel> OpcionSeleccionadaCommand
    {
      get => _opcionSeleccionadaCommand;
      set => SetProperty(ref _opcionSeleccionadaCommand, value);
    }
  }
}
