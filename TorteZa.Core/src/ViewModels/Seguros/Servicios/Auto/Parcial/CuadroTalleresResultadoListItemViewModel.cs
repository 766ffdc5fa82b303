/*
 * List row for one repair shop in search results. The constructor copies the shop's name, street
 * address, and a town line built from its postcode, town and province into notifying properties.
 * It also keeps the shop id both as a string and as the original integer.
 */
namespace TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial
{
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto;

    public class CuadroTalleresResultadoListItemViewModel : ParcialBaseViewModel
    {
        private string _taller;
        private string _direccion;
        private string _ciudad;

        public CuadroTalleresResultadoListItemViewModel(Taller taller)
        {
            this.Taller = taller.Nombre;
            this.Direccion = taller.Domicilio;
            // Produces text in the form "{CodPostal}, {Poblacion} ({Provincia})". Note the comma
            // here, where the map marker's description uses a space.
            this.Ciudad = $"{taller.CodPostal}, {taller.Poblacion} ({taller.Provincia})";
            // Id is the string form of the same number stored in IdReal, so the two always match
            // after construction.
            this.Id = taller.Id.ToString();
            this.IdReal = taller.Id;
        }

        public string Id { get; set; }
        public int IdReal { get; set; }

        public string Taller
        {
            get => _taller;
            set => SetProperty(ref _taller, value);
        }

        public string Direccion
        {
            get => _direccion;
            set => SetProperty(ref _direccion, value);
        }

        public string Ciudad
        {
            get => _ciudad;
            set => SetProperty(ref _ciudad, value);
        }
    }
}
