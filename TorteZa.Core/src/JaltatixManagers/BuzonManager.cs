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
    public class BuzonManager : BaseLocalizableManager, IBuzonManager
    {
        public bool ContadoresInicializados { get; set; }
        public int TotalNuevos { get; set; }
        public int TotalDestacados { get; set; }
        public int MensajesSinLeerGestor { get; set; }
        public int TotalAsuntospendientes { get; set; }

        /// <summary>Everything waiting for the customer in the inbox.</summary>
        public int TotalInbox => TotalNuevos + TotalAsuntospendientes + MensajesSinLeerGestor;

        /// <summary>
        /// Loads the counters from the bank and gives the intro's entries: the letters, the
        /// documents to sign and those signed.
        /// </summary>
        public async Task<IEnumerable<ItemGroup<BuzonIntroItemViewModel>>> LoadBuzonIntro()
        {
            var contadores = await Mvx.IoCProvider.Resolve<ICorrespondenciaManager>().GetContadores(false);
            TotalNuevos = contadores.TotalNoLeidos;
            TotalDestacados = contadores.DestacadosNoLeidos;
            TotalAsuntospendientes = contadores.DocumentosAFirmar;
            var entradas = new List<BuzonIntroItemViewModel>
            {
                Entrada("Correspondencia", typeof(CorrespondenciaViewModel)),
                Entrada("AsuntosPendientes", typeof(BuzonAsuntosPendientesViewModel)),
                Entrada("DocumentosFirmados", typeof(BuzonDocumentosFirmadosViewModel))
            };
            return new[] { new ItemGroup<BuzonIntroItemViewModel>(0, GetLocalizedText(typeof(BuzonIntroViewModel), "Documentos"), entradas) };
        }

        private BuzonIntroItemViewModel Entrada(string clave, Type viewModelType) =>
            new BuzonIntroItemViewModel { Title = GetLocalizedText(typeof(BuzonIntroViewModel), clave), ViewModelType = viewModelType };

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
