using TorteZa.Core.ViewModels;
using Android.Util;
using MvvmCross.ViewModels;
using Android.OS;
using Android.Runtime;
using MvvmCross.DroidX.RecyclerView;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;
using MvvmCross.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Represets the header of the movimientos list.
    /// </summary>
    public class MovimientoTarjetaHeader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MovimientoTarjetaHeader" /> class.
        /// </summary>
        /// <param name="key">The header date.</param>
        /// <param name="sumatorio">The amount of the header.</param>
        /// <param name="total">Tje total of movimients of the day.</param>
        public MovimientoTarjetaHeader(string key, AmountViewModel? sumatorio, string total)
        {
            // Plain data holder for a day's group in the card movements list: the date key, the
            // optional day sum and the count text.
            Key = key;
            // Sumatorio may be null, so a day header can have no amount.
            Sumatorio = sumatorio;
            // Total is kept as a ready-to-show string rather than a number, so it is not
            // reformatted here.
            Total = total;
        }

        /// <summary>
        /// Gets or sets value of the header date.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets value of the header amount.
        /// </summary>
        public AmountViewModel? Sumatorio { get; set; }

        /// <summary>
        /// Gets or sets value of the total movimients of the day.
        /// </summary>
        public string Total { get; set; }
    }
}
