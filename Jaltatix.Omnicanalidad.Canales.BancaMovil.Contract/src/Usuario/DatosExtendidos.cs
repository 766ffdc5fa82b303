/*
 * Holds extra personal data: CNAE, civil status, studies, two dates, a private banking manager
 * flag, nationality and countries, profession and an identification value.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    /// <summary>
    /// Contact details beyond the basic ones.
    /// </summary>
    public class DatosExtendidos
    {
        public string CNAE { get; set; }
        public string EstadoCivil { get; set; }
        public string Estudios { get; set; }
        /// <summary>
        /// Both dates are nullable, so null means not supplied; MarcaGestorBancaPrivada defaults to
        /// false.
        /// </summary>
        public DateTime? FechaIngreso { get; set; }
        public DateTime? FechaNacimiento { get; set; }
        public bool MarcaGestorBancaPrivada { get; set; }
        public string Nacionalidad { get; set; }
        public string PaisNacimiento { get; set; }
        public string PaisResidencia { get; set; }
        public string Profesion { get; set; }
        public string ValorIdentificacion { get; set; }
    }
}
