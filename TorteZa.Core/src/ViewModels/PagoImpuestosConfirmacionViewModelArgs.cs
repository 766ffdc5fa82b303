/*
 * Carries the values of a tax payment from one screen to the next as plain settable properties
 * with no logic.
 */
using System;

namespace TorteZa.Core.ViewModels;
public class PagoImpuestosConfirmacionViewModelArgs : BaseViewModelArgs
{
    public bool DomiciliarPago { get; set; }
    public bool CamposCargadosDesdeScanner { get; set; }

    public CuentaItemViewModel CuentaSeleccionada { get; set; }

    public string Emisora { get; set; }

    public string Sufijo { get; set; }

    public string IdentificacionJustificante { get; set; }

    public string Referencia { get; set; }

    public string Nif { get; set; }

    public string Expendiente { get; set; }

    public string FechaDevengo { get; set; }

    public string DatoEspecifico { get; set; }

    /// <summary>
    /// The amount travels as an AmountViewModel, while the dates travel as preformatted strings.
    /// </summary>
    public AmountViewModel Importe { get; set; }

    public string FechaOperacion { get; set; }

    public Guid IdOperacion { get; set; }
}
