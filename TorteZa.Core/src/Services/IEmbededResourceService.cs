/*
 * Returns the text of an embedded resource found by its file name.
 */
namespace TorteZa.Core.Services
{
    public interface IEmbededResourceService
    {
        string GetEmbeddedResourceString(string resourceFileName);
    }
}
