/*
 * Holds what the confirmation screen forwards to the summary step: the goal, the saving method id,
 * the operation id and the modified percentage-of-income transfer, whose setter is internal to
 * this assembly.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroPorcentajeResumenViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid MetodoAhorroId { get; set; }
        public string IdOperacion { get; set; }
        public AhorroPorcentualIngreso TransferenciaMetaModificada { get; internal set; }

    }

}
