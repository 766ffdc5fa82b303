/*
 * Contract for opening the external payment app by URL, store pages for updates and reviews. An
 * enum reports whether that app is missing, needs an update, is compatible or runs on an
 * incompatible platform version.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public enum EstadoTalvotixPay
    {
        AplicacionNoInstalada,
        ActualizacionNecesaria,
        Compatible,
        VersionPlataformaIncompatible,
    }

    public interface IDeepLinkService
    {
        void OpenTalvotixPay(string url);
        void OpenTalvotixPayAppStoreToUpdate();
        void OpenAppStoreToUpdate();
        void OpenAppStoreNoAppClose();
        Task<EstadoTalvotixPay> EstadoTalvotixPay(string query);
        void OpenAppStoreReview();
    }
}
