/*
 * Carries the Meta and IBAN to the signature step. Iban can only be set inside this assembly.
 */
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class EliminarMetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string Iban { get; internal set; }
    }
}
