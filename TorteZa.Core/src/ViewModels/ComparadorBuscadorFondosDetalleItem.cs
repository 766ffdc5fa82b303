/*
 * One fund in a comparison, with text fields, nullable flags, a PoliticaInversion for the tooltip
 * and a command that receives the item itself. These are auto-properties, so a change made after
 * binding raises no PropertyChanged.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ComparadorBuscadorFondosDetalleItem:ParcialBaseViewModel
    {
        public string Nombre {get; set;}
        public string Descripcion {get; set;}
        public bool EsCambioPoliticaInversora {get; set;}
        public bool? VolatilidadInferior3Anios {get; set;}
        public string VolatilidadInferior3AniosText {get; set;}
        public bool? Sostenible {get; set;}
        public string HorizonteTemporal {get; set;}
        public string PorcentajeCostesRecurrentes {get; set;}
        public PoliticaInversion TooltipInformacion {get; set;}
        public IMvxAsyncCommand<ComparadorBuscadorFondosDetalleItem> CambioPoliticaCommand {get; set;}
    }
}
