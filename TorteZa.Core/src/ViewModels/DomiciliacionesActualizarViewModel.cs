/*
 * Holds the data for one update of several DomiciliacionInfoViewModel items: the origin and
 * destination accounts, a Firma string, the modification type and a total count.
 */
using System.Collections.Generic;
namespace TorteZa.Core.ViewModels;

public class DomiciliacionesActualizarViewModel
{
    public List<DomiciliacionInfoViewModel> Domiciliaciones { get; set; }
    public CuentaItemViewModel CuentaOrigen { get; set; }
    public CuentaItemViewModel CuentaDestino { get; set; }
    public string Firma { get; set; }
    public DomiciliacionTipoModificacion TipoModificacion { get; set; }
    public int NumeroTotalDomiciliaciones { get; set; }
}
