/*
 * End-date filter chip: Name joins the localized "Hasta" text in upper case, a space, and FechaFin
 * formatted with ToddMMMyyyyFormat.
 */
using System;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    public class FilterCorrespondenciaFechaFinViewModel
        : FilterCorrespondenciaItemViewModel
    {
        #region Constructor

        public FilterCorrespondenciaFechaFinViewModel() : base()
        {
        }

        #endregion

        #region Properties

        public override string Name => GetLocalizedSharedText("Hasta")
            .ToUpper() + " " + FechaFin.ToddMMMyyyyFormat();

        /// <summary>
        /// An unset value keeps the DateTime default, which is DateTime.MinValue.
        /// </summary>
        public DateTime FechaFin { get; set; }

        #endregion
    }
}
