/*
 * Describes one state in an order's state history for binding, with localized "since" and "last
 * queried" texts derived from the two dates.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using System;


namespace TorteZa.Core.ViewModels
{
    public class CorreosCashOperacionEstadoViewModel : ParcialBaseViewModel
    {
        EstadoOrden _estado;
        string _nombre;
        DateTime? _fechaDesde;
        DateTime? _fechaUltimaConsulta;
        string _descripcion;
        bool _isEstadoActual;

        public EstadoOrden Estado { get => _estado; set => SetProperty(ref _estado, value); }
        public string Nombre { get => _nombre; set => SetProperty(ref _nombre, value); }
        /// <summary>
        /// Setting a date also notifies its text property, since that text is computed and bindings
        /// would otherwise keep showing the old value.
        /// </summary>
        public DateTime? FechaDesde { get => _fechaDesde; set { SetProperty(ref _fechaDesde, value); RaisePropertyChanged(nameof(FechaDesdeStr)); } }
        /// <summary>
        /// Format is day/month/year hour:minute followed by "h"; a null date leaves just the label,
        /// a space and "h".
        /// </summary>
        public string FechaDesdeStr { get => $"{GetLocalizedText("Desde")} {FechaDesde?.ToString("dd/MM/yyyy HH:mm")}h"; }
        public DateTime? FechaUltimaConsulta { get => _fechaUltimaConsulta; set { SetProperty(ref _fechaUltimaConsulta, value); RaisePropertyChanged(nameof(FechaUltimaConsultaStr)); } }
        public string FechaUltimaConsultaStr { get => $"{GetLocalizedText("UltimaConsulta")} {FechaUltimaConsulta?.ToString("dd/MM/yyyy HH:mm")}h"; }
        public string Descripcion { get => _descripcion; set => SetProperty(ref _descripcion, value); }
        public bool IsEstadoActual { get => _isEstadoActual; set => SetProperty(ref _isEstadoActual, value); }
    }
}
