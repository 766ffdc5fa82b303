/*
 * Arguments for the signing step, filled by the detail step's continue command with the raw
 * payment values that step received plus its operation date.
 */
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels
{
    public class PagoImpuestosFirmaViewModelArgs : BaseViewModelArgs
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
        public AmountViewModel Importe { get; set; }
        /// <summary>
        /// Already formatted text, not a DateTime: the detail step stores its
        /// day/abbreviated-month/year string here.
        /// </summary>
        public string FechaOperacion { get; set; }
    }
}
