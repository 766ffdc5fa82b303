/*
 * Navigation arguments that add a loan number and alias to BaseViewModelArgs.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class CancelarPrestamoViewModelArgs : BaseViewModelArgs
    {
        public string NumPrestamo { get; set; }
        public string Alias { get; set; }
    }
}
