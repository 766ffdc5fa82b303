/*
 * Holds the detail of a policy from the Cyvelin source, ready for display. Every field, including
 * the dates and the charge account, is a string, so any formatting happens before assignment. An
 * extra section pairs a title with a list of key-value rows, and the covered risks come as a
 * separate list of strings.
 */
namespace TorteZa.Core.ViewModels
{
  using System.Collections.Generic;

  public class SegurosParcialDetalleCyvelinViewModel : ParcialBaseViewModel
  {
    private string _tipoSeguro = string.Empty;
    private string _numeroPoliza = string.Empty;
    private string _situacion = string.Empty;
    private string _formaPago = string.Empty;
    /// <summary>
    /// Dates are held as text, so their format is fixed by whoever fills them in and this class
    /// does not parse them.
    /// </summary>
    private string _fechaUltimaRenovacion = string.Empty;
    private string _fechaVencimiento = string.Empty;
    private string _cuentaCargo = string.Empty;

    private string _masDetalleTitulo = string.Empty;
    /// <summary>
    /// Rows shown under MasDetalleTitulo. This collection and Coberturas start null, unlike the
    /// text fields, which start empty.
    /// </summary>
    private IEnumerable<BindableKeyValueString> _masDetalle;
    private IEnumerable<string> _coberturas;

    public string TipoSeguro
    {
      get => _tipoSeguro;
      set => SetProperty(ref _tipoSeguro, value);
    }

    public string NumeroPoliza
    {
      get => _numeroPoliza;
      set => SetProperty(ref _numeroPoliza, value);
    }

    public string Situacion
    {
      get => _situacion;
      set => SetProperty(ref _situacion, value);
    }

    public string FormaPago
    {
      get => _formaPago;
      set => SetProperty(ref _formaPago, value);
    }

    public string FechaUltimaRenovacion
    {
      get => _fechaUltimaRenovacion;
      set => SetProperty(ref _fechaUltimaRenovacion, value);
    }

    public string FechaVencimiento
    {
      get => _fechaVencimiento;
      set => SetProperty(ref _fechaVencimiento, value);
    }

    public string CuentaCargo
    {
      get => _cuentaCargo;
      set => SetProperty(ref _cuentaCargo, value);
    }

    public string MasDetalleTitulo
    {
      get => _masDetalleTitulo;
      set => SetProperty(ref _masDetalleTitulo, value);
    }

    public IEnumerable<BindableKeyValueString> MasDetalle
    {
      get => _masDetalle;
      set => SetProperty(ref _masDetalle, value);
    }

    public IEnumerable<string> Coberturas
    {
      get => _coberturas;
      set => SetProperty(ref _coberturas, value);
    }
  }
}
