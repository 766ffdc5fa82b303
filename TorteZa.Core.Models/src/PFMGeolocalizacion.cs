/*
 * Location copied field by field from the contract PfmGeolocalizacion. Coordinates stay strings as
 * given, unlike the double coordinates used by Oficina.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using System;

namespace TorteZa.Core.Models
{
    public class PFMGeolocalizacion
    {
        public string Latitud { get; set; }
        public string Longitud { get; set; }
        public string CalleLinea1 { get; set; }
        public string CalleLinea2 { get; set; }
        public string CodigoPostal { get; set; }
        public String Ciudad { get; set; }

        public PFMGeolocalizacion()
        {
        }

        /// <summary>
        /// The constructor copies all six fields unchanged, without trimming, parsing or null
        /// checks on the values.
        /// </summary>
        public PFMGeolocalizacion(PfmGeolocalizacion geo)
        {
            Latitud = geo.Latitud;
            Longitud = geo.Longitud;
            CalleLinea1 = geo.CalleLinea1;
            CalleLinea2 = geo.CalleLinea2;
            CodigoPostal = geo.CodigoPostal;
            Ciudad = geo.Ciudad;
        }
    }
}
