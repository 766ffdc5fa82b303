/*
 * Carries a goal and the id of its saving method.
 */
namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroPeriodicoViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid MetodoAhorroId { get; set; }
    }
}
