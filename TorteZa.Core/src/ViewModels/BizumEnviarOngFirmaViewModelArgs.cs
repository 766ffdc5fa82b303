/*
 * Carries a Bizum operation's display data and its payment analysis response between wizard
 * screens.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.ViewModels.Bizum.Parcial;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarOngFirmaViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
        public AnalizarPagoBizumResponse ResultAnalizarBizum { get; set; }
    }
}
