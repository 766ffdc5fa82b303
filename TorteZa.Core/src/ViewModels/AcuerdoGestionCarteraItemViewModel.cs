/*
 * Plain bindable data for one portfolio-management agreement entry. It holds display text, balance
 * and limit amounts, the account class and subclass, visibility and operability flags, and a
 * collection of fund sub-items.
 */
using System.Collections.Generic;
namespace TorteZa.Core.ViewModels;

public class AcuerdoGestionCarteraItemViewModel : ParcialBaseViewModel
{
    public string Alias { get; set; }
    public int? Orden { get; set; }
    public bool EsOperable { get; set; }

    public string NombreProducto { get; set; }

    public string Numero { get; set; }

    public AmountViewModel Saldo { get; set; }

    public AmountViewModel Limite { get; set; }

    public string ClaseCuenta { get; set; }

    public string SubClaseCuenta { get; set; }

    public bool SinInformacionSaldo { get; set; }

    public bool Oculto { get; set; }

    public bool EsConsultable { get; set; }

    public IEnumerable<AcuerdoGestionCarteraFondosItemViewModel> SubProductos { get; set; }
}
