using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.Localization;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;

namespace TorteZa.Core
{
    /// <summary>
    /// Convierte el 'TipoTarjeta' a un string localizado del resource 'TarjetasView'
    /// El parametro es obligatorio y ha de contener x|y|z donde x = CREDIT, y = DEBIT, z = SORT
    /// </summary>
    public class TarjetasViewTipoTarjetaToLocalizedTextConverter : MvxValueConverter<TipoTarjeta, string>
    {
        /// <summary>
        /// Convierte el 'TipoTarjeta' a un string localizado del resource 'TarjetasView'
        /// </summary>
        /// <returns>The convert.</returns>
        /// <param name="value">Descripción del TipoTarjeta</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter: le converter used</param>
        /// <param name="culture">Culture.</param>
        protected override string Convert(TipoTarjeta value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string resourceCreditCards = "";
            string resourceDebitCards = "";
            string resourceSortCards = "";

            // Without a parameter all three resources stay empty and the method returns an empty
            // string.
            if (parameter != null)
            {
                var param = parameter.ToString().Split('|');
                // A parameter that does not split into exactly three parts returns a fixed
                // literal, not a localized text.
                if (param.Count() != 3)
                    return "parameter required";
                resourceCreditCards = param[0];
                resourceDebitCards = param[1];
                resourceSortCards = param[2];
            }

            string resource = "";
            switch (value)
            {
                case TipoTarjeta.CREDITO:
                    resource = resourceCreditCards;
                    break;
                // AHORRO cards share the debit resource.
                case TipoTarjeta.AHORRO:
                case TipoTarjeta.DEBITO:
                    resource = resourceDebitCards;
                    break;
                case TipoTarjeta.SORT:
                    resource = resourceSortCards;
                    break;
                // Any other card type leaves the resource empty and yields an empty string.
                default:
                    break;
            }

            try
            {
                // Guards against an empty slot in the parameter as well as an unmapped card type.
                if (string.IsNullOrEmpty(resource))
                {
                    return string.Empty;
                }

                string nameSpace = Constants.GeneralNamespace;
                // Same "namespace.key" rule as the amount converter: only exactly one dot splits
                // the namespace from the key.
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
