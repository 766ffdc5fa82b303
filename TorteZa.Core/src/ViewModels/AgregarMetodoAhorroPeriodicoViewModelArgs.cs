/*
 * Carries a goal and an operation id for navigation, with the id typed as Guid, where the summary
 * arguments keep it as a string.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using System;

namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroPeriodicoViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public Guid IdOperacion { get; set; }
    }
}
