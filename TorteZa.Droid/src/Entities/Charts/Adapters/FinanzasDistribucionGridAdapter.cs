using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;

namespace TorteZa.Droid.Entities.Charts.Adapters
{
    /// <summary>
    /// Cells of the spending distribution grid: each shows its period and amount, shaded by its
    /// gradient, and a tap runs the command with the cell's value.
    /// </summary>
    public class FinanzasDistribucionGridAdapter : BaseAdapter
    {
        private readonly Context _context;
        private readonly List<ChartDistribucionPfm> _valores;
        private readonly IMvxCommand _command;

        public FinanzasDistribucionGridAdapter(Context context, IEnumerable<ChartDistribucionPfm> valores, IMvxCommand command)
        {
            _context = context;
            _valores = valores?.ToList() ?? new List<ChartDistribucionPfm>();
            _command = command;
        }

        public override int Count => _valores.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var valor = _valores[position];
            var cell = new CustomTextView(_context);
            cell.Gravity = GravityFlags.Center;
            cell.Text = valor.ImporteDiscretoVisible ? valor.FechaString + "\n" + valor.ImporteDiscreto : valor.FechaString;
            // The gradient (0 to 1) sets how strongly the cell is tinted.
            cell.SetBackgroundColor(Color.Argb((int)(255 * System.Math.Clamp(valor.Gradiente, 0, 1)), 11, 122, 208));
            cell.Click += (sender, e) => _command?.Execute(valor);
            return cell;
        }
    }
}
