/*
 * Declares per-key tutorial read tracking and tutorial disabling.
 */
namespace TorteZa.Core.JaltatixManagers;

public interface IBeltelinManager
{

        void DeshabilitarTutoriales();
        bool AyudaLeida(string tutorialKey);
        void MarcarAyudaComoLeido(string tutorialKey);
}
