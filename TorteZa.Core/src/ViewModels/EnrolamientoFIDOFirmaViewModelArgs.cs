/*
 * An argument type that adds no members to BaseViewModelArgs.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class EnrolamientoFIDOFirmaViewModelArgs : BaseViewModelArgs
    {
    }
}
