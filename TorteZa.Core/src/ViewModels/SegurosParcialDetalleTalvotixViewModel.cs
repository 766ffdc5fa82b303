/*
 * Holds the general information of a policy from the Talvotix source as an ordered list of
 * bindable key-value rows, null until assigned.
 */
namespace TorteZa.Core.ViewModels
{
  using System.Collections.Generic;

  public class SegurosParcialDetalleTalvotixViewModel : ParcialBaseViewModel
  {
    private IList<BindableKeyValueString> _informacionGeneral;

    public IList<BindableKeyValueString> InformacionGeneral
    {
      get => _informacionGeneral;
      set => SetProperty(ref _informacionGeneral, value);
    }
  }
}
