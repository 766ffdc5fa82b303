/*
 * Chart selection-change listener that, on each change, reads the selected series from the
 * selection context.
 */
using System;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;

namespace TorteZa.Droid.Entities.Charts.EventListeners
{
    /// <summary>
    /// Derives from Java.Lang.Object so the Java chart can hold and call it.
    /// </summary>
    public class PieSelectionChangedListener : Java.Lang.Object, IChartSelectionChangeListener
    {
        public PieSelectionChangedListener()
        {
        }

        public void OnSelectionChanged(ChartSelectionContext selectionContext)
        {
            selectionContext.SelectedSeries();
        }
    }
}
