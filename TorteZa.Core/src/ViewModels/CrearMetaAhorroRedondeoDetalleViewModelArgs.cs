/*
 * Arguments that carry a rounding goal, its linked card list and operation id into a wizard
 * screen.
 */
namespace TorteZa.Core.ViewModels;

public class CrearMetaAhorroRedondeoDetalleViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }
    public List<String> TarjetasAsociadas { get; set; }
    public Guid IdOperacion { get; set; }
}
