/*
 * Minimum-amount filter chip whose Name is the amount prefixed with "≥".
 */
namespace TorteZa.Core.ViewModels
{
    public class FilterCorrespondenciaImporteMinimoViewModel
        : FilterCorrespondenciaItemViewModel
    {
        #region Constructor

        public FilterCorrespondenciaImporteMinimoViewModel() : base()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// F2 always gives two decimals; for example, 50 becomes "≥50.00" under a culture that uses
        /// a dot.
        /// </summary>
        public override string Name => "≥" + ImporteMinimo.ToString("F2");
        public double ImporteMinimo { get; set; }

        #endregion
    }
}
