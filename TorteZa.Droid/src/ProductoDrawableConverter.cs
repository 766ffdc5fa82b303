/*
 * Maps product types to drawable icons for data binding: Convert takes a type name string and
 * returns a resource id. Static helpers map a ProductViewModel or a TipoProducto to a drawable
 * name, and a ProductViewModel or a type-name string to a resource id. GetResourceIdForName
 * resolves a name to an id at runtime. The four switches are near-copies that differ in a few
 * cases, so changing one type's icon means editing each switch.
 */
using System;
using System.Globalization;
using Android.App;
using TorteZa.Core.Models;
using MvvmCross.Converters;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid
{
	public class ProductoDrawableConverter : MvxValueConverter<string, int>
	{
		/// <summary>
		/// A string that does not parse, including null, comes back as resource id 0.
		/// </summary>
		protected override int Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			return GetProductoDrawableId(value);
		}

		/// <summary>
		/// Devuelve el nombre (string) a usar del taproducto en el listado de productos.
		/// </summary>
		/// <returns>The tab producto drawable name.</returns>
		/// <param name="item">Item.</param>
		public static string GetProductoDrawableName(ProductViewModel item)
		{
			// Returned only for a null item; for any non-null item the switch overwrites it,
			// including through the default case.
			string drawableName = "icon_account_inverse";
			if (item == null) return drawableName;

			// The Product check does not change the result, because both paths take the type from
			// item.Tipo.
			var tipoProducto = item.Tipo;
			if (item.Product != null)
			{
				tipoProducto = item.Tipo;
			}

			// CUENTA maps to icon_account while most other types use an _inverse name;
			// PLANDEPENSIONES, SEGURO and Bolsa share icon_saving_inverse here.
			switch (tipoProducto)
			{
				case TipoProducto.CUENTA:
					drawableName = "icon_account";
					break;
				case TipoProducto.DEPOSITO:
					drawableName = "icon_deposit_inverse";
					break;
				case TipoProducto.FONDODEINVERSION:
				case TipoProducto.Inversion_PIAS:
					drawableName = "icon_investment_inverse";
					break;
				case TipoProducto.PLANDEPENSIONES:
					drawableName = "icon_saving_inverse";
					break;
				case TipoProducto.PRESTAMO:
					drawableName = "icon_loan_inverse";
					break;
				case TipoProducto.SEGURO:
					drawableName = "icon_saving_inverse";
					break;
				case TipoProducto.VALORES:
					drawableName = "icon_stock_inverse";
					break;
				case TipoProducto.TARJETA:
					drawableName = "icon_debitcard_inverse";

					// Starts from the generic card icon and switches to a Mastercard or Visa icon
					// only when Product is set and reports that issuer; a null Product keeps the
					// generic icon.
					var emisorTarjeta = item.Product?.EmisorTarjeta;
					if (emisorTarjeta == TipoEmisorTarjeta.Mastercard) drawableName = "icon_mastercard_inverse";
					else if (emisorTarjeta == TipoEmisorTarjeta.Visa) drawableName = "icon_visa";
					break;
				case TipoProducto.Bolsa:
					drawableName = "icon_saving_inverse";
					break;
				case TipoProducto.Facturas:
					drawableName = "icon_invoice_inverse";
					break;
				default:
					drawableName = "icon_invoice_inverse";
					break;
			}

			return drawableName;
		}

		/// <summary>
		/// Devuelve el nombre (string) a usar del taproducto en el listado de productos.
		/// </summary>
		/// <returns>The tab producto drawable name.</returns>
		/// <param name="tipo">Tipo.</param>
		public static string GetProductoDrawableName(TipoProducto tipo)
		{
			// Same mapping as the item overload except that SEGURO gets icon_contratacion_seguros,
			// and TARJETA always gets the generic card icon because there is no product to read an
			// issuer from.
			string drawableName = "icon_account_inverse";

			switch (tipo)
			{
				case TipoProducto.CUENTA:
					drawableName = "icon_account";
					break;
				case TipoProducto.DEPOSITO:
					drawableName = "icon_deposit_inverse";
					break;
				case TipoProducto.FONDODEINVERSION:
				case TipoProducto.Inversion_PIAS:
					drawableName = "icon_investment_inverse";
					break;
				case TipoProducto.PLANDEPENSIONES:
					drawableName = "icon_saving_inverse";
					break;
				case TipoProducto.PRESTAMO:
					drawableName = "icon_loan_inverse";
					break;
				case TipoProducto.SEGURO:
					drawableName = "icon_contratacion_seguros";
					break;
				case TipoProducto.VALORES:
					drawableName = "icon_stock_inverse";
					break;
				case TipoProducto.TARJETA:
					drawableName = "icon_debitcard_inverse";
					break;
				case TipoProducto.Bolsa:
					drawableName = "icon_saving_inverse";
					break;
				case TipoProducto.Facturas:
					drawableName = "icon_invoice_inverse";
					break;
				default:
					drawableName = "icon_invoice_inverse";
					break;
			}

			return drawableName;
		}

		/// <summary>
		/// Devuelve el id del drawable a usar del taproducto en el listado de productos.
		/// </summary>
		/// <returns>The tab producto drawable identifier.</returns>
		/// <param name="item">Item.</param>
		public static int GetProductoDrawableId(ProductViewModel item)
		{
			// Unlike the name overload, a null item here falls back to the invoice icon, not
			// icon_account_inverse.
			var drawableResourceId = Resource.Drawable.icon_invoice_inverse;
			if (item == null) return drawableResourceId;

			var tipoProducto = item.Tipo;
			if (item.Product != null)
			{
				tipoProducto = item.Tipo;
			}

			// Facturas has no case of its own but reaches the default, which gives the same
			// invoice icon as the name mapping.
			switch (tipoProducto)
			{
				case TipoProducto.CUENTA:
					drawableResourceId = Resource.Drawable.icon_account;
					break;
				case TipoProducto.DEPOSITO:
					drawableResourceId = Resource.Drawable.icon_deposit_inverse;
					break;
				case TipoProducto.FONDODEINVERSION:
				case TipoProducto.Inversion_PIAS:
					drawableResourceId = Resource.Drawable.icon_investment_inverse;
					break;
				case TipoProducto.PLANDEPENSIONES:
					drawableResourceId = Resource.Drawable.icon_saving_inverse;
					break;
				case TipoProducto.PRESTAMO:
					drawableResourceId = Resource.Drawable.icon_loan_inverse;
					break;
				case TipoProducto.SEGURO:
					drawableResourceId = Resource.Drawable.icon_saving_inverse;
					break;
				case TipoProducto.VALORES:
					drawableResourceId = Resource.Drawable.icon_stock_inverse;
					break;
				case TipoProducto.TARJETA:
					drawableResourceId = Resource.Drawable.icon_debitcard_inverse;

					// Same issuer refinement as the item name overload: the Mastercard or Visa
					// resource when Product reports one, otherwise the generic card.
					var emisorTarjeta = item.Product?.EmisorTarjeta;
					if (emisorTarjeta == TipoEmisorTarjeta.Mastercard) drawableResourceId = Resource.Drawable.icon_mastercard_inverse;
					else if (emisorTarjeta == TipoEmisorTarjeta.Visa) drawableResourceId = Resource.Drawable.icon_visa;
					break;
				case TipoProducto.Bolsa:
					drawableResourceId = Resource.Drawable.icon_saving_inverse;
					break;
				default:
					drawableResourceId = Resource.Drawable.icon_invoice_inverse;
					break;
			}

			return drawableResourceId;
		}

		/// <summary>
		/// Devuelve el id del drawable a usar del taproducto en el listado de productos.
		/// </summary>
		/// <returns>The tab producto drawable identifier.</returns>
		/// <param name="tipoProductoString">Tipo producto.</param>
		public static int GetProductoDrawableId(string tipoProductoString)
		{
			// "CUENTA" parses and yields icon_account. A numeric string that matches no member
			// still parses and falls through to the invoice icon, while text that matches no name
			// returns 0.
			if (Enum.TryParse<TipoProducto>(tipoProductoString, out TipoProducto tipoProducto))
			{
				var drawableResourceId = Resource.Drawable.icon_invoice_inverse;
				switch (tipoProducto)
				{
					case TipoProducto.CUENTA:
						drawableResourceId = Resource.Drawable.icon_account;
						break;
					case TipoProducto.DEPOSITO:
						drawableResourceId = Resource.Drawable.icon_deposit_inverse;
						break;
					case TipoProducto.FONDODEINVERSION:
					case TipoProducto.Inversion_PIAS:
						drawableResourceId = Resource.Drawable.icon_investment_inverse;
						break;
					case TipoProducto.PLANDEPENSIONES:
						drawableResourceId = Resource.Drawable.icon_saving_inverse;
						break;
					case TipoProducto.PRESTAMO:
						drawableResourceId = Resource.Drawable.icon_loan_inverse;
						break;
					case TipoProducto.SEGURO:
						drawableResourceId = Resource.Drawable.icon_saving_inverse;
						break;
					case TipoProducto.VALORES:
						drawableResourceId = Resource.Drawable.icon_stock_inverse;
						break;
					case TipoProducto.TARJETA:
						// A string carries no issuer, so cards always get the generic card icon
						// here.
						drawableResourceId = Resource.Drawable.icon_debitcard_inverse;
						break;
					case TipoProducto.Bolsa:
						drawableResourceId = Resource.Drawable.icon_saving_inverse;
						break;
					default:
						drawableResourceId = Resource.Drawable.icon_invoice_inverse;
						break;

				}

				return drawableResourceId;
			}
			return 0;
		}

		/// <summary>
		/// Devuelve el drawable id a partir del nombre que le pase.
		/// </summary>
		/// <returns>The resource id for name.</returns>
		/// <param name="drawableName">Drawable name.</param>
		public static int GetResourceIdForName(string drawableName)
		{
			// Null or empty names return 0 without a lookup. GetIdentifier also returns 0 when no
			// drawable with that name exists in the app package, so callers should treat 0 as not
			// found.
			if (!string.IsNullOrEmpty(drawableName))
			{
				return Application.Context.Resources.GetIdentifier(drawableName, "drawable", Application.Context.PackageName);
			}
			return 0;
		}
	}
}
