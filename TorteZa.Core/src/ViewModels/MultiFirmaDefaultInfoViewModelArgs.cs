/*
 * Holds the navigation arguments of a multi-signature detail screen: the pending item to show and
 * whether it is already signed.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaDefaultInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        public bool EsOperacionFirmada { get; set; }
    }
}
