using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The certificate filters chosen on the filter screen: the chips shown for them and the values
    /// the list is asked for.
    /// </summary>
    public class CertificadoCuentaFiltroItemViewModel
    {
        public ObservableCollection<KeyValueString> FiltrosAplicados { get; set; }
        public KeyValuePair<int, string>? TipoCertificadoSeleccionado { get; set; }
        public KeyValuePair<int, string>? EstadoSeleccionado { get; set; }
        public DateTime? FechaEmision { get; set; }
        public DateTime? FechaHasta { get; set; }
    }
}
