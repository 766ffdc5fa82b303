/*
 * Carries TarjetaProduct, CVV, InfoDocumentoIneTarjetaResponse and IdOperacion into
 * ActivarTarjetaViewModel; the last two have internal setters, so only code in this assembly
 * assigns them.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ActivarTarjetaViewModelArgs : BaseViewModelArgs
    {
        public TarjetaManagerModel TarjetaProduct { get; set; }

        public string CVV { get; set; }

        public GetInfoDocumentoIneTarjetaResponse InfoDocumentoIneTarjetaResponse { get; internal set; }

        public Guid IdOperacion { get; internal set; }
    }

}
