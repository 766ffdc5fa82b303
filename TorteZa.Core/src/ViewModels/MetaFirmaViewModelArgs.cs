/*
 * Carries the operation id that MetaDetalleViewModel passes to MetaFirmaViewModel, as a Guid,
 * along with Flat inherited from BaseViewModelArgs.
 */
using System;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public MetaFirmaViewModelArgs()
        {
        }
    }
   
}
