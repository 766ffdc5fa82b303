/*
 * Plain data holder for one Bizum summary entry: contact, amount, account, photo bytes and fraud
 * evaluation. Its auto-properties raise no change notification themselves.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class BizumResumenItemViewModel : ParcialBaseViewModel
    {
        public string Telefono { get; set; }
        public string Nombre { get; set; }

        public string AliasBizum { get; set; }
        public string Concepto { get; set; }
        public string Cantidad { get; set; }
        public string Cuenta { get; set; }
        public AmountViewModel Importe { get; set; }
        public byte[] Foto { get; set; }
        public string Mensaje { get; set; }
        public bool HasBizum { get; set; }

        public DatosFraude Evaluacion { get; set; }

        /// <summary>
        /// The setter is internal, so only code in the same assembly can assign the source IBAN.
        /// </summary>
        public string IbanOrigen { get; internal set; }
    }
}
