/*
 * Argument holder passed when navigating to an info screen: the pending-signature item to load and
 * a flag telling whether the operation counts as signed.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;


namespace TorteZa.Core.ViewModels.Multifirma.Info;

public class MultiFirmaConfirmingOrdenantesCancelacionFinanciacionInfoViewModelArgs
{
    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    public bool EsOperacionFirmada { get; set; }
}
