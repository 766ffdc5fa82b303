/*
 * Carries the contracting operation id and its operation data into the card contracting detail
 * screen, along with whatever BaseViewModelArgs holds.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace TorteZa.Core.ViewModels
{
    public class ContratarTarjetaDetalleViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }

        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
    }
}
