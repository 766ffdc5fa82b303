/*
 * Turns a medical or dental centre into one bindable row of a results list: name, street and a
 * combined location line, plus both identifiers. The two constructors fill the same properties the
 * same way.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoResultadoListItemViewModel : ParcialBaseViewModel
    {
        public CuadroMedicoResultadoListItemViewModel(CentroMedico centroMedico)
        {
            CentroMedico = centroMedico.Denominacion;

            var domicilio = centroMedico.Domicilio;

            Direccion = domicilio.Direccion.Nombre;
            // Example: postal code 28001, town Alcala and province Madrid give "28001, Alcala
            // (Madrid)".
            Ciudad = $"{domicilio.CodigoPostal}, {domicilio.Poblacion} ({domicilio.Provincia})";

            Id = centroMedico.IdCentro;
            IdReal = centroMedico.IdReal;
        }

        /// <summary>
        /// Mirrors the medical constructor so dental results render with identical text.
        /// </summary>
        public CuadroMedicoResultadoListItemViewModel(CentroDental centroDental)
        {
            CentroMedico = centroDental.Denominacion;

            var domicilio = centroDental.Domicilio;

            Direccion = domicilio.Direccion.Nombre;
            Ciudad = $"{domicilio.CodigoPostal}, {domicilio.Poblacion} ({domicilio.Provincia})";

            Id = centroDental.IdCentro;
            IdReal = centroDental.IdReal;
        }

        /// <summary>
        /// Id and IdReal are plain properties with no change notification; only the three text
        /// properties notify through SetProperty.
        /// </summary>
        public string Id { get; set; }

        public int IdReal { get; set; }

        private string _centroMedico;
        public string CentroMedico
        {
            get => _centroMedico;
            set => SetProperty(ref _centroMedico, value);
        }

        private string _direccion;
        public string Direccion
        {
            get => _direccion;
            set => SetProperty(ref _direccion, value);
        }

        private string _ciudad;
        public string Ciudad
        {
            get => _ciudad;
            set => SetProperty(ref _ciudad, value);
        }
    }
}
