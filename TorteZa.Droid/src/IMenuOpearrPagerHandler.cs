using TorteZa.Core.Models;

namespace TorteZa.Droid
{
    /// <summary>
    /// Told when the user taps an operation of the operate menu grid.
    /// </summary>
    public interface IMenuOpearrPagerHandler
    {
        void OnItemClicked(Enlace operacion);
    }
}
