/*
 * Navigation arguments adding account and fund numbers, as strings, to BaseViewModelArgs.
 */
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class AnularOrdenFondosInversionViewModelArgs : BaseViewModelArgs
    {
        public string CuentaNumber { get; set; }
        public string FondoNumber { get; set; }
    }
}
