/*
 * Supplies MvvmCross value converters for Android bindings. They test whether a bound collection
 * is null or empty, and flatten grouped movement lists into a single list of group keys followed
 * by their items. Others map operation states and amount signs to colours, map nullable booleans,
 * wrap a command with the binding parameter, and turn integer category codes into drawable
 * resource names. The last one builds a styled category and subcategory label. The converters
 * share no state and need no call order, and only the category label formatter keeps a field
 * between calls.
 */
using Android.Text;
using Android.Text.Style;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using MvvmCross.Binding.ValueConverters;
using MvvmCross.Converters;
using MvvmCross.Plugin.Color;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Input;

namespace TorteZa.Droid
{
        /// <summary>
        /// Returns true only when the value is a sequence of reference-type elements that holds at
        /// least one item, so it is the exact negation of ObjectIsNullOrEmptyConverter for those
        /// inputs. Null, and anything that is not such a sequence, gives false.
        /// </summary>
        public class InvertedObjectIsNullOrEmptyConverter : MvxValueConverter
        {
            public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // A null binding source counts as empty, so the bound view is told there is
                // nothing to show.
                if (value == null)
                    return false;

                // A List<object> or ObservableCollection<object> already matches IList<object>, so
                // it is answered here through the cheap Count property. Other sequences that are
                // covariant to IEnumerable<object>, such as a List<string>, reach the next test
                // instead. A List<int> matches none of these tests and falls through to false,
                // because covariance does not apply to value-type elements.
                if (value is IList<object>)
                    if ((value as IList<object>).Count == 0)
                        return false;
                    else
                        return true;
                else if (value is IEnumerable<object>)
                    if ((value as IEnumerable<object>).Count() == 0)
                        return false;
                    else
                        return true;
                else if (value is System.Collections.ObjectModel.ObservableCollection<object>)
                    if ((value as System.Collections.ObjectModel.ObservableCollection<object>).Count() == 0)
                        return false;
                    else
                        return true;
                else if (value is List<object>)
                    if ((value as List<object>).Count == 0)
                        return false;
                    else
                        return true;

