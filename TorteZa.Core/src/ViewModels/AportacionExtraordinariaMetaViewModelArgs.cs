/*
 * Navigation argument holding only the selected MetaItemViewModel, on top of the members inherited
 * from BaseViewModelArgs.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaMetaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
    }
}
