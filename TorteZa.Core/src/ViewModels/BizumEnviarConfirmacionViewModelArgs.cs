/*
 * Carries the data passed to the Bizum send confirmation step: the operation data, whether the
 * send is an invitation, and an operation id that can only be set within this assembly.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class BizumEnviarConfirmacionViewModelArgs : BaseViewModelArgs
{
    public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
    public bool EsInvitacion { get; internal set; }
    public string IdOperacion { get; internal set; }
}
