/*
 * Wizard arguments carrying an account number and a fund number on top of the base arguments.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoInversionViewModelArgs : BaseViewModelArgs
    {
        public string CuentaNumber { get; set; }
        public string FondoNumber { get; set; }
    }
}
