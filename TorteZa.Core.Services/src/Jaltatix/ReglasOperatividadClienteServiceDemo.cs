/*
 * Serves two fixed catalogues of client operations, each entry pairing a TipoOperativa value with
 * a display Nombre written as "Group - Operation", through the class's two methods. Each method
 * builds a new list from literals on every call, awaits the inherited PreExecute, and hands the
 * list back inside its own response type. Nothing is read from parameters or fields and nothing is
 * kept between calls, so the two methods can be called in any order and any number of times. The
 * two catalogues overlap but differ: each has entries the other lacks, several shared entries
 * carry different Nombre text, and their order differs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// The class declares no fields, constructor or parameters, so every result depends only on the
/// literals written in its two methods. BaseServiceDemo supplies PreExecute, which both methods
/// await after building their list and before returning it. Both methods build the full list even
/// if PreExecute then throws, so the list literal is evaluated on every call.
/// </summary>
public class ReglasOperatividadClienteServiceDemo : BaseServiceDemo, IReglasOperatividadClienteService
{
	/// <summary>
	/// Returns the larger catalogue; the entries keep the order written here. Groups are mostly
	/// contiguous, but "Tarjetas - Reemplazar Tarjeta" comes last, after "Productos Marketing", so
	/// code that groups adjacent entries by the text before " - " gets two separate Tarjetas runs.
	/// The group prefix is also not consistent in case. Most product entries use "Contratar
	/// productos". SimulacionDeHipoteca through ContratarProductosCuentaCorriente2 use "Contratar
	/// Productos", and ConsentimientosTerceros goes back to lowercase. A case-sensitive grouping
	/// therefore yields two product groups besides "General - Contratar Productos".
	/// </summary>
	public async System.Threading.Tasks.Task<ObtenerCatalogoOperativasResponse> ObtenerCatalogoOperativas()
	{
		// TipoOperativa is not unique in this list. ImpuestosConsultaDeOperaciones appears twice,
		// with the names "Pagos tasas, tributos y recibos" and "Consulta de operaciones". Keying
		// this list by TipoOperativa, for example with ToDictionary, throws on that duplicate, and
		// a first-match lookup only finds the first name. Nombre is not unique either:
		// ContratarProductosCuentaCorriente1 and ContratarProductosCuentaCorriente2 both use
		// "Contratar Productos - Cuenta Corriente". Some entries appear only here and not in the
		// default list: GeneralMisFinanzas, GeneralTalvotixPay, ContratarProductosSeguroDeSalud,
		// ContratarProductosSeguroDeRoturaDeMoviles, ContratarProductosCuentaJoven,
		// ContratarProductosCuentaCorriente2, ContratarProductosConsentimientosTerceros and
		// BuzonNotificacionesPushRecibidas. "Cuenta c" is the only name here without a "Group - "
		// prefix, so code that splits Nombre on " - " gets a single part for it.
		var response = new ObtenerCatalogoOperativasResponse
		{
			Operativas = new List<Operativa>
			{
				new Operativa { TipoOperativa = TipoOperativa.GeneralContratarProductos, Nombre = "General - Contratar Productos" },
				new Operativa { TipoOperativa = TipoOperativa.GeneralHazTusNumeros, Nombre = "General - Haz tus números" },
				new Operativa { TipoOperativa = TipoOperativa.GeneralMisFinanzas, Nombre = "General - Mis finanzas" },
				new Operativa { TipoOperativa = TipoOperativa.GeneralTalvotixPay, Nombre = "General - TalvotixPay" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasTransferencias, Nombre = "Cuentas - Transferencias" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasRepetirTransferencia, Nombre = "Cuentas - Repetir transferencia" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasTransferenciasPeriodicas, Nombre = "Cuentas - Transferencias periódicas" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasTransferenciasEmitidas, Nombre = "Cuentas - Transferencias emitidas" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasAnularTransferencia, Nombre = "Cuentas - Anular transferencia" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasTraspasos, Nombre = "Cuentas - Traspasos" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasInformacionDeCuenta, Nombre = "Cuentas - Información de cuenta" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasAgendaDeCuentas, Nombre = "Cuentas - Agenda de cuentas" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasDevolucionDeRecibos, Nombre = "Cuentas - Devolución de recibos" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasDomiciliaciones, Nombre = "Cuentas - Domiciliaciones" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasRetencionesEnCuenta, Nombre = "Cuentas - Retenciones en cuenta" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasAplazarMovimientos, Nombre = "Cuentas - Aplazar movimientos" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasHacerBizum, Nombre = "Cuentas - Hacer Bizum" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasNuevoCertificadoCuenta, Nombre = "Cuentas - Nuevo certificado cuenta" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasConsultarCertificados, Nombre = "Cuentas - Consultar certificados" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasActivarTarjeta, Nombre = "Tarjetas - Activar tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasTraspasoATarjeta, Nombre = "Tarjetas - Traspaso a tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasTraspasoDesdeTarjeta, Nombre = "Tarjetas - Traspaso desde tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConsultarPin, Nombre = "Tarjetas - Consultar PIN" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasAplazarCompra, Nombre = "Tarjetas - Aplazar compra" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasTarjetasBloqueadas, Nombre = "Tarjetas - Tarjetas bloqueadas" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasModificarLimitesTarjeta, Nombre = "Tarjetas - Modificar limites tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasApagarEncenderTarjeta, Nombre = "Tarjetas - Apagar encender tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConfigurarEnSamsungWallet, Nombre = "Tarjetas - Configurar en SAMSUNG WALLET" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConfigurarEnGoogleWallet, Nombre = "Tarjetas - Configurar en GOOGLE WALLET" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConfigurarEnAppleWallet, Nombre = "Tarjetas - Configurar en APPLE WALLET" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasModalidadPago, Nombre = "Tarjetas - Modalidad pago" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasContratarTarjeta, Nombre = "Tarjetas - Contratar tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasAnularTarjeta, Nombre = "Tarjetas - Anular tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasInformacionDeTarjeta, Nombre = "Tarjetas - Información de tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConsultarCVV, Nombre = "Tarjetas - Consultar CVV" },
				new Operativa { TipoOperativa = TipoOperativa.SGVAltaCuentaValores, Nombre = "SGV - Alta cuenta de valores" },
				new Operativa { TipoOperativa = TipoOperativa.SGVBIBBrokerTALVOTIXBanco, Nombre = "SGV - BIB/Broker Talvotix Banco" },
				new Operativa { TipoOperativa = TipoOperativa.SGVAnularOrden, Nombre = "SGV - Anular orden" },
				new Operativa { TipoOperativa = TipoOperativa.SGVComprarValor, Nombre = "SGV - Comprar valor" },
				new Operativa { TipoOperativa = TipoOperativa.SGVVenderValor, Nombre = "SGV - Vender valor" },
				new Operativa { TipoOperativa = TipoOperativa.PrestamosContratarPréstamo, Nombre = "Prestamos - Contratar préstamo" },
				new Operativa { TipoOperativa = TipoOperativa.PrestamosAmortizacionParcial, Nombre = "Prestamos - Amortización parcial" },
				new Operativa { TipoOperativa = TipoOperativa.PrestamosCancelarPrestamo, Nombre = "Prestamos - Cancelar préstamo" },
				new Operativa { TipoOperativa = TipoOperativa.CuentaUsuarioCambiarClaveAcceso, Nombre = "Cuenta Usuario - Cambiar clave de acceso" },
				new Operativa { TipoOperativa = TipoOperativa.CuentaUsuarioCambiarClaveFirma, Nombre = "Cuenta Usuario - Cambiar clave de firma" },
				new Operativa { TipoOperativa = TipoOperativa.CuentaUsuarioOlvideMiClaveFirma, Nombre = "Cuenta Usuario - Olvidé mi clave de firma" },
				new Operativa { TipoOperativa = TipoOperativa.FondosAltaCuentaFondos, Nombre = "Fondos - Alta cuenta de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.FondosComprarFondo, Nombre = "Fondos - Comprar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.FondosTraspasarFondo, Nombre = "Fondos - Traspasar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.FondosTraspasoExternoDeFondos, Nombre = "Fondos - Traspaso externo de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.FondosVenderFondo, Nombre = "Fondos - Vender fondo" },
				new Operativa { TipoOperativa = TipoOperativa.FondosInformacionFondos, Nombre = "Fondos - Información Fondos" },
				new Operativa { TipoOperativa = TipoOperativa.FondosAnularOrden, Nombre = "Fondos - Anular Orden" },
				new Operativa { TipoOperativa = TipoOperativa.FondosBuscadorDeFondos, Nombre = "Fondos - Buscador de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.FondosComparadorDeFondos, Nombre = "Fondos - Comparador de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosSimularContratarSeguro, Nombre = "Seguros - Simular / contratar seguro" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosCuadroMedico, Nombre = "Seguros - Cuadro médico" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosUrgenciasMedicas, Nombre = "Seguros - Urgencias médicas" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosAsistenciaDental, Nombre = "Seguros - Asistencia dental" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosTalleres, Nombre = "Seguros - Talleres" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesInformacionPlanes, Nombre = "Planes pensiones - Información Planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAportacionExtraordinaria, Nombre = "Planes pensiones - Aportación Extraordinaria" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAltaAportacionExtraordinaria, Nombre = "Planes pensiones - Alta Aportación Extraordinaria" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAnularOrden, Nombre = "Planes pensiones - Anular Orden" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesTraspasoDePlanes, Nombre = "Planes pensiones - Traspaso de planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesTraspasoExternoDePlanes, Nombre = "Planes pensiones - Traspaso externo de planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAportacionPeriodica, Nombre = "Planes pensiones - Aportación Periódica" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesBuscadorDePlanes, Nombre = "Planes pensiones - Buscador de planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesComparadorDePlanes, Nombre = "Planes pensiones - Comparador de planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAportacionExtraordinariaEmpleo, Nombre = "Planes pensiones - Aportación Extraordinaria Empleo" },
				new Operativa { TipoOperativa = TipoOperativa.ImpuestosConsultaDeOperaciones, Nombre = "Impuestos - Pagos tasas, tributos y recibos" },
				new Operativa { TipoOperativa = TipoOperativa.ImpuestosConsultaDeOperaciones, Nombre = "Impuestos - Consulta de operaciones" },
				new Operativa { TipoOperativa = TipoOperativa.RecargaDeTelefonoRecargaDeTelefono, Nombre = "Recarga de teléfono - Recarga de teléfono" },
				new Operativa { TipoOperativa = TipoOperativa.GestorMiGestor, Nombre = "Gestor - Mi gestor" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSkiPirineos, Nombre = "Contratar productos - Ski Pirineos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosContratarPrestamo, Nombre = "Contratar productos - Contratar prestamo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSimularPrestamo, Nombre = "Contratar productos - Simular prestamo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCuentaC, Nombre = "Cuenta c" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosContratarCuentaConTuCasa, Nombre = "Contratar productos - Contratar cuenta con tu casa" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosProductosTecnologicos, Nombre = "Contratar productos - Productos tecnológicos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosEntradas, Nombre = "Contratar productos - Entradas" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosDescuentos, Nombre = "Contratar productos - Descuentos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosComprarFondo, Nombre = "Contratar productos - Comprar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosComprarValor, Nombre = "Contratar productos - Comprar valor" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDeCoche, Nombre = "Contratar productos - Seguro de coche" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDeSalud, Nombre = "Contratar productos - Seguro de salud" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDeHogar, Nombre = "Contratar productos - Seguro de hogar" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDeDecesos, Nombre = "Contratar productos - Seguro de decesos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDental, Nombre = "Contratar productos - Seguro dental" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosBuscarFondo, Nombre = "Contratar productos - Buscar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCompararFondo, Nombre = "Contratar productos - Comparar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosBuscarPlanes, Nombre = "Contratar productos - Buscar planes" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCompararPlanes, Nombre = "Contratar productos - Comparar planes" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosAltaCuentaFondos, Nombre = "Contratar productos - Alta cuenta de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosAltaCuentaValores, Nombre = "Contratar productos - Alta cuenta de valores" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroRenraraPersonal, Nombre = "Contratar productos - Seguro Renrara Personal" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosFondos, Nombre = "Contratar productos - Fondos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosValores, Nombre = "Contratar productos - Valores" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosPlanes, Nombre = "Contratar productos - Planes" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosTraspasoExternoDeFondos, Nombre = "Contratar productos - Traspaso externo de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosTraspasoExternoDePlanes, Nombre = "Contratar productos - Traspaso externo de planes" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSimulacionDeHipoteca, Nombre = "Contratar Productos - Simulación de hipoteca" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDeRoturaDeMoviles, Nombre = "Contratar Productos - Seguro de rotura de móviles" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCuentaJoven, Nombre = "Contratar Productos - Cuenta Joven" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCuentaCorriente1, Nombre = "Contratar Productos - Cuenta Corriente" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCuentaCorriente2, Nombre = "Contratar Productos - Cuenta Corriente" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosConsentimientosTerceros, Nombre = "Contratar productos - Consentimientos terceros" },
				new Operativa { TipoOperativa = TipoOperativa.CorreosCashCorreosCash, Nombre = "Correos Cash - Correos Cash" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioProductosMFID, Nombre = "Perfil Usuario - Productos MFID" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioProteccionDeDatos, Nombre = "Perfil Usuario - Protección de datos" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioCambiarContrato, Nombre = "Perfil Usuario - Cambiar contrato" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioGdprModificacionFinalidades, Nombre = "Perfil Usuario - Gdpr Modificación finalidades" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioCondicionesUsoDeNegocio, Nombre = "Perfil Usuario - Condiciones uso de negocio" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioConfigurarNotificaciones, Nombre = "Perfil Usuario - Configurar notificaciones" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioReordenarProductos, Nombre = "Perfil Usuario - Reordenar productos" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioListaGestionDeDispositivos, Nombre = "Perfil Usuario - Lista gestión de dispositivos" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioConfigGenOperabilidad, Nombre = "Perfil Usuario - Configuración general gestión Operabilidad" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioConfigGenLimitesCanales, Nombre = "Perfil Usuario - Configuración general límites y canales" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioConfigGenModoDiscreto, Nombre = "Perfil Usuario - Configuración general modo discreto" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioControlDispositivoSeguro, Nombre = "Perfil Usuario - Control de dispositivo seguro" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioVisibilidadLogosComercios, Nombre = "Perfil Usuario - Visibilidad logos de comercios" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioMisContratos, Nombre = "Perfil Usuario - Mis Contratos" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioCondicionesUsoDeFamilia, Nombre = "Perfil Usuario - Condiciones uso de Familia" },
				new Operativa { TipoOperativa = TipoOperativa.BuzonAsuntosPendientes, Nombre = "Buzón - Asuntos pendientes" },
				new Operativa { TipoOperativa = TipoOperativa.BuzonDocumentosFirmados, Nombre = "Buzón - Documentos firmados" },
				new Operativa { TipoOperativa = TipoOperativa.BuzonNotificacionesPushRecibidas, Nombre = "Buzón - Notificaciones push recibidas" },
				new Operativa { TipoOperativa = TipoOperativa.ProductosMarketingSesionParaTi, Nombre = "Productos Marketing - Sesión para tí" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasReemplazarTarjeta, Nombre = "Tarjetas - Reemplazar Tarjeta" },
			}
		};
		// Runs only after the whole list has been built. The response is a local that is not
		// passed in, so PreExecute cannot read or change it. If PreExecute throws or its task
		// faults, the exception surfaces from this method's returned task and the built list is
		// thrown away.
		await PreExecute();
		// Task.FromResult gives an already completed task, so the await hands back the same
		// response object at once, with no extra wait. Each call returns its own new list, so a
		// caller that adds, removes or edits Operativa entries does not affect later calls or the
		// other catalogue.
		return await System.Threading.Tasks.Task.FromResult(response);
	}

	/// <summary>
	/// Returns the default catalogue. Some entries appear only here:
	/// CuentasDescargarDocumentoMovimientos, TarjetasAgendaDeTarjetasPrepago,
	/// TarjetasDescargarDocumentoMovimientos, ContratarProductosTarjetasCDebitoCredito,
	/// FirmarDejarOperacionPendiente and DatosPersonalesDarDeAltaOModificarTelefono. Several values
	/// that also appear in the larger catalogue carry different Nombre text here.
	/// PerfilUsuarioProductosMFID reads "Productos MIFID" here and "Productos MFID" there.
	/// BuzonDocumentosFirmados reads "Ver documentos firmados" here and "Documentos firmados"
	/// there. PerfilUsuarioReordenarProductos adds "Renombrar y". Code that matches the two
	/// catalogues should therefore compare TipoOperativa, not Nombre.
	/// </summary>
	public async System.Threading.Tasks.Task<ObtenerCatalogoOperativasPorDefectoResponse> ObtenerCatalogoOperativasPorDefecto()
	{
		// ImpuestosConsultaDeOperaciones appears twice in this list as well, with the same two
		// names as in the larger catalogue, and "Cuenta c" again has no group prefix. Product
		// names switch case partway through. SkiPirineos through Descuentos use "Contratar
		// productos", and TarjetasCDebitoCredito through CuentaCorriente1 use "Contratar
		// Productos". Here TarjetasReemplazarTarjeta sits inside the Tarjetas run rather than at
		// the end. Other Nombre text differs only in case or accents, for example "Traspaso
		// Externo de fondos" and "limites y canales" without the accent. An exact, case-sensitive
		// comparison of these names with the larger catalogue fails for those entries.
		var response = new ObtenerCatalogoOperativasPorDefectoResponse
		{
			Operativas = new List<Operativa>
			{
				new Operativa { TipoOperativa = TipoOperativa.GeneralContratarProductos, Nombre = "General - Contratar Productos" },
				new Operativa { TipoOperativa = TipoOperativa.GeneralHazTusNumeros, Nombre = "General - Haz tus números" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasTransferencias, Nombre = "Cuentas - Transferencias" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasRepetirTransferencia, Nombre = "Cuentas - Repetir transferencia" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasTransferenciasPeriodicas, Nombre = "Cuentas - Transferencias periódicas" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasTransferenciasEmitidas, Nombre = "Cuentas - Transferencias emitidas" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasAnularTransferencia, Nombre = "Cuentas - Anular transferencia" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasTraspasos, Nombre = "Cuentas - Traspasos" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasInformacionDeCuenta, Nombre = "Cuentas - Información de cuenta" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasAgendaDeCuentas, Nombre = "Cuentas - Agenda de cuentas" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasDevolucionDeRecibos, Nombre = "Cuentas - Devolución de recibos" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasDomiciliaciones, Nombre = "Cuentas - Domiciliaciones" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasRetencionesEnCuenta, Nombre = "Cuentas - Retenciones en cuenta" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasAplazarMovimientos, Nombre = "Cuentas - Aplazar movimientos" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasHacerBizum, Nombre = "Cuentas - Hacer Bizum" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasNuevoCertificadoCuenta, Nombre = "Cuentas - Nuevo certificado cuenta" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasConsultarCertificados, Nombre = "Cuentas - Consultar certificados" },
				new Operativa { TipoOperativa = TipoOperativa.CuentasDescargarDocumentoMovimientos, Nombre = "Cuentas - Descargar documento movimientos" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasActivarTarjeta, Nombre = "Tarjetas - Activar tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasTraspasoATarjeta, Nombre = "Tarjetas - Traspaso a tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasTraspasoDesdeTarjeta, Nombre = "Tarjetas - Traspaso desde tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConsultarPin, Nombre = "Tarjetas - Consultar PIN" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasAplazarCompra, Nombre = "Tarjetas - Aplazar compra" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasTarjetasBloqueadas, Nombre = "Tarjetas - Tarjetas bloqueadas" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasModificarLimitesTarjeta, Nombre = "Tarjetas - Modificar limites tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasApagarEncenderTarjeta, Nombre = "Tarjetas - Apagar encender tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConfigurarEnSamsungWallet, Nombre = "Tarjetas - Configurar en SAMSUNG WALLET" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConfigurarEnGoogleWallet, Nombre = "Tarjetas - Configurar en GOOGLE WALLET" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConfigurarEnAppleWallet, Nombre = "Tarjetas - Configurar en APPLE WALLET" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasModalidadPago, Nombre = "Tarjetas - Modalidad pago" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasContratarTarjeta, Nombre = "Tarjetas - Contratar tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasAnularTarjeta, Nombre = "Tarjetas - Anular tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasInformacionDeTarjeta, Nombre = "Tarjetas - Información de tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasConsultarCVV, Nombre = "Tarjetas - Consultar CVV" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasAgendaDeTarjetasPrepago, Nombre = "Tarjetas - Agenda de tarjetas prepago" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasReemplazarTarjeta, Nombre = "Tarjetas - Reemplazar Tarjeta" },
				new Operativa { TipoOperativa = TipoOperativa.TarjetasDescargarDocumentoMovimientos, Nombre = "Tarjetas - Descargar documento movimientos" },
				new Operativa { TipoOperativa = TipoOperativa.SGVAltaCuentaValores, Nombre = "SGV - Alta cuenta de valores" },
				new Operativa { TipoOperativa = TipoOperativa.SGVBIBBrokerTALVOTIXBanco, Nombre = "SGV - BIB/Broker Talvotix Banco" },
				new Operativa { TipoOperativa = TipoOperativa.SGVAnularOrden, Nombre = "SGV - Anular orden" },
				new Operativa { TipoOperativa = TipoOperativa.SGVComprarValor, Nombre = "SGV - Comprar valor" },
				new Operativa { TipoOperativa = TipoOperativa.SGVVenderValor, Nombre = "SGV - Vender valor" },
				new Operativa { TipoOperativa = TipoOperativa.PrestamosContratarPréstamo, Nombre = "Prestamos - Contratar préstamo" },
				new Operativa { TipoOperativa = TipoOperativa.PrestamosAmortizacionParcial, Nombre = "Prestamos - Amortización parcial" },
				new Operativa { TipoOperativa = TipoOperativa.PrestamosCancelarPrestamo, Nombre = "Prestamos - Cancelar préstamo" },
				new Operativa { TipoOperativa = TipoOperativa.CuentaUsuarioCambiarClaveAcceso, Nombre = "Cuenta Usuario - Cambiar clave de acceso" },
				new Operativa { TipoOperativa = TipoOperativa.CuentaUsuarioCambiarClaveFirma, Nombre = "Cuenta Usuario - Cambiar clave de firma" },
				new Operativa { TipoOperativa = TipoOperativa.CuentaUsuarioOlvideMiClaveFirma, Nombre = "Cuenta Usuario - Olvidé mi clave de firma" },
				new Operativa { TipoOperativa = TipoOperativa.FondosAltaCuentaFondos, Nombre = "Fondos - Alta cuenta de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.FondosComprarFondo, Nombre = "Fondos - Comprar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.FondosTraspasarFondo, Nombre = "Fondos - Traspasar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.FondosTraspasoExternoDeFondos, Nombre = "Fondos - Traspaso externo de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.FondosVenderFondo, Nombre = "Fondos - Vender fondo" },
				new Operativa { TipoOperativa = TipoOperativa.FondosInformacionFondos, Nombre = "Fondos - Información Fondos" },
				new Operativa { TipoOperativa = TipoOperativa.FondosAnularOrden, Nombre = "Fondos - Anular Orden" },
				new Operativa { TipoOperativa = TipoOperativa.FondosBuscadorDeFondos, Nombre = "Fondos - Buscador de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.FondosComparadorDeFondos, Nombre = "Fondos - Comparador de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosSimularContratarSeguro, Nombre = "Seguros - Simular / contratar seguro" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosCuadroMedico, Nombre = "Seguros - Cuadro médico" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosUrgenciasMedicas, Nombre = "Seguros - Urgencias médicas" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosAsistenciaDental, Nombre = "Seguros - Asistencia dental" },
				new Operativa { TipoOperativa = TipoOperativa.SegurosTalleres, Nombre = "Seguros - Talleres" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesInformacionPlanes, Nombre = "Planes pensiones - Información Planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAportacionExtraordinaria, Nombre = "Planes pensiones - Aportación Extraordinaria" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAltaAportacionExtraordinaria, Nombre = "Planes pensiones - Alta Aportación Extraordinaria" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAnularOrden, Nombre = "Planes pensiones - Anular Orden" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesTraspasoDePlanes, Nombre = "Planes pensiones - Traspaso de planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesTraspasoExternoDePlanes, Nombre = "Planes pensiones - Traspaso externo de planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAportacionPeriodica, Nombre = "Planes pensiones - Aportación Periódica" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesBuscadorDePlanes, Nombre = "Planes pensiones - Buscador de planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesComparadorDePlanes, Nombre = "Planes pensiones - Comparador de planes" },
				new Operativa { TipoOperativa = TipoOperativa.PlanesPensionesAportacionExtraordinariaEmpleo, Nombre = "Planes pensiones - Aportación Extraordinaria Empleo" },
				new Operativa { TipoOperativa = TipoOperativa.ImpuestosConsultaDeOperaciones, Nombre = "Impuestos - Pagos tasas, tributos y recibos" },
				new Operativa { TipoOperativa = TipoOperativa.ImpuestosConsultaDeOperaciones, Nombre = "Impuestos - Consulta de operaciones" },
				new Operativa { TipoOperativa = TipoOperativa.RecargaDeTelefonoRecargaDeTelefono, Nombre = "Recarga de teléfono - Recarga de teléfono" },
				new Operativa { TipoOperativa = TipoOperativa.GestorMiGestor, Nombre = "Gestor - Mi gestor" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSkiPirineos, Nombre = "Contratar productos - Ski Pirineos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosContratarPrestamo, Nombre = "Contratar productos - Contratar prestamo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSimularPrestamo, Nombre = "Contratar productos - Simular prestamo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCuentaC, Nombre = "Cuenta c" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosContratarCuentaConTuCasa, Nombre = "Contratar productos - Contratar cuenta con tu casa" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosProductosTecnologicos, Nombre = "Contratar productos - Productos tecnológicos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosEntradas, Nombre = "Contratar productos - Entradas" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosDescuentos, Nombre = "Contratar productos - Descuentos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosTarjetasCDebitoCredito, Nombre = "Contratar Productos - Tarjetas débito/crédito" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosComprarFondo, Nombre = "Contratar Productos - Comprar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosComprarValor, Nombre = "Contratar Productos - Comprar valor" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDeCoche, Nombre = "Contratar Productos - Seguro de coche" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDeHogar, Nombre = "Contratar Productos - Seguro de hogar" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDeDecesos, Nombre = "Contratar Productos - Seguro de decesos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroDental, Nombre = "Contratar Productos - Seguro dental" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosBuscarFondo, Nombre = "Contratar Productos - Buscar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCompararFondo, Nombre = "Contratar Productos - Comparar fondo" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosBuscarPlanes, Nombre = "Contratar Productos - Buscar planes" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCompararPlanes, Nombre = "Contratar Productos - Comparar planes" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosAltaCuentaFondos, Nombre = "Contratar Productos - Alta cuenta de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosAltaCuentaValores, Nombre = "Contratar Productos - Alta cuenta de valores" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSeguroRenraraPersonal, Nombre = "Contratar Productos - Seguro Renrara Personal" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosFondos, Nombre = "Contratar Productos - Fondos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosValores, Nombre = "Contratar Productos - Valores" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosPlanes, Nombre = "Contratar Productos - Planes" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosTraspasoExternoDeFondos, Nombre = "Contratar Productos - Traspaso Externo de fondos" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosTraspasoExternoDePlanes, Nombre = "Contratar Productos - Traspaso Externo de planes" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosSimulacionDeHipoteca, Nombre = "Contratar Productos - Simulación de hipoteca" },
				new Operativa { TipoOperativa = TipoOperativa.ContratarProductosCuentaCorriente1, Nombre = "Contratar Productos - Cuenta Corriente" },
				new Operativa { TipoOperativa = TipoOperativa.CorreosCashCorreosCash, Nombre = "Correos Cash - Correos Cash" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioProductosMFID, Nombre = "Perfil Usuario - Productos MIFID" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioProteccionDeDatos, Nombre = "Perfil Usuario - Protección de Datos" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioCambiarContrato, Nombre = "Perfil Usuario - Cambiar contrato" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioGdprModificacionFinalidades, Nombre = "Perfil Usuario - Gdpr Modificación Finalidades" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioCondicionesUsoDeNegocio, Nombre = "Perfil Usuario - Condiciones uso de Negocio" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioConfigurarNotificaciones, Nombre = "Perfil Usuario - Configurar notificaciones" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioReordenarProductos, Nombre = "Perfil Usuario - Renombrar y reordenar productos" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioListaGestionDeDispositivos, Nombre = "Perfil Usuario - Lista Gestión de Dispositivos" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioConfigGenOperabilidad, Nombre = "Perfil Usuario - Configuración general gestión Operabilidad" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioConfigGenLimitesCanales, Nombre = "Perfil Usuario - Configuración general limites y canales" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioConfigGenModoDiscreto, Nombre = "Perfil Usuario - Configuración general modo discreto" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioControlDispositivoSeguro, Nombre = "Perfil Usuario - Control de dispositivo seguro" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioVisibilidadLogosComercios, Nombre = "Perfil Usuario - Visibilidad logos de comercios" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioMisContratos, Nombre = "Perfil Usuario - Mis Contratos" },
				new Operativa { TipoOperativa = TipoOperativa.PerfilUsuarioCondicionesUsoDeFamilia, Nombre = "Perfil Usuario - Condiciones uso de Familia" },
				new Operativa { TipoOperativa = TipoOperativa.BuzonAsuntosPendientes, Nombre = "Buzón - Asuntos pendientes" },
				new Operativa { TipoOperativa = TipoOperativa.BuzonDocumentosFirmados, Nombre = "Buzón - Ver documentos firmados" },
				new Operativa { TipoOperativa = TipoOperativa.ProductosMarketingSesionParaTi, Nombre = "Productos Marketing - Sesión para tí" },
				new Operativa { TipoOperativa = TipoOperativa.FirmarDejarOperacionPendiente, Nombre = "Firmar - Dejar operación pendiente" },
				new Operativa { TipoOperativa = TipoOperativa.DatosPersonalesDarDeAltaOModificarTelefono, Nombre = "Datos Personales - Dar de alta o modificar teléfono" }
			}
		};
		// Follows the same sequence as the larger catalogue: the list is complete before
		// PreExecute runs, and a failure there discards it and reaches the caller through the
		// returned task.
		await PreExecute();
		// The caller receives a list it owns outright; changes to it do not carry over, because
		// the next call rebuilds every entry from the literals above.
		return await System.Threading.Tasks.Task.FromResult(response);
	}
}
