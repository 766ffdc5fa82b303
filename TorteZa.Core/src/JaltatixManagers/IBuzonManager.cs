/*
 * Declares inbox state shared with callers: a loader for the grouped intro list, a dispose call,
 * and settable counters with an initialization flag; TotalInbox alone is read-only.
 */
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IBuzonManager
    {
        Task<IEnumerable<ItemGroup<BuzonIntroItemViewModel>>> LoadBuzonIntro();
        void DisposeBuzon();
        bool ContadoresInicializados { get; set; }
        int TotalNuevos { get; set; }
        int TotalDestacados { get; set; }
        int TotalInbox { get; }
        int MensajesSinLeerGestor { get; set; }
        int TotalAsuntospendientes { get; set; }
}
}