                // Values that are not sequences of reference-type elements, such as numbers or
                // strings, end up here and are treated as empty.
                return false;
            }
        }

        /// <summary>
        /// Turns a list of groups into one flat list in which each group key is followed by that
        /// group's items, so a single list adapter can show headers and rows together.
        /// </summary>
        public class MovimientosConsultaTransferenciasConverter : MvxValueConverter<List<MovimientoTransferenciaGroup>, List<object>>
        {
            protected override List<object> Convert(List<MovimientoTransferenciaGroup> value, Type targetType, object parameter, CultureInfo culture)
            {
                // The flattening is rebuilt on every conversion, so a change to the source list
                // must raise a property change before the view updates.
                return GetFlattenedList(value);
            }    

            /// <summary>
            /// For groups A holding a1 and a2, and B holding b1, the result is A, a1, a2, B, b1. A
            /// group with no items still adds its key, which leaves a header with no rows under it.
            /// </summary>
            private List<object> GetFlattenedList(List<MovimientoTransferenciaGroup> groupedList)
            {
                var result = new List<object>();

                // A null source gives an empty list rather than null, so the view shows nothing
                // instead of receiving a null item source.
                if (groupedList == null)
                    return result;

                foreach (var group in groupedList)
                {
                    // The key goes in before the items, so a consumer can tell headers from rows
                    // only by item type, not by position.
                    result.Add(group.Key);
                    result.AddRange(group);
                }
                return result;
            }
        }

    /// <summary>
    /// Applies the same header-then-items flattening as the transfers converter, but to retention
    /// groups.
    /// </summary>
    public class MovimientosCuentaRetencionesConverter : MvxValueConverter<List<MovimientoRetencionGroup>, List<object>>
    {
        protected override List<object> Convert(List<MovimientoRetencionGroup> value, Type targetType, object parameter, CultureInfo culture)
        {
            return GetFlattenedList(value);
        }

        /// <summary>
        /// Each group contributes its Key and then all of its members, in the order the source list
        /// holds them. For example, two groups with two and one items produce a list of five
        /// entries.
        /// </summary>
        private List<object> GetFlattenedList(List<MovimientoRetencionGroup> groupedList)
        {
            var result = new List<object>();

            // Null input returns a new empty list, so the binding always receives a usable
            // collection.
            if (groupedList == null)
                return result;

            foreach (var group in groupedList)
            {
                result.Add(group.Key);
                result.AddRange(group);
            }
            return result;
        }
    }

    /// <summary>
    /// Picks a text colour for an operation state. One set of states gives red and another set
    /// gives gray. Any state in neither set, including any value added to the enum later, falls
    /// back to black.
    /// </summary>
    public class MovimientoEstadoToColorConverter : MvxColorValueConverter<EstadoConsultasOperaciones>
        {
            protected override Color Convert(EstadoConsultasOperaciones value, object parameter, CultureInfo culture)
            {
                // These five states are tested first. A state listed in both sets would therefore
                // come out red.
                if (EstadoConsultasOperaciones.Cancelado == value ||
                    EstadoConsultasOperaciones.Rechazado == value ||
                    EstadoConsultasOperaciones.RechazadoTotalmente == value ||
                    EstadoConsultasOperaciones.Vencido == value ||
                    EstadoConsultasOperaciones.ImpagadoTotalmente == value
                   )
                    return Color.Red;

                // These nine states are grouped together and all share the gray colour.
                if (EstadoConsultasOperaciones.Ejecutado == value ||
                    EstadoConsultasOperaciones.Enviado == value ||
                    EstadoConsultasOperaciones.Enviando == value ||
                    EstadoConsultasOperaciones.EnviandoConsulta == value ||
                    EstadoConsultasOperaciones.EnviarConError == value ||
                    EstadoConsultasOperaciones.Pagado == value ||
                    EstadoConsultasOperaciones.PagadoParcialmente == value ||
                    EstadoConsultasOperaciones.PendienteImposicionImpuesto == value ||
                    EstadoConsultasOperaciones.Pendiente == value
                   )
                    return Color.Gray;

                return Color.Black; //default
            }
        }    

    /// <summary>
    /// Formats an amount as spannable text and colours all of it according to the sign of the
    /// amount.
    /// </summary>
    public class MovimientoAmountViewModelToFormattedTextConverter: MvxValueConverter<AmountViewModel, Android.Text.SpannableStringBuilder>
        {
            protected override Android.Text.SpannableStringBuilder Convert(AmountViewModel value, Type targetType, object parameter, CultureInfo culture)
            {
                // The numeric text and any spans it carries come from Typefaces. The colour span
                // below is added on top of whatever that helper already set.
                var sb = Typefaces.GetNumericSpannableStringFromDouble(value, false);

                Android.Graphics.Color color;

                // Only a strictly negative amount takes the first colour. Zero, positive amounts
                // and a null view model all take the second.
                if (value != null && value.Amount < 0)
                    color = Android.Graphics.Color.ParseColor("#404040");
                else
                    color = Android.Graphics.Color.ParseColor("#0B7AD0");

                // The span covers the whole text, from 0 to its length. InclusiveInclusive means
                // text inserted later at either edge is coloured as well.
                sb.SetSpan(new ForegroundColorSpan(color), 0, sb.Length(), SpanTypes.InclusiveInclusive);

                return sb;
            }
        }
    /// <summary>
    /// Uses the same sign rule as the previous amount converter, but with a different pair of
    /// colours. Views pick one converter or the other by name in their bindings.
    /// </summary>
    public class MovimientoAmountViewModelToFormattedTextBeltelinConverter : MvxValueConverter<AmountViewModel, Android.Text.SpannableStringBuilder>
    {
        protected override Android.Text.SpannableStringBuilder Convert(AmountViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            var sb = Typefaces.GetNumericSpannableStringFromDouble(value, false);

            Android.Graphics.Color color;

            // A negative amount gets the first colour. A null view model, zero or a positive
            // amount gets the second.
            if (value != null && value.Amount < 0)
                color = Android.Graphics.Color.ParseColor("#EA323B");
            else
                color = Android.Graphics.Color.ParseColor("#000000");

            // The colour is laid over the full text, so every character of the formatted amount
            // shares one colour.
            sb.SetSpan(new ForegroundColorSpan(color), 0, sb.Length(), SpanTypes.InclusiveInclusive);

            return sb;
        }
    }       

    /// <summary>
    /// Collapses a three-state boolean to two states for views that cannot show null.
    /// </summary>
    public class NullableBooleanToBooleanConverter : MvxValueConverter<bool?, bool>
    {
        protected override bool Convert(bool? value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only true maps to true. Both false and null become false.
            if (value == true)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The mapping is not symmetric. Unchecking sends null back to the source, not false, so a
        /// source that starts as false returns as null after a round trip.
        /// </summary>
        protected override bool? ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == true)
                return true;
            else
                return null;
        }
    }

    /// <summary>
    /// Reports true for null, and for a sequence of reference-type elements that has no items. A
    /// non-empty sequence and any other value report false.
    /// </summary>
    public class ObjectIsNullOrEmptyConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is treated as empty, so views bound to a source that is not yet loaded show
            // their empty state.
            if (value == null)
                return true;

            // IList<object> covers List<object> and ObservableCollection<object>, so those are
            // answered here by Count without enumerating. Covariant sequences such as a
            // List<string> go to the next branch.
            if (value is IList<object>)
                if ((value as IList<object>).Count == 0)
                    return true;
                else
                    return false;
            else if (value is IEnumerable<object>)
                if ((value as IEnumerable<object>).Count() == 0)
                    return true;
                else
                    return false;
            else if (value is System.Collections.ObjectModel.ObservableCollection<object>)
                if ((value as System.Collections.ObjectModel.ObservableCollection<object>).Count() == 0)
                    return true;
                else
                    return false;
            else if (value is List<object>)
                if ((value as List<object>).Count == 0)
                    return true;
                else
                    return false;

            // Anything that is not a sequence of reference-type elements counts as not empty. That
            // includes value-type lists such as a List<int>, and strings, whose elements are
            // chars.
            return false;
        }
    }

    /// <summary>
    /// Lets a view bind a command while fixing its argument through the binding's converter
    /// parameter.
    /// </summary>
    public class ObjectToCommandParameterConverter : MvxValueConverter<ICommand, ICommand>
    {
        protected override ICommand Convert(ICommand value, Type targetType, object parameter, CultureInfo culture)
        {
            // MvxWrappingCommand passes the given parameter to the wrapped command when it is
            // executed. A new wrapper is created on each conversion, so each rebinding produces a
            // fresh command object.
            return new MvxWrappingCommand(value, parameter);
        }
    }

    /// <summary>
    /// Maps an integer category code to the name of a drawable resource. Callers must resolve that
    /// name to an actual resource themselves.
    /// </summary>
    public class PfmCategoriaIconConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            // The case order has no effect, since every label is a distinct constant. Any code not
            // listed falls to the default.
            switch (value)
            {
                // Code 0 returns the same name as the default branch, so it cannot be told apart
                // from an unknown code by its icon.
                case 0:
                    return "ic_otros";
                case 1:
                    return "ic_ingresos";
						case 32:
								return "ic_coche_y_transporte";
						case 40:
								return "ic_ninos";
						case 48:
								return "ic_salud_y_belleza";
						case 54:
								return "ic_servicios_financieros_impuestos_y_seguros";
						case 64:
								return "ic_compras_y_servicios";
						case 70:
								return "ic_ocio";
						case 96:
								return "ic_vacaciones_y_viajes";
						case 101:
								return "ic_inversiones_y_ahorros";
						
						case 5:
                    return "laf_icon_devolucion_impuestos";
                case 6:
                    return "laf_icon_becas_subvenciones_ayudas";
                case 12:
                    return "laf_icon_ingresos_cargos_cuenta_ajena";
                case 13:
                    return "laf_icon_hogar";
                case 89:
                    return "laf_icon_libros_revistas_musica_juegos";
                // Both -112 and 112 give the same resource name.
                case -112:
                    return "laf_icon_categoria_gastos";
                case 112:
                    return "laf_icon_categoria_gastos";
                case 116:
                    return "laf_icon_alimentacion";
                case 210:
                    return "ic_excluido_del_presupuesto";
                case 2:
                    return "laf_icon_nomina";
                case 123:
                    return "laf_icon_pension";
                case 122:
                    return "laf_icon_prestacion_desempleo";
                case 4:
                    return "laf_icon_ingresos_financieros";
                case 268:
                    return "laf_icon_ingresos_sin_clasificar";
                case 16:
                    return "laf_icon_energia";
                case 18:
                    return "laf_icon_telefono_tv_internet";
                case 17:
                    return "laf_icon_seguro_hogar";
                case 28:
                    return "laf_icon_impuestos_bienes_inmuebles";
                case 27:
                    return "laf_icon_pagos_vivienda_hipoteca";
                case 21:
                    return "laf_icon_alquiler";
                case 29:
                    return "laf_icon_reparaciones_reformas_hogar";
                case 23:
                    return "laf_icon_menaje_mobiliario_electrodomesticos";
                case 20:
                    return "laf_icon_limpieza";
                case 26:
                    return "laf_icon_seguridad";
                case 105:
                    return "laf_icon_mascotas";
                case 41:
                    return "laf_icon_colegios_guarderias_centros_educativos";
                case 46:
                    return "laf_icon_actividades_extraescolares";
                case 42:
                    return "laf_icon_ropa_ninos";
                case 129:
                    return "laf_icon_salud_infantil";
                case 43:
                    return "laf_icon_juguetes_regalos_ninos";
                case 118:
                    return "laf_icon_pension_alimenticia";
                case 44:
                    return "laf_icon_paga";
                case 292:
                    return "laf_icon_canguro";
                case 14:
                    return "laf_icon_supermercados_tiendas_alimentacion";
                case 84:
                    return "laf_icon_restaurantes";
                case 83:
                    return "laf_icon_comida_rapida_dulces_helados";
                case 290:
                    return "laf_icon_tiendas_especializadas";
                case 36:
                    return "laf_icon_combustible";
                case 38:
                    return "laf_icon_financiacion_vehiculo";
                case 37:
                    return "laf_icon_mantenimiento_reparacion_vehiculos";
                case 35:
                    return "laf_icon_parking";
                case 115:
                    return "laf_icon_peajes";
                case 33:
                    return "laf_icon_seguro_auto";
                case 31:
                    return "laf_icon_impuesto_circulacion";
                case 34:
                    return "laf_icon_transporte_publico";
                case 39:
                    return "laf_icon_taxi";
                case 50:
                    return "laf_icon_seguro_salud";
                case 51:
                    return "laf_icon_medicos_especialistas";
                case 49:
                    return "laf_icon_farmacias_opticas_ortopedias";
                case 67:
                    return "laf_icon_peluquerias_articulos_cosmetica";
                case 72:
                    return "laf_icon_masajes_balnearios_spa";
                case 65:
                    return "laf_icon_ropa_calzado_complementos";
                case 113:
                    return "laf_icon_electronica";
                case 91:
                    return "laf_icon_regalos";
                case 114:
                    return "laf_icon_joyeria_regalos";
                case 82:
                    return "laf_icon_tabaco_alcohol";
                case 69:
                    return "laf_icon_tintoreria";
                case 88:
                    return "laf_icon_cursos_formacion";
                case 291:
                    return "laf_icon_contenidos_online";
                case 76:
                    return "laf_icon_asociaciones_culturales_deportivas";
                case 199:
                    return "laf_icon_deportes_aficiones";
                case 52:
                    return "laf_icon_gimnasio";
                case 79:
                    return "laf_icon_bares_cafeterias";
                case 75:
                    return "laf_icon_cines_espectaculos_eventos_deportivos";
                case 258:
                    return "laf_icon_loterias_apuestas";
                case 109:
                    return "laf_icon_donaciones_ong";
                case 98:
                    return "laf_icon_hoteles_alojamientos";
                case 97:
                    return "laf_icon_transporte_vacacional";
                case 59:
                    return "laf_icon_servicios_financieros";
                case 124:
                    return "laf_icon_otros_prestamos";
                case 55:
                    return "laf_icon_multas";
                case 283:
                    return "laf_icon_otros_impuestos_tasas";
                case 216:
                    return "laf_icon_efectivo";
                case 102:
                    return "laf_icon_planes_ahorro";
                case 132:
                    return "laf_icon_ahorro_jubilacion";
                case 134:
                    return "laf_icon_fondos_inversion_valores";
                case 135:
                    return "laf_icon_abonos_amortizaciones_financiacion";
                case 136:
                    return "laf_icon_ingresos_gastos_extras";
                case 211:
                    return "laf_icon_cargos_tarjetas_credito";
                case 212:
                    return "laf_icon_transferencias_entre_cuentas_propias";
                // This and the following negative codes have their own entries and are not derived
                // from the positive code of the same absolute value. Most of them point to names
                // ending in "_otros", while -839 shares a name with 839.
                case -1:
                    return "laf_icon_ingresos_personales_otros";
                case -801:
                    return "laf_icon_ingresos_actividad_profesional_otros";
                case -13:
                    return "laf_icon_hogar_otros";
                case -40:
                    return "laf_icon_ninos_otros";
                case -116:
                    return "laf_icon_alimentacion_otros";
                case -32:
                    return "laf_icon_transporte_otros";
                case -48:
                    return "laf_icon_salud_belleza_otros";
                case -64:
                    return "laf_icon_compras_otros";
                case -70:
                    return "laf_icon_cultura_deportes_ocio_otros";
                case -96:
                    return "laf_icon_vacaciones_viajes_otros";
                case -54:
                    return "laf_icon_servicios_financieros_tasas_otros";
                case -839:
                    return "ic_gastos_profesionales";
                case -101:
                    return "laf_icon_inversiones_ahorros_otros";
                case -210:
                    return "laf_icon_excluido_presupuesto_otros";
                case 801:
                    return "ic_ingresos_profesionales";
                case 839:
                    return "ic_gastos_profesionales";
                case 863:
                    return "laf_icon_ingresos_alquileres";
                case 802:
                    return "laf_icon_ingresos_personales";
                case 803:
                    return "laf_icon_subvenciones_actividad_profesional";
                case 327:
                    return "laf_icon_agua_saneamiento";
                case 813:
                    return "laf_icon_comunidad_propietarios";
                case 804:
                    return "laf_icon_residencia_colegios_mayores";
                case 805:
                    return "laf_icon_servicio_domestico_cuidadores";
                case 810:
                    return "laf_icon_bricolaje_jardineria";
                case 811:
                    return "laf_icon_otras_residencias";
                case 941:
                    return "laf_icon_transporte_escolar";
                case 942:
                    return "laf_icon_comedor_escolar";
                case 830:
                    return "laf_icon_agencias_viaje";
                case 307:
                    return "laf_icon_otros_seguros";
                case 840:
                    return "laf_icon_gastos_personal_actividad_prof";
                case 841:
                    return "laf_icon_pagos_ss_actividad_prof";
                case 842:
                    return "laf_icon_local_despacho_prof";
                case 845:
                    return "laf_icon_financiacion_actividad_profesional";
                case 849:
                    return "laf_icon_seguros_actividad_prof";
                case 850:
                    return "laf_icon_impuestos_actividad_prof";
                case 844:
                    return "laf_icon_instalacion_maquinarias";
                case 846:
                    return "laf_icon_suministro_pagos_proveedores";
                case 853:
                    return "laf_icon_logistica_transporte_actividad_prof";
                case 851:
                    return "laf_icon_administracion_servicios_financieros";
                case 852:
                    return "laf_icon_marketing";
                // An unlisted code, whether positive or negative, still yields a name, so the
                // converter never returns null.
                default:
                    return "ic_otros";
            }
        }
    }

    /// <summary>
    /// Gives true when no product is bound, for example to show a placeholder.
    /// </summary>
    public class ProductIsNullConverter : MvxValueConverter<Producto, bool>
    {
        protected override bool Convert(Producto value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null;
        }
    }


    /// <summary>
    /// Builds a label of the form "category / subcategory", styling only the subcategory part. The
    /// label is wrapped in inverted and closing question marks when it is a suggestion or the
    /// category is unconfirmed.
    /// </summary>
    public class PFMCategoriaFormatConverter : MvxValueConverter<PFMTransaccion, SpannableStringBuilder>
    {
        /// <summary>
        /// Holds the span chosen on the last non-null conversion. It is overwritten before each
        /// use, but one converter instance shared by several bindings shares this field.
        /// </summary>
        private StyleSpan style;

        /// <summary>
        /// Reads the converter parameter as a case-insensitive list of words. "bold", "italic" and
        /// "suggestion" are detected by substring, so "Bold,Suggestion" gives a bold subcategory
        /// wrapped as a suggestion.
        /// </summary>
        protected override SpannableStringBuilder Convert(PFMTransaccion value, Type targetType, object parameter, CultureInfo culture)
        {
            var concatenateAsLabel = false;

            // A null transaction returns an empty label before any style is computed, which leaves
            // the field holding the previous call's span.
            if (value == null)

            {

                return new SpannableStringBuilder("");

            }

            else if (parameter == null)
            {
                // With no parameter the subcategory stays in normal style, and the label is
                // wrapped only if the category is unconfirmed.
                style = new StyleSpan(Android.Graphics.TypefaceStyle.Normal);
            }
            else
            {
                style = null;
                // Lowercasing lets "BOLD" and "bold" match alike. Any text containing both words,
                // such as "bolditalic", selects both styles.
                string attributes = System.Convert.ToString(parameter).ToLower();

                if (attributes.Contains("bold"))
                {
                    style = new StyleSpan(Android.Graphics.TypefaceStyle.Bold);
                }
                if (attributes.Contains("italic"))
                {
                    if (style == null)
                    {
                        style = new StyleSpan(Android.Graphics.TypefaceStyle.Italic);
                    }
                    else
                    {
                        // Bold was already set, so italic upgrades it to the combined BoldItalic
                        // style rather than replacing it.
                        style = new StyleSpan(Android.Graphics.TypefaceStyle.BoldItalic);
                    }
                }

                // A parameter that names neither style still gets a normal span, so SetSpan below
                // always receives a non-null style.
                if (style == null)
                {
                    style = new StyleSpan(Android.Graphics.TypefaceStyle.Normal);
                }

                concatenateAsLabel = attributes.Contains("suggestion");
            }

            // The transaction must carry a non-null Categoria here. A missing subcategory is
            // allowed and leaves the label as the category alone.
            var categoria = value.Categoria.Nombre;
            var subcategoria = string.Empty;

            if (value.SubCategoria != null)
                subcategoria = value.SubCategoria.Nombre;

            // An unconfirmed category forces the question-mark wrapping even when the parameter
            // did not ask for it.
            if (!concatenateAsLabel)
                if (value.CategoriaNoConfirmada)
                    concatenateAsLabel = true;

            SpannableStringBuilder sb;
            int begin = 0;
            int end = 0;

            sb = new SpannableStringBuilder(categoria);

            if (!String.IsNullOrEmpty(subcategoria))
            {
                // For example, category "Hogar" with subcategory "Luz" gives "Hogar / Luz" of
                // length 11. Then begin is 11 - 3 = 8 and end is 11, so only "Luz" is styled.
                sb = new SpannableStringBuilder(categoria + " / " + subcategoria);
                begin = sb.Length() - subcategoria.Length;
                end = sb.Length();
                // ExclusiveExclusive keeps text inserted at either edge of the span outside it, so
                // the closing "?" added later is not styled.
                sb.SetSpan(style, begin, end, SpanTypes.ExclusiveExclusive);
            }

            // Without a subcategory no style span is set, so only the question marks change the
            // plain category text.
            if (concatenateAsLabel)
            {
                // Inserting at position 0 shifts the existing span one place right along with its
                // text. "¿Hogar / Luz?" therefore still styles exactly "Luz".
                sb.Insert(0, "¿");
                sb.Insert(sb.Length(), "?");
            }

            return sb;
        }
    }
}
