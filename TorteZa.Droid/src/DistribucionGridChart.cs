/*
 * Shows the distribution report as a grid that does not scroll, with cells built by
 * FinanzasDistribucionGridAdapter from the report series' values and tied to the given command.
 * The constructor stores the report and the command before calling Initialize, which reads both to
 * pick the column count and build the adapter.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Entities;
using MvvmCross.Commands;

namespace TorteZa.Droid;

public class DistribucionGridChart : NonScrollableGridView
{
        InformeFinanzasPorDistribucionViewModel Informe;
        IMvxCommand CommandToExecute;

        public DistribucionGridChart(Context context, InformeFinanzasPorDistribucionViewModel informe, IMvxCommand commandToExecute) : base(context)
        {
            this.CommandToExecute = commandToExecute;
            Informe = informe;
            Initialize(context);
        }

        private void Initialize(Context context)
        {

        // The Participaciones and BolsaEmpleo report types get 7 columns; every other type gets 4.
        if (Informe.TipoInforme == Core.Models.TipoInformePfm.Participaciones)
            SetNumColumns(7);
        else if (Informe.TipoInforme == Core.Models.TipoInformePfm.BolsaEmpleo)
            SetNumColumns(7);
        else
            SetNumColumns(4);


        // The grid fills the parent's width and takes the height of its content.
        this.LayoutParameters = new AbsListView.LayoutParams(AbsListView.LayoutParams.MatchParent, AbsListView.LayoutParams.WrapContent);

            this.Adapter = new TorteZa.Droid.Entities.Charts.Adapters.FinanzasDistribucionGridAdapter(this.Context, this.Informe.Serie.Valores, this.CommandToExecute);
        }
}
