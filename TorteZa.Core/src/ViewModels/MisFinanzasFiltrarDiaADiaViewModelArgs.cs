/*
 * Defines a navigation argument type with no properties, only a parameterless constructor.
 */
namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasFiltrarDiaADiaViewModelArgs
    {
        public MisFinanzasFiltrarDiaADiaViewModelArgs() : base() { }
    }
}
