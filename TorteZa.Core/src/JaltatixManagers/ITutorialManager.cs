/*
 * Synchronous check-and-mark pair for the Beltelin bienvenida; the interface extends IDisposable,
 * so holders must dispose it.
 */
namespace TorteZa.Core.JaltatixManagers
{
    public interface ITutorialManager : IDisposable
    {
        bool MostrarBienvenidaBeltelin();
        void MarcarBienvenidaBeltelinComoVisto();

    }
}
