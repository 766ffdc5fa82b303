/*
 * Plain holder for one operation's data: a source account, recipient lists before and after
 * validation, two amounts, two texts and raw image bytes, all as auto-properties without
 * SetProperty calls.
 */
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels.Bizum.Parcial
{
    public class BizumDatosOperacionItemViewModel
    {
        public CuentaBizumItemViewModel CuentaOrigen { get; set; }
        /// <summary>
        /// Neither list is initialized here, so both stay null until assigned.
        /// </summary>
        public List<BizumDestinatarioViewModel> Destinatarios { get; set; }
        public List<BizumDestinatarioValidadoItemViewModel> DestinatariosValidados { get; set; }
        public AmountViewModel ImporteIndividual { get; set; }
        public AmountViewModel Importe { get; set; }
        public string Concepto { get; set; }
        public string Mensaje { get; set; }
        public byte[] Foto { get; set; }
    }
}
