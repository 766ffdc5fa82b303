/*
 * Argument type that adds only the selected goal to the BaseViewModelArgs members.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class RetiradaExtraordinariaMetaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
    }
}
