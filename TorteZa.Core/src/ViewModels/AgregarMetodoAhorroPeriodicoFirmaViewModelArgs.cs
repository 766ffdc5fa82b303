/*
 * Holds the arguments for the signature step, which the detail screen fills with the goal, the
 * operation id and the transfer list.
 */
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroPeriodicoFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public System.Guid IdOperacion { get; set; }
        public List<TransferenciaPeriodica> NuevaTransferenciaPeriodica { get; set; }
    }
}
