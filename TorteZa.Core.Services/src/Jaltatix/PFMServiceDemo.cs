using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;

namespace TorteZa.Core.Services.Jaltatix
{
	public partial class PfmServiceDemo : BaseServiceDemo, IPfmService
	{
		/// <summary>
		/// Product and category lists kept per instance, unlike the static movement and tag lists.
		/// Each instance therefore holds its own copies of these.
		/// </summary>
		private List<PfmCategoria> _categoria;
		private Random _random;
		private List<PfmProducto> _cuentas;
		private List<PfmProducto> _tarjetas;
		private List<PfmProducto> _fondos;
		private List<PfmProducto> _valores;
		private List<PfmProducto> _prestamos;
		private List<PfmProducto> _pensiones;
		private List<ProductoPosicion> _productosPosicion;
		/// <summary>
		/// Captured once, when the type is first initialized, not per request, so every sample
		/// movement is dated against the same moment. A process left running past midnight keeps
		/// showing dates relative to the start day until it restarts.
		/// </summary>
		private static DateTime nowTransaction = DateTime.Now;
		public static List<PfmTransaccion> lsTransacciones;
		/// <summary>
		/// Tags shared by every instance like the movement list; both lists are filled by the static
		/// constructor.
		/// </summary>
		private static List<PfmEtiqueta> lsEtiquetas;
	}
}
