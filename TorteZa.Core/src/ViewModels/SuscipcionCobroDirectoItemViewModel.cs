/*
 * Holds one subscription entry as bindable properties: two operation identifiers, a name, a start
 * date with its display text, and an Inicial string. Every setter goes through SetProperty, so
 * bound views are notified of changes.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
using TorteZa.Core.Models.Jaltatix;
using System;

namespace TorteZa.Core.ViewModels
{
    public class SuscipcionCobroDirectoItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// The cancellation flow sends IdOperacionCecaPadre in its start request, while the
        /// approval flow sends IdOperacionCeca.
        /// </summary>
        private string _IdOperacionCecaPadre;
        public string IdOperacionCecaPadre
        {
            get { return _IdOperacionCecaPadre; }
            set
            {
                SetProperty(ref _IdOperacionCecaPadre, value);
            }
        }
        private string _IdOperacionCeca;
        public string IdOperacionCeca
        {
            get { return _IdOperacionCeca; }
            set
            {
                SetProperty(ref _IdOperacionCeca, value);
            }
        }
        private string _Nombre;
        public string Nombre
        {
            get { return _Nombre; }
            set
            {
                SetProperty(ref _Nombre, value);
            }
        }
        private DateTime? _FechaInicio;
        public DateTime? FechaInicio
        {
            get { return _FechaInicio; }
            set
            {
                SetProperty(ref _FechaInicio, value);
                // FechaInicioStr is recomputed on every set. A value becomes the prefix followed
                // by a zero-padded day, month and four-digit year, with '/' replaced by the
                // current culture's date separator; null gives an empty string.
                FechaInicioStr = FechaInicio != null ? "Fecha de inicio: " + FechaInicio.Value.ToString("dd/MM/yyyy") : string.Empty;

            }
        }
        /// <summary>
        /// A value assigned directly here is replaced the next time FechaInicio is set.
        /// </summary>
        private string _FechaInicioStr;
        public string FechaInicioStr
        {
            get { return _FechaInicioStr; }
            set { SetProperty(ref _FechaInicioStr, value); }
        }
        private string _Inicial;
        public string Inicial
        {
            get { return _Inicial; }
            set { SetProperty(ref _Inicial, value); }
        }
    }
}
