/*
 * Navigation argument for OficinaDetailViewModel, carrying the branch as a JSON string.
 */
namespace TorteZa.Core
{
    public class OficinaDetailViewModelArgs
    {
        public string SerializedOficina { get; set; }
    }
}
