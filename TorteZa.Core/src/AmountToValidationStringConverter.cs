using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.Localization;

using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core
{
    /// <summary>
    /// Maps an amount to a localized warning text chosen from a two-part converter parameter, or to
    /// an empty string when the amount needs no warning.
    /// </summary>
    public class AmountToValidationStringConverter : MvxValueConverter<AmountViewModel, string>
    {
        /// <summary>
        /// Convierte el 'AmountViewModel' a un string validando el importe del ViewModel con el importe en el resource
        /// Parametro recibido con valores compuestos por separador | y con puntos para indicar el namespace
        /// ejemplo: "limiteOperacionLabelM|restrictionsNewProductIrpfMsg.informationMessageUSA001" 
        /// </summary>
        /// <returns>The convert.</returns>
        /// <param name="value">Amount VM</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter: le converter used</param>
        /// <param name="culture">Culture.</param>
        protected override string Convert(AmountViewModel value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string stringValue1 = string.Empty;
            string stringValue2 = string.Empty;
            if (parameter != null)
            {
                // The parameter must hold at least two parts split by '|'; with a single part,
                // reading index 1 throws outside the try block.
                string[] auxValues = parameter.ToString().Split('|');
                stringValue1 = auxValues[0];
                stringValue2 = auxValues[1];
            }

            string resource = "";
            // Below 150 or above 55570 uses the first resource; 27001 to 55569 uses the second;
            // anything else, including exactly 55570, gets no message.
            if (value.Amount < 150 || value.Amount > 55570)
                resource = stringValue1;
            else if (value.Amount > 27000 && value.Amount < 55570)
                resource = stringValue2;
            else
            {
                return string.Empty;
            }

            try
            {
                string nameSpace = Constants.GeneralNamespace;
                // "ns.key" selects namespace "ns" and key "key"; any other dot count keeps the
                // general namespace and the whole string as key.
                var hereStrings = resource.Split('.');
                if (hereStrings.Count() == 2)
                {
                    nameSpace = hereStrings[0];
                    resource = hereStrings[1];
                }


                var id = Mvx.IoCProvider.Resolve<IMvxTextProvider>().GetText(Constants.GeneralNamespace, nameSpace, resource);
                return id;
            }
            catch
            {
                return string.Empty;
            }

        }

    }
}
