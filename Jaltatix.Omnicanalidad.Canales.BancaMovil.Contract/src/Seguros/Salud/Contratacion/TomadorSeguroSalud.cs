using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
    /// <summary>
    /// Seguros para la salud: Datos del Tomador del seguro
    /// </summary>
    public class TomadorSeguroSalud : AseguradoBaseSalud
    {
        /// <summary>
        /// Nombre del tomador
        /// </summary>
        [RegularExpression(@"^[A-Za-zÑñáéíóúÁÉÍÓÚ ]+$", ErrorMessage = "El Campo Nombre solo puede contener caracteres alfabéticos y espacios.")]
        [MaxLength(30, ErrorMessage = "La longitud máxima del campo es de 30 caracteres")]
        [Required(ErrorMessage = "El campo Nombre es obligatorio.")]
        public string? Nombre { get; set; }

        /// <summary>
        /// Primer apellido del tomador
        /// </summary>
        [RegularExpression(@"^[A-Za-zÑñáéíóúÁÉÍÓÚ]+$", ErrorMessage = "El Campo Primer Apellido solo puede contener caracteres alfabéticos.")]
        [MaxLength(40, ErrorMessage = "La longitud máxima del campo es de 40 caracteres")]
        [Required(ErrorMessage = "El campo Apellido1 es obligatorio.")]
        public string? Apellido1 { get; set; }

        /// <summary>
        /// Segundo apellido del tomador
        /// </summary>
        [RegularExpression(@"^[A-Za-zÑñáéíóúÁÉÍÓÚ ]+$", ErrorMessage = "El Campo Segundo Apellido solo puede contener caracteres alfabéticos y espacios.")]
        [MaxLength(40, ErrorMessage = "La longitud máxima del campo es de 40 caracteres")]
        [Required(ErrorMessage = "El campo Apellido2 es obligatorio.")]
        public string? Apellido2 { get; set; }

        /// <summary>
        /// Provincia del tomador
        /// </summary>
        [RegularExpression(@"^[A-Za-zÑñáéíóúÁÉÍÓÚ ]+$", ErrorMessage = "El Campo Provincia solo puede contener caracteres alfabéticos y espacios.")]
        [MaxLength(50, ErrorMessage = "La longitud máxima del campo es de 50 caracteres")]
        public string? Provincia { get; set; }

        /// <summary>
        /// Código postal del tomador
        /// </summary>
        [RegularExpression(@"^[0-9]+$", ErrorMessage = "El Campo CodigoPostal solo puede contener caracteres alfanuméricos.")]
        [MaxLength(5, ErrorMessage = "La longitud máxima del campo es de 5 caracteres")]
        [Required(ErrorMessage = "El campo CodigoPostal es obligatorio.")]
        public string? CodigoPostal { get; set; }

        /// <summary>
        /// Dirección del tomador
        /// </summary>
        [RegularExpression(@"^[A-Za-zÑñáéíóúÁÉÍÓÚ0-9 ]+$", ErrorMessage = "El campo Dirección sólo puede contener caracteres alfanuméricos y espacios.")]
        [MaxLength(25, ErrorMessage = "La longitud máxima del campo es de 25 caracteres.")]
        public string? Domicilio { get; set; }

        /// <summary>
        /// Población del tomador
        /// </summary>
        [RegularExpression(@"^[A-Za-zÑñáéíóúÁÉÍÓÚ ]+$", ErrorMessage = "El campo Población sólo puede contener caracteres alfabéticos y espacios.")]
        [MaxLength(40, ErrorMessage = "La longitud máxima del campo es de 40 caracteres.")]
        public string? Poblacion { get; set; }

        /// <summary>
        /// Localidad del tomador
        /// </summary>
        [RegularExpression(@"^[A-Za-zÑñáéíóúÁÉÍÓÚ ]+$", ErrorMessage = "El campo Localidad sólo puede contener caracteres alfabéticos y espacios.")]
        [MaxLength(40, ErrorMessage = "La longitud máxima del campo es de 40 caracteres.")]
        public string? Localidad { get; set; }

        /// <summary>
        /// Dirección del tomador (datos segurValua)
        /// </summary>
        [RegularExpression(@"^[A-Za-zÑñáéíóúÁÉÍÓÚ0-9 ]+$", ErrorMessage = "El campo Direccion sólo puede contener caracteres alfanuméricos y espacios.")]
        [MaxLength(25, ErrorMessage = "La longitud máxima del campo es de 25 caracteres")]
        public string? Direccion { get; set; }

        /// <summary>
        /// Teléfono del tomador
        /// </summary>
        [RegularExpression(@"^(6|7)[0-9]*$", ErrorMessage = "El campo Teléfono provisto solo puede contener caracteres alfabéticos.")]
        [MaxLength(9, ErrorMessage = "La longitud máxima del campo es de 9 caracteres")]
        public string? Telefono { get; set; }

        /// <summary>
        /// Tomador igual al asegurado
        /// </summary>
        public bool TomadorIgualAsegurado { get; set; }
    }
}
