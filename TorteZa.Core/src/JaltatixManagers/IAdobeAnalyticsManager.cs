/*
 * Contract for an analytics service: TrackState and TrackAction carry string key-value data,
 * SetPrivacyStatus takes a nullable flag, and two methods return awaitable tasks.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IAdobeAnalyticsManager
    {
        void TrackState(string state, Dictionary<string, string> data);
        void TrackAction(string action, Dictionary<string, string> data);
        void SetPrivacyStatus(bool? accepted);
        Task GetIdVisitanteAdobe();
        Task AsociarNiciToIdInvitado();
    }
}
