/*
 * Arguments for the Bizum signing screen: the operation data, the stored analysis response, and an
 * invitation flag that can only be set inside this assembly.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.Bizum.Parcial;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarFirmaViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }

        public AnalizarPagoBizumResponse ResultAnalizarBizum { get; set; }
        public bool EsInvitacion { get; internal set; }
    }
}
