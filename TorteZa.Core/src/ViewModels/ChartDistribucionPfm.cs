/*
 * Describes one period of a distribution chart: its start and end dates, a FechaString label, a
 * total as a number and as a string, and a gradient value. The two visibility flags, for the
 * discreet amount and for the tooltip, both start false. They are the only members set through
 * SetProperty.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class ChartDistribucionPfm : ParcialBaseViewModel
    {
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
        public string FechaString { get; set; }
        public double Total { get; set; }
        public string TotalString { get; set; }
        public double Gradiente { get; set; }

        private bool _importeDiscretoVisible = false;
        private bool _toolTipVisible = false;

        public string ImporteDiscreto { get; set; }
        public bool ImporteDiscretoVisible
        {
            get { return _importeDiscretoVisible; }
            set { SetProperty(ref _importeDiscretoVisible, value); }
        }
        public bool ToolTipVisible
        {
            get { return _toolTipVisible; }
            set { SetProperty(ref _toolTipVisible, value); }
        }
    }
}
