/*
 * Fixes both type arguments of the two-argument base to string and bool.
 */
namespace TorteZa.Core.ViewModels
{
    public class BaseOperativesViewModel : BaseOperativesViewModel<string, bool>
    {
    }
}
