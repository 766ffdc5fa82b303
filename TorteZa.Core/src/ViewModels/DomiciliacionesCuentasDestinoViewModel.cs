/*
 * Pairs a list of DomiciliacionInfoViewModel items with a list of destination IBAN strings.
 */
using System.Collections.Generic;
namespace TorteZa.Core.ViewModels;

public class DomiciliacionesCuentasDestinoViewModel : BaseViewModel
{
    public DomiciliacionesCuentasDestinoViewModel()
    {
        
    }
    public List<DomiciliacionInfoViewModel> Domiciliaciones { get; set; }
    public List<string> CuentasDestinoIban { get; set; }
}
