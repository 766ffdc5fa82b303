using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comun;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using TorteZa.Core.Services.Helpers;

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
		public static List<PfmTransaccion> lsTransacciones = new List<PfmTransaccion>
		{
			new PfmTransaccion { cantidad=96, cuenta="ESxx xxxx xxxx xxxx xxxx 1234", cuentaOrigenDestino="Nubesoft Digital", descripcion="Soluciones digitales para el sistema financiero", entidadOrigenDestino="ACADEMIA +", esEtiquetado=true, idCategoria="243", idTipoTransaccion=5, importe="96", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction)  },
			new PfmTransaccion { cantidad=32, cuenta="ESxx xxxx xxxx xxxx xxxx 3235", cuentaOrigenDestino="El corte inglés", descripcion="Compra en el corte inglés", entidadOrigenDestino="J.A.S.P granada S.C.", esEtiquetado=false, idCategoria="3", idTipoTransaccion=2, importe="32", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 1)},
			new PfmTransaccion { cantidad=12, cuenta="ESxx xxxx xxxx xxxx xxxx 1234", cuentaOrigenDestino="El corte inglés", descripcion="Compra en el corte inglés", entidadOrigenDestino="Jaspi Canarias/FRU FUERTEVENTURA", esEtiquetado=false, idCategoria="3", idTipoTransaccion=5, importe="12", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 1)},
			
			new PfmTransaccion { cantidad=247, cuenta="ESxx xxxx xxxx xxxx xxxx 3235", cuentaOrigenDestino="M.garcia", descripcion="Pago por acreditacion de empresa cultitel java", entidadOrigenDestino="CULTITEL", esEtiquetado=true, idCategoria="2", idTipoTransaccion=5, importe="247", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction)  },
			new PfmTransaccion { cantidad=183, cuenta="ESxx xxxx xxxx xxxx xxxx 1234", cuentaOrigenDestino="Depositos y cuentas de ahorro", descripcion="Cash & money", entidadOrigenDestino="BBVA", esEtiquetado=true, idCategoria="3", idTipoTransaccion=5, importe="183", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 1)},
			new PfmTransaccion { cantidad=101, cuenta="ESxx xxxx xxxx xxxx xxxx 3235", cuentaOrigenDestino="Caixabank", descripcion="Honorario", entidadOrigenDestino="", esEtiquetado=false, idCategoria="13", idTipoTransaccion=5, importe="101", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 2)},
			
			new PfmTransaccion { cantidad=142, cuenta="ESxx xxxx xxxx xxxx xxxx 1234", cuentaOrigenDestino="M.garcia", descripcion="Pagar mantenimiento gimnasio snatiago", entidadOrigenDestino="Monster", esEtiquetado=false, idCategoria="2", idTipoTransaccion=5, importe="142", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction)  },
			new PfmTransaccion { cantidad=145, cuenta="ESxx xxxx xxxx xxxx xxxx 3235", cuentaOrigenDestino="Depositos y cuentas de ahorro", descripcion="Cash & money", entidadOrigenDestino="WIZINK", esEtiquetado=false, idCategoria="3", idTipoTransaccion=5, importe="145", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 1)},
			new PfmTransaccion { cantidad=264, cuenta="ESxx xxxx xxxx xxxx xxxx 1234", cuentaOrigenDestino="CEPSA 0107036734", descripcion="POS COMPRA", entidadOrigenDestino="Primer cepsa carretera de daya", esEtiquetado=true, idCategoria="13", idTipoTransaccion=5, importe="264", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 2)},
			new PfmTransaccion { cantidad=128, cuenta="ESxx xxxx xxxx xxxx xxxx 6342", cuentaOrigenDestino="CEPSA 0103010461", descripcion="POS COMPRA", entidadOrigenDestino="Primer cepsa carretera de daya", esEtiquetado=false, idCategoria="2", idTipoTransaccion=5, importe="104", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 3)},
			new PfmTransaccion { cantidad=98, cuenta="ESxx xxxx xxxx xxxx xxxx 1234", cuentaOrigenDestino="Pedro/luis", descripcion="Gasto general cuenta jaltatix", entidadOrigenDestino="Jaltatix", esEtiquetado=true, idCategoria="3", idTipoTransaccion=5, importe="98", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 4)},
			new PfmTransaccion { cantidad=99, cuenta="ESxx xxxx xxxx xxxx xxxx 9834", cuentaOrigenDestino="Pedro/luis", descripcion="Gasto general cuenta jaltatix", entidadOrigenDestino="Jaltatix", esEtiquetado=false, idCategoria="13", idTipoTransaccion=5, importe="99", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 5)},
			
			new PfmTransaccion { cantidad=96, cuenta="ESxx xxxx xxxx xxxx xxxx 1234", cuentaOrigenDestino="M.garcia", descripcion="Pagar mantenimiento gimnasio snatiago", entidadOrigenDestino="Monster", esEtiquetado=false, idCategoria="2", idTipoTransaccion=5, importe="96", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction)  },
			new PfmTransaccion { cantidad=32, cuenta="ESxx xxxx xxxx xxxx xxxx 3235", cuentaOrigenDestino="Depositos y cuentas de ahorro", descripcion="Cash & money", entidadOrigenDestino="WIZINK", esEtiquetado=false, idCategoria="3", idTipoTransaccion=5, importe="32", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 1)},
			new PfmTransaccion { cantidad=12, cuenta="ESxx xxxx xxxx xxxx xxxx 1234", cuentaOrigenDestino="El corte inglés", descripcion="Compra en el corte inglés", entidadOrigenDestino="Jaspi Canarias/FRU FUERTEVENTURA", esEtiquetado=true, idCategoria="13", idTipoTransaccion=5, importe="12", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 2)},
			new PfmTransaccion { cantidad=322, cuenta="ESxx xxxx xxxx xxxx xxxx 6342", cuentaOrigenDestino="CEPSA 0103010461", descripcion="POS COMPRA", entidadOrigenDestino="Primer cepsa carretera de daya", esEtiquetado=true, idCategoria="243", idTipoTransaccion=5, importe="322", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 3)},
			new PfmTransaccion { cantidad=7562, cuenta="ESxx xxxx xxxx xxxx xxxx 1234", cuentaOrigenDestino="Pedro/luis", descripcion="Gasto general cuenta jaltatix", entidadOrigenDestino="Jaltatix", esEtiquetado=false, idCategoria="3", idTipoTransaccion=5, importe="99", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 4)},
			new PfmTransaccion { cantidad=321, cuenta="ESxx xxxx xxxx xxxx xxxx 9834", cuentaOrigenDestino="Pedro/luis", descripcion="Gasto general cuenta jaltatix", entidadOrigenDestino="Jaltatix", esEtiquetado=true, idCategoria="132", idTipoTransaccion=5, importe="99", moneda="EUR", posicion=0, val="" + SdboxotsAPIResponse.GetDate(nowTransaction, 5)},
		};
		/// <summary>
		/// Sample tags with ids 1 to 3, shared by every instance like the movement list. Any code
		/// that adds tags must avoid these ids to keep idEtiqueta unique.
		/// </summary>
		private static List<PfmEtiqueta> lsEtiquetas = new List<PfmEtiqueta>
		{
			new PfmEtiqueta { idEtiqueta=1, nombre="TAG 1" },
			new PfmEtiqueta { idEtiqueta=2, nombre="TAG 2" },
			new PfmEtiqueta { idEtiqueta=3, nombre="TAG 3" }
		};
	}
}
