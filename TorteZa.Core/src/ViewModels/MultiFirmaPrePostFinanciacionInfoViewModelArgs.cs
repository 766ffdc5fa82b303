/*
 * Plain data holder that pairs a pending-signature list item with a flag telling whether that
 * operation is already signed. It has no behaviour of its own.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels;
public class MultiFirmaPrePostFinanciacionInfoViewModelArgs
{
    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    public bool EsOperacionFirmada { get; set; }
}
