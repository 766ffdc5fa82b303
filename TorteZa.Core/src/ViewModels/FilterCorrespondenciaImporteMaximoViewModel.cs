/*
 * Maximum-amount filter chip whose Name is the amount prefixed with "≤".
 */
namespace TorteZa.Core.ViewModels
{
    public class FilterCorrespondenciaImporteMaximoViewModel
        : FilterCorrespondenciaItemViewModel
    {
        #region Constructor

        public FilterCorrespondenciaImporteMaximoViewModel() : base()
        {
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// F2 always gives two decimals using the current culture's separator; for example, 1234.5
        /// becomes "≤1234.50".
        /// </summary>
        public override string Name => "≤" + ImporteMaximo.ToString("F2");
        public double ImporteMaximo { get; set; }

        #endregion
    }
}
