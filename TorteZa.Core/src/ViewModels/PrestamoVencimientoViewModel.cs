/*
 * Turns one loan installment record into display strings for a given currency, formatting each
 * amount with ToTalvotixAmmountFormat and the due date with the culture from ILocalizationService.
 * All values are worked out once in the constructor and stored in settable properties. The
 * parameterless constructor leaves every property null.
 */
using System;
using System.Globalization;
using System.Net.Http;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class PrestamoVencimientoViewModel
    {
        public PrestamoVencimientoViewModel() { }
        public PrestamoVencimientoViewModel(Vencimientos vencimiento, string moneda)
        {
            var culture = new CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());
            // The date becomes day, abbreviated month and two-digit year, with dots stripped and
            // the text upper-cased. For instance, where the culture abbreviates January as "ene.",
            // 5 January 2024 becomes "05 ENE 24".
            FechaPago = vencimiento.Fecha.ToString("dd MMM yy", culture).Replace(".", "").ToUpper();
            BaseCalculo = vencimiento.BaseCalculo.ToTalvotixAmmountFormat(moneda);
            Amortizacion = vencimiento.Amortizacion.ToTalvotixAmmountFormat(moneda);
            SubvencionInteres = vencimiento.SubvencionIntereses.ToTalvotixAmmountFormat(moneda);
            SubvencionAmortizacion = vencimiento.SubvencionAmortizacion.ToTalvotixAmmountFormat(moneda);
            Interes = vencimiento.Intereses.ToTalvotixAmmountFormat(moneda);
            TotalPago = new AmountViewModel(Convert.ToDouble(vencimiento.TotalPago), moneda);
            TotalPagoStr = vencimiento.TotalPago.ToTalvotixAmmountFormat(moneda);
            SaldoPendiente = "Sdo. pendiente: " + vencimiento.SaldoPendiente.ToTalvotixAmmountFormat(moneda);
            // This line must stay after the assignments it reads; an unassigned property would
            // interpolate as empty. SaldoPendiente already carries its own label, so none is added
            // here.
            Descripcion = $"Amortización: {Amortizacion}\nIntereses: {Interes}\nBase cálculo: {BaseCalculo}\n{SaldoPendiente}";
            Titulo = "Nueva amortización";
        }

        public string FechaPago { get; set; }
        public string BaseCalculo { get; set; }
        public string Amortizacion { get; set; }
        public string SubvencionInteres { get; set; }
        public string SubvencionAmortizacion { get; set; }
        public string Interes { get; set; }
        public AmountViewModel TotalPago { get; set; }
        public string TotalPagoStr { get; set; }
        public string SaldoPendiente { get; set; }
        public string Descripcion { get; set; }
        public string Titulo { get; set; }
    }
}
