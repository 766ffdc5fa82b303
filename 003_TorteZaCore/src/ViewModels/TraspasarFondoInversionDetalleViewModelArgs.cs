using TorteZa.Core.Constants;
using TorteZa.Core.Handlers;
using TorteZa.Core.Helpers;
using TorteZa.Core.Helpers.Navigation;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Emails.Csi;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Enums;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.Request;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Personas.Cliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Personas.Firmantes;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transversales;
using MvvmCross;
using System;
using static TorteZa.Core.Constants.ModalButtonsAction;
using static Jaltatix.Omnicanalidad.Canal.Tecnologia.Proveedores.Services.Datagate.V2.ClienteDatagateService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the operation id, the transaction id and the transfer details into the detail
    /// screen; these are the same fields that the confirmation and summary arguments carry.
    /// </summary>
    public class TraspasarFondoInversionDetalleViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public TraspasarFondoInversionItemViewModel Traspaso { get; set; }
    }
}
