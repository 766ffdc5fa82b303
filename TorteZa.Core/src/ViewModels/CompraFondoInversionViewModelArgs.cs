/*
 * Navigation arguments that add two string values, an account number and a fund number, to
 * BaseViewModelArgs.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    public class CompraFondoInversionViewModelArgs : BaseViewModelArgs
    {
        public string CuentaNumber { get; set; }
        public string FondoNumber { get; set; }
    }
}
