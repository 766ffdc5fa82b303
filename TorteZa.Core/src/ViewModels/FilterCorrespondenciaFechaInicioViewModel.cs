/*
 * Start-date filter chip: Name joins the localized "Desde" text in upper case, a space, and
 * FechaInicio formatted with ToddMMMyyyyFormat.
 */
using System;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    public class FilterCorrespondenciaFechaInicioViewModel
        : FilterCorrespondenciaItemViewModel
    {
         #region Constructor

         public FilterCorrespondenciaFechaInicioViewModel() : base()
        {
        }

        #endregion

        #region Properties

        public override string Name => GetLocalizedSharedText("Desde")
            .ToUpper() + " " + FechaInicio.ToddMMMyyyyFormat();

        /// <summary>
        /// An unset value keeps the DateTime default, which is DateTime.MinValue.
        /// </summary>
        public DateTime FechaInicio { get; set; }

        #endregion
    }
}
