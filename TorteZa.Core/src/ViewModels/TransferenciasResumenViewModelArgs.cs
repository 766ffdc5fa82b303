/*
 * Carries the operation data and both parties to the transfer summary step, plus optional values
 * for an international operation, a reference number and a VoP check result.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

using static Microsoft.Maui.ApplicationModel.Permissions;

namespace TorteZa.Core.ViewModels;

public class TransferenciasResumenViewModelArgs : BaseViewModelArgs
{
    public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
    public UsuarioBeneficiarioDto Beneficiario { get; set; }
    public UsuarioOrdenanteDto Ordenante { get; set; }
    public bool EsDesdeAgenda { get; set; }
    /// <summary>
    /// Only code in this assembly can assign this property, while any caller can read it; the same
    /// holds for ResultVoP.
    /// </summary>
    public OperacionTransferenciaInternacional OperacionInternacional { get; internal set; }
    public string? NumReferencia { get; set; }
    public ValidarVopResponse? ResultVoP { get; internal set; }
}
