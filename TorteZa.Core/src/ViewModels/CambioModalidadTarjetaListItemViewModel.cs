/*
 * Holds the display state of one card's payment-mode entry: name, number, mode, percentage,
 * minimum amount and the card item it belongs to. Each setter that uses SetProperty notifies bound
 * views. The mode and percentage setters also raise notices for the read-only values computed from
 * them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;

namespace TorteZa.Core.ViewModels
{
    public class CambioModalidadTarjetaListItemViewModel : ParcialBaseViewModel
    {
        private string _nombre;

        public string Nombre { get => _nombre; set => SetProperty(ref _nombre, value); }

        private string _numero;

        public string Numero { get => _numero; set => SetProperty(ref _numero, value); }

        private ModificarModalidadEnum _tipoModalidad;

        public ModificarModalidadEnum TipoModalidad
        {
            get => _tipoModalidad; set
            {
                SetProperty(ref _tipoModalidad, value);
                // ModalidadNombre and Fraccionada have no setters and are computed from
                // TipoModalidad, so without these notices a bound view would keep showing the old
                // label and flag.
                RaisePropertyChanged(nameof(ModalidadNombre));
                RaisePropertyChanged(nameof(Fraccionada));
            }
        }

        public string ModalidadNombre
        {
            get
            {
                // Any mode outside the three handled values yields an empty string instead of a
                // localized label.
                var modalidadNombre = TipoModalidad switch
                {
                    ModificarModalidadEnum.Inmediato => GetLocalizedText("Inmediato"),
                    ModificarModalidadEnum.Diferido => GetLocalizedText("Diferido"),
                    ModificarModalidadEnum.Fraccionado => GetLocalizedText("Fraccionado"),
                    _ => ""
                };

                return modalidadNombre;
            }
        }

        public bool Fraccionada => TipoModalidad == ModificarModalidadEnum.Fraccionado;

        private int _porcentaje;

        public int Porcentaje
        {
            get => _porcentaje; 
            set 
            { 
                SetProperty(ref _porcentaje, value);
                // For Porcentaje 25, PorcentajeStr reads "25%"; this notice keeps that text in
                // step with the number.
                RaisePropertyChanged(nameof(PorcentajeStr));
            }
        }

        public string PorcentajeStr => $"{Porcentaje}%";


        private AmountViewModel _importeMinimo;

        public AmountViewModel ImporteMinimo
        {
            get => _importeMinimo;
            set => SetProperty(ref _importeMinimo, value);
        }

        /// <summary>
        /// Unlike the other properties, changing this one raises no change notice.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }

    }    
}
