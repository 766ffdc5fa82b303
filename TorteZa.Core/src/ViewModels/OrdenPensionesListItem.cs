/*
 * Turns one pension order record into a display row. The constructor maps the record to an
 * operation label, an amount, a state text and formatted dates, and Seleccionada is the only
 * property that notifies bound views when it changes. A null record leaves every property at its
 * default.
 */
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using System;

namespace TorteZa.Core.ViewModels
{
    public class OrdenPensionesListItem : ParcialBaseViewModel
    {
        private bool _Seleccionada;

        public OrdenPensionesListItem(OrdenPlan movimiento)
        {
            if (movimiento != null)
            {
                this.Id = movimiento.IdOperacion.ToString();
                this.Nombre = movimiento.NombrePlan;
                this.Anulable = movimiento.PermiteAnulacion;

                //Si es aportacion normal
                if (movimiento.TipoAportacion == TipoOperacionPlanesEnum.AportacionPlan)
                {
                    // Each known TipoAportacion sets its own label and enum value. A cancel action
                    // replaces the label with 'Anulación', while TipoOperacionPlanes keeps the
                    // contribution type. Any other TipoAportacion leaves both properties at their
                    // defaults.
                    this.TipoOperacion = "Aportación Plan";

                    if (movimiento.TipoAccion == TipoAccionPlanesEnum.Anular)
                    {
                        this.TipoOperacion = "Anulación";
                    }

                    this.TipoOperacionPlanes = TipoOperacionPlanesEnum.AportacionPlan;

                }
                //Si es aportacion periodica
                if (movimiento.TipoAportacion == TipoOperacionPlanesEnum.AportacionPeriodica)
                {
                    this.TipoOperacion = "Aportación Periódica";

                    if (movimiento.TipoAccion == TipoAccionPlanesEnum.Anular)
                    {
                        this.TipoOperacion = "Anulación";
                    }

                    this.TipoOperacionPlanes = TipoOperacionPlanesEnum.AportacionPeriodica;
                }
                //Si es traspaso entre planes
                if (movimiento.TipoAportacion == TipoOperacionPlanesEnum.TraspasoEntrePlanes)
                {
                    this.TipoOperacion = "Aportación entre planes";

                    if (movimiento.TipoAccion == TipoAccionPlanesEnum.Anular)
                    {
                        this.TipoOperacion = "Anulación";
                    }

                    this.TipoOperacionPlanes = TipoOperacionPlanesEnum.TraspasoEntrePlanes;
                }

                // External transfers follow the same pattern as the three cases above.
                if (movimiento.TipoAportacion == TipoOperacionPlanesEnum.TraspasoExterno)
                {
                    this.TipoOperacion = "Traspaso externo";

                    if (movimiento.TipoAccion == TipoAccionPlanesEnum.Anular)
                    {
                        this.TipoOperacion = "Anulación";
                    }
                    this.TipoOperacionPlanes = TipoOperacionPlanesEnum.TraspasoExterno;
                }

                // A missing amount is shown as 0.0 in euros.
                this.Importe = new AmountViewModel((double)(movimiento.Importe.HasValue ? (double)movimiento.Importe.Value : 0.0), "€");
                // Cancellable orders show 'ANULABLE' whatever their stored state is.
                this.Estado = movimiento.PermiteAnulacion ? "ANULABLE" : movimiento.Estado.ToString();

                // Years before 1900 are treated as no date: the text reads 'Sin fecha',
                // FechaOperacionDateTime keeps its default and FechaOperacionStr stays null.
                if (movimiento.Fecha.Year < 1900)
                {
                    this.FechaOperacion = "Sin fecha";
                }
                else
                {
                    // This line uses the inherited _formatProvider. FechaOperacionStr instead uses
                    // the current culture and strips dots, so an abbreviated month such as 'sep.'
                    // becomes 'sep'.
                    this.FechaOperacion = movimiento.Fecha.ToString("dd-MMM-yyyy", _formatProvider);
                    this.FechaOperacionDateTime = movimiento.Fecha;
                    this.FechaOperacionStr = movimiento.Fecha.ToString("dd/MMM/yyyy").Replace(".", "");
                }
            }
        }

        public string Id { get; set; }

        public string Nombre { get; set; }

        public string TipoOperacion { get; set; }

        public string FechaOperacion { get; set; }

        public DateTime FechaOperacionDateTime { get; set; }

        public string FechaOperacionStr { get; set; }

        public AmountViewModel Importe { get; set; }

        public string Estado { get; set; }

        public bool Anulable { get; set; }

        public string TipoAccion { get; set; }

        public TipoOperacionPlanesEnum TipoOperacionPlanes { get; set; }

        public bool Seleccionada
        {
            get { return _Seleccionada; }
            set
            {
                this.SetProperty(ref _Seleccionada, value);
            }
        }
    }
}
