/*
 * Describes a medical directory whose properties all carry DataAnnotations Required. The int and
 * bool properties can never be null, so any value passes. Only Descripcion fails, when it is null
 * or empty.
 */
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
    public class CuadroMedico
    {
        [Required]
        public int Id { get; set; }

        [Required]
        public int Version { get; set; }

        [Required]
        public string Descripcion { get; set; }

        [Required]
        public bool Publicitado { get; set; }

        [Required]
        public bool Restringido { get; set; }
    }
}
