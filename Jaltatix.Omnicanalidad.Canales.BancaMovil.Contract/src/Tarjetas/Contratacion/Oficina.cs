/*
 * Bank office details: codes and names, range, parent and absorbing offices, phone numbers,
 * opening date, territorial data and correspondence window.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class Oficina
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string NombreAbreviado { get; set; }

        public string CodigoSICA { get; set; }
        public string DSICA { get; set; }

        public string Rango { get; set; }
        public string IdRango { get; set; }

        public string OficinaSuperior { get; set; }
        public string OficinaAbsorbedora { get; set; }

        public string Prefijo { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public string Fax { get; set; }
        public string TelefonoAbsorbedora { get; set; }
        /// <summary>
        /// The only date field; nullable, so an unknown opening date stays null.
        /// </summary>
        public DateTime? FechaApertura { get; set; }

        public string DireccionTerritorial { get; set; }
        public string DireccionZona { get; set; }

        public string CAR { get; set; }
        /// <summary>
        /// The correspondence window appears twice: as a plain string here and as a structured
        /// object below.
        /// </summary>
        public string VentanaCorrespondencia { get; set; }

        public VentanaCorrespondencia DatosVentanaCorrespondencia { get; set; }
    }
}
