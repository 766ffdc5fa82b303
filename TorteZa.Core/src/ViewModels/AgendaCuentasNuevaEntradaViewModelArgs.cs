/*
 * Carries a daily limit amount for trusted accounts and the list of address-book account items;
 * only code in the same assembly can set that list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasNuevaEntradaViewModelArgs : BaseViewModelArgs
    {
        public decimal ImporteLimiteDiarioCuentasConfianza { get; set; }

        public IList<AgendaCuentasProductViewModel> AgendaCuentas { get; internal set; }


    }
}
