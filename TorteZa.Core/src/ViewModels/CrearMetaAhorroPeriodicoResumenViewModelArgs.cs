/*
 * Carries a goal item and an operation identifier as navigation arguments for a summary view
 * model.
 */
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.Services;
using System.Resources;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;

namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroPeriodicoResumenViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string IdOperacion { get; set; }
    }
}
