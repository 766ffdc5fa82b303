using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// The counters of the customer's inbox for the session: new and highlighted letters,
    /// documents to sign and unread messages from the manager. They are loaded with the inbox's
    /// intro and cleared when the session ends.
    /// </summary>
    public class BuzonManager : IBuzonManager
    {
        public bool ContadoresInicializados { get; set; }
        public int TotalNuevos { get; set; }
        public int TotalDestacados { get; set; }
        public int MensajesSinLeerGestor { get; set; }
        public int TotalAsuntospendientes { get; set; }

        /// <summary>Everything waiting for the customer in the inbox.</summary>
        public int TotalInbox => TotalNuevos + TotalAsuntospendientes + MensajesSinLeerGestor;

        /// <summary>
        /// Loads the counters from the bank; the intro lists no entries of its own, so no groups
        /// come back.
        /// </summary>
        public async Task<IEnumerable<ItemGroup<BuzonIntroItemViewModel>>> LoadBuzonIntro()
        {
            var contadores = await Mvx.IoCProvider.Resolve<ICorrespondenciaManager>().GetContadores(false);
            TotalNuevos = contadores.TotalNoLeidos;
            TotalDestacados = contadores.DestacadosNoLeidos;
            TotalAsuntospendientes = contadores.DocumentosAFirmar;
            return Enumerable.Empty<ItemGroup<BuzonIntroItemViewModel>>();
        }

        public void DisposeBuzon()
        {
            ContadoresInicializados = false;
            TotalNuevos = 0;
            TotalDestacados = 0;
            MensajesSinLeerGestor = 0;
            TotalAsuntospendientes = 0;
        }
    }
}
