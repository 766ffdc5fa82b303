/*
 * Argument type for the documentation-confirmed screen; it adds no members.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AltaTalvotixDirectoDocumentacionConfirmadaViewModelArgs : BaseViewModelArgs
    {
    }
}
