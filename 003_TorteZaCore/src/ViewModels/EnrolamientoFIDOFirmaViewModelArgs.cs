using TorteZa.Core.Models.Autenticador;
using TorteZa.Core.Models.Contexto;
using TorteZa.Core.Models.Response.Autenticador;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Interfaces;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.BusinessObject;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argument type for the signing step; it adds no members beyond BaseViewModelArgs.
    /// </summary>
    public class EnrolamientoFIDOFirmaViewModelArgs : BaseViewModelArgs
    {
    }
}
