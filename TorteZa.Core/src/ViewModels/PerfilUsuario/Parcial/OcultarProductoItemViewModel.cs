/*
 * Groups products under one category code. Setting Key stores the code and derives the display
 * title from it, while Productos holds the items in that group.
 */
using TorteZa.Core.Models;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels.PerfilUsuario.Parcial
{
    public class OcultarProductoItemViewModel : ParcialBaseViewModel
    {

		string key;
		public string Key
		{
			get => key;
			// Titulo is refreshed after every assignment, even one that repeats the current value.
			set {
				SetProperty(ref key, value);
                ActualizarTitulo();
            }
		}

		/// <summary>
		/// Plain auto-property, so a change here does not go through SetProperty.
		/// </summary>
		public string Titulo { get; set; }

		ObservableCollection<Productos> productos;
		public ObservableCollection<Productos> Productos { get => productos; set => SetProperty(ref productos, value); }

        void ActualizarTitulo()
        {
            // Maps seven two-letter codes to titles. Any other code, including null, leaves Titulo
            // as it was: setting VA and then XX keeps Valores.
            switch (Key)
            {
                case "PR":
					Titulo = "Préstamos";
					break;
                case "VA":
                    Titulo = "Valores";
					break;
                case "CI":
                    Titulo = "Fondos y Planes pensiones";
					break;
                case "SG":
                    Titulo = "Seguros";
					break;
                case "TS":
                    Titulo = "Tarjetas";
					break;
                case "CO":
                    Titulo = "Comercios";
					break;
                case "AH":
                    Titulo = "Cuentas y Depósitos";
					break;
            }
        }
    }
}
