/*
 * Holds an optional error text and an EsActivacion flag that defaults to true when not set.
 */
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class NotificacionesConfiguracionRestaurarErrorViewModelArgs
    {
        public String? Error { get; set; }
        public Boolean EsActivacion { get; set; } = true;
    }
}
