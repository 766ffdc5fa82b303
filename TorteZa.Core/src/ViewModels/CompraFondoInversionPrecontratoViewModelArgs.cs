/*
 * Arguments of the fund purchase pre-contract step: the operation ids, the purchase, and the fund
 * documents it requires.
 */
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class CompraFondoInversionPrecontratoViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public FondoInversionOperacionItemViewModel CompraFondo { get; set; }

        /// <summary>
        /// Settable only inside this assembly, as is the next flag.
        /// </summary>
        public IList<DocumentoFondoViewModel> DocumentosFondosRequeridos { get; internal set; }
        public bool DocumentosFondosRequeridosVisible { get; internal set; }
    }
}
