/*
 * Navigation argument holding a loan number and alias on top of the base argument fields.
 */
namespace TorteZa.Core.ViewModels
{
    using MvvmCross.ViewModels;
    using MvvmCross.Commands;

    public class AmortizacionPrestamoParcialViewModelArgs : BaseViewModelArgs
    {
        public string NumPrestamo { get; set; }
        public string Alias { get; set; }
    }
}
