/*
 * Account filter kinds with explicit values 0 to 10, covering date presets and bounds, amount
 * bounds, debit or credit, and text fields.
 */
namespace TorteZa.Core.ViewModels;

public enum TipoFiltroCuentas
{
    Ultimos90Dias = 0,
    MesAnterior = 1,
    AnnoActual = 2,
    FechaHasta = 3,
    FechaDesde = 4,
    ImporteDesde = 5,
    ImporteHasta = 6,
    Abono = 7,
    Cargo = 8,
    Concepto = 9,
    Descripcion = 10
}
