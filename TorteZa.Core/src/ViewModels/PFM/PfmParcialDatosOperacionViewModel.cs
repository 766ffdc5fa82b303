/*
 * Builds the display data for one operation's details, with each value held as a string or amount
 * property that raises change notification through SetProperty. The static Create factory fills
 * every property from a Movimiento and an account number. It formats the dates and the time with
 * the current app culture, picks the account label by the sign of the amount, and wraps the
 * remaining balance in an AmountViewModel. An instance made with the plain constructor keeps null
 * properties until they are assigned.
 */
using MvvmCross;
using MvvmCross.Navigation;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Microsoft.Maui.Graphics.Text;
using System.Globalization;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels.PFM
{
    /// <summary>
    /// Screen part with the operation data: number, concept, dates, time, charged or credited
    /// account and remaining balance.
    /// </summary>
    public class PfmParcialDatosOperacionViewModel: ParcialBaseViewModel
    {

        /// <summary>
        /// Each backing field stays null until its property is assigned, either by Create or by a
        /// caller.
        /// </summary>
        private string _numeroOperacion;

        private string _concepto;

        private string _fechaOperacionAsString;
        /// <summary>
        /// Holds only the clock time of FechaOperacion; the date part is kept separately in
        /// _fechaOperacionAsString.
        /// </summary>
        private string _Hora;

        private string _fechaValorAsString;

        private string _cuentaLabel;

        private string _cuenta;

        private AmountViewModel? _saldoRestante;


        public string NumeroOperacion
        {
            get { return _numeroOperacion; }
            set
            {
                SetProperty(ref _numeroOperacion, value);
            }
        }

        public string Concepto
        {
            get { return _concepto; }
            set
            {
                SetProperty(ref _concepto, value);
            }
        }


        public string FechaOperacionAsString
        {
            get { return _fechaOperacionAsString; }
            set
            {
                SetProperty(ref _fechaOperacionAsString, value);
            }
        }

        public string Hora
        {
            get { return _Hora; }
            set
            {
                SetProperty(ref _Hora, value);
            }
        }

        public string FechaValorAsString
        {
            get { return _fechaValorAsString; }
            set
            {
                SetProperty(ref _fechaValorAsString, value);
            }
        }

        public string CuentaLabel
        {
            get { return _cuentaLabel; }
            set
            {
                SetProperty(ref _cuentaLabel, value);
            }
        }

        public string Cuenta
        {
            get { return _cuenta; }
            set
            {
                SetProperty(ref _cuenta, value);
            }
        }

        /// <summary>
        /// Nullable in its type, though Create always assigns a new AmountViewModel here.
        /// </summary>
        public AmountViewModel? SaldoRestante
        {
            get => _saldoRestante;
            set => SetProperty(ref _saldoRestante, value);
        }



        /// <summary>
        /// Dates are formatted in the user's current culture, so month names follow the app
        /// language.
        /// </summary>
        public static PfmParcialDatosOperacionViewModel Create(Movimiento? movimiento, string? numeroCuenta)
        {
            // A fresh CultureInfo is built from the localization service on every call.
            var formatProvider = new System.Globalization.CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>()
                .GetCurrentCulture());

            var viewModel = new PfmParcialDatosOperacionViewModel();
            
            viewModel.NumeroOperacion = movimiento.NumeroOperacion;
            viewModel.Concepto = movimiento.DescriptionComposition;
            
            // "dd MMMM yyyy" gives a two-digit day, the full month name in the resolved culture
            // and a four-digit year.
            viewModel.FechaValorAsString = movimiento.FechaValor.ToString("dd MMMM yyyy", formatProvider);
            // FechaValor and FechaOperacion use the same pattern, so both dates read alike on
            // screen.
            viewModel.FechaOperacionAsString = movimiento.FechaOperacion.ToString("dd MMMM yyyy", formatProvider);
            // "HH" is the 24-hour clock, so 3:07 in the afternoon shows as "15:07"; the date part
            // is left out.
            viewModel.Hora = movimiento.FechaOperacion.ToString("HH:mm", formatProvider);
            
            // A positive amount labels the account as credited; zero or negative labels it as
            // charged.
            viewModel.CuentaLabel = movimiento.Importe > 0 ? viewModel.GetLocalizedText("CuentaAbono") : viewModel.GetLocalizedText("CuentaCargo");
            // The account number is shown in the IBAN format of ToTalvotixIbanFormat.
            viewModel.Cuenta = numeroCuenta.ToTalvotixIbanFormat();

            // The balance after the movement, Saldo, is paired with the movement's Moneda so the
            // amount shows in that currency.
            viewModel.SaldoRestante = new AmountViewModel(movimiento.Saldo, movimiento.Moneda);

            return viewModel;
        }

    }
}
