/*
 * Wraps one loan simulation result as a selectable list item, copying values and building display
 * strings once in its constructors. One constructor takes a plain simulation and one takes a
 * simulation with insurance. Most display properties are getter-only. Changing a settable value
 * such as CuotaMensual or TotalAPagar later therefore does not update its string form.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;

namespace TorteZa.Core.ViewModels
{
    public class ResultadoSimulacionItemViewModel : ParcialBaseViewModel, ISelectable
    {
        private bool _isSelected;

        /// <summary>
        /// Leaves every property at its default; getter-only ones such as TAE, TipoPrestamo and the
        /// Str texts stay zero, false or null for the object's whole life.
        /// </summary>
        public ResultadoSimulacionItemViewModel()
        {
        }

        /// <summary>
        /// Neither constructor checks for null, so a null datos or tramo throws
        /// NullReferenceException. Unformatted numbers use the current culture: a Tae of 7.5 shows
        /// as "T.A.E: 7.5%" under an English culture and as "T.A.E: 7,5%" under a Spanish one.
        /// </summary>
        public ResultadoSimulacionItemViewModel(DatosSimulacionDto datos, TramoDto tramo)
        {
            this.Datos = datos;
            this.CuotaMensual = Convert.ToDouble(datos.CuotaMensual);
            this.TAE = Convert.ToDouble(datos.Tae);
            this.TAEStr = $"T.A.E: {Convert.ToDouble(datos.Tae)}%";
            this.Meses = datos.Plazos;
            this.CantidadSolicitada = Convert.ToDouble(datos.Importe);
            this.ComisionApertura = tramo.ComisionApertura;
            this.TipoInteresDemora = tramo.TipoInteresDemora;
            this.Currency = "€";
            this.TipoInteres = Convert.ToDouble(tramo.TipoInteres);
            this.TipoInteresStr = $"Tipo de interés: {Convert.ToDouble(tramo.TipoInteres)}%";
            this.TotalAPagar = datos.Total;
            // N2 gives two decimals with the current culture's separators, so a Total of 12345.5
            // becomes "12,345.50 €" in English or "12.345,50 €" in Spanish.
            this.TotalAPagarStr = $"{datos.Total:N2} €";
            // Seguro stays null and the two insurance strings are never assigned here, so an
            // uninsured item returns null for them.
            this.Seguro = null;
            this.IsConSeguro = false;
            this.TotalStr = "Total:";
            this.TipoPrestamo = "Préstamo sin seguro";
            this.CuotaMensualTitulo = "Cuota mensual";
            this.CuotaMensualStr = $"{Convert.ToDouble(datos.CuotaMensual):N2} €";
        }

        public ResultadoSimulacionItemViewModel(DatosSimulacionConSeguroDto datos, TramoDto tramo)
        {
            this.Datos = datos;
            this.CuotaMensual = Convert.ToDouble(datos.CuotaMensual);
            this.TAE = Convert.ToDouble(datos.Tae);
            this.TAEStr = $"T.A.E: {Convert.ToDouble(datos.Tae)}%";
            this.Meses = datos.Plazos;
            this.CantidadSolicitada = Convert.ToDouble(datos.Importe);
            this.ComisionApertura = tramo.ComisionApertura;
            this.TipoInteresDemora = tramo.TipoInteresDemora;
            this.Currency = "€";
            // Unlike the uninsured constructor, the interest rate comes from datos rather than
            // tramo, while ComisionApertura and TipoInteresDemora still come from tramo.
            this.TipoInteres = Convert.ToDouble(datos.TipoInteres);
            this.TipoInteresStr = $"Tipo de interés: {Convert.ToDouble(datos.TipoInteres)}%";
            this.TotalAPagar = datos.Total;
            this.TotalAPagarStr = $"{datos.Total:N2} €";
            this.Seguro = datos.Seguro;
            this.IsConSeguro = true;
            this.TotalStr = "Total:";
            this.TipoPrestamo = "Préstamo con seguro";
            this.SeguroComplementarioStr = "Seguro complementario de vida incluye:";
            this.SeguroComplementarioDetalleStr = "- FALLECIMIENTO POR CUALQUIER CAUSA\n- INVALIDEZ ABSOLUTA Y PERMANENTE";
            this.CuotaMensualTitulo = "Cuota mensual";
            this.CuotaMensualStr = $"{Convert.ToDouble(datos.CuotaMensual):N2} €";
        }

        public DatosSimulacionDto Datos { get; set; }

        public DatosContractualesDto Seguro { get; set; }

        public double CuotaMensual { get; set; }

        public double TAE { get; }

        public string TAEStr { get; set; }

        public decimal TotalAPagar { get; set; }


        public decimal ComisionApertura { get; set; }


        public decimal TipoInteresDemora { get; set; }


        public double CantidadSolicitada { get; set; }

        public int Meses { get; set; }

        public string Currency { get; set; }

        public double TipoInteres { get; set; }

        public string TipoInteresStr { get; }

        public bool IsConSeguro { get; }
        public string TotalStr { get; }

        public string TipoPrestamo { get; }

        public string CuotaMensualStr { get; }

        public string CuotaMensualTitulo { get; }

        public string TotalAPagarStr { get; }

        public string SeguroComplementarioStr { get; }

        public string SeguroComplementarioDetalleStr { get; }

        /// <summary>
        /// The only property here written through SetProperty; all others are plain
        /// auto-properties.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty<bool>(ref _isSelected, value);
        }
    }
}
