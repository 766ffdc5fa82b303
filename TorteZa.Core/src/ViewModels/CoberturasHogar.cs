/*
 * Holds one home insurance coverage option as a bindable item: a numeric code, description, extra
 * information, display order and a selection flag, each raising change notification through
 * SetProperty. SeleccionarCoberturaOpcionalCommand takes the item itself as its parameter and is
 * only stored here, so it stays null until a caller assigns one.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;


namespace TorteZa.Core.ViewModels
{
    public class CoberturasHogar : ParcialBaseViewModel
    {
        private int _Codigo;
        private string _Descripcion;
        private string _InformacionExtra;
        private int _Orden;
        /// <summary>
        /// Seleccionada is a plain flag; nothing in this class reacts to it or deselects other
        /// items.
        /// </summary>
        private bool _Seleccionada;
        private IMvxCommand<CoberturasHogar> _seleccionarCoberturaOpcionalCommand;

        public int Codigo
        {
            get => _Codigo;
            set => SetProperty(ref _Codigo, value);
        }
        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }
        public string InformacionExtra
        {
            get => _InformacionExtra;
            set => SetProperty(ref _InformacionExtra, value);
        }
        public int Orden
        {
            get => _Orden;
            set => SetProperty(ref _Orden, value);
        }
        public bool Seleccionada
        {
            get => _Seleccionada;
            set => SetProperty(ref _Seleccionada, value);
        }
        public IMvxCommand<CoberturasHogar> SeleccionarCoberturaOpcionalCommand
        {
            get
            {
                return _seleccionarCoberturaOpcionalCommand;
            }
            set
            {
                SetProperty(ref _seleccionarCoberturaOpcionalCommand, value);
            }
        }
    }
}
