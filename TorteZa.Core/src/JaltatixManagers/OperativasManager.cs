/*
 * Builds the operation shortcuts that the banking app offers the current customer, grouped into
 * sections. Each candidate link is checked against a catalogue of permitted operation types from
 * the rules manager. ObtenerReglas loads that catalogue into the shared _reglas field, and every
 * builder then asks ReglaPermitada, so the catalogue has to be loaded before any section is built.
 * ObtenerOperativas returns per-context sections, and RellenarTodasOperativas returns the full
 * menu, which opens with a featured section from OperacionesDestacadas. Both entry points then
 * strip some links for the TipoDeLogin.Usuario login type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperacionesDestacadas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using TipoDeLogin = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Keeps one piece of state, the last loaded catalogue in _reglas, and each entry point reloads it
/// before building. Every section and link list is created fresh on each call, so a caller may
/// change a returned list without affecting later results. The class has two parallel sets of
/// builders: the ObtenerOperativas* methods for context sections and the Operaciones* methods for
/// the full menu. Only the second set tags every link with its TipoOperativa, which featured
/// matching relies on.
/// </summary>
public class OperativasManager : IOperativasManager
{
    /// <summary>
    /// Permitted operation types for the current user. The field is null until ObtenerReglas first
    /// completes and is replaced as a whole on each reload. ReglaPermitada and ReglasPermitadas
    /// read it. While it is null, ReglaPermitada returns false. When it is empty, every
    /// rule-guarded builder collects no links and returns null.
    /// </summary>
    private IEnumerable<Operativa> _reglas;
    /// <summary>
    /// Takes no dependencies. The rules manager, global position manager, payment provider service
    /// and featured operations manager are each resolved from the MvvmCross IoC container where
    /// they are used, so they must be registered before the first call rather than before
    /// construction.
    /// </summary>
    public OperativasManager()
    { }

    /// <summary>
    /// Builds the context sections in a fixed order: featured, accounts, cards, card agenda, card
    /// movements, securities, securities detail, order detail, funds, fund detail, pensions,
    /// employment plans, pension detail and loans. A section is added only when at least one link
    /// passed its rule, so a caller that looks a section up by ContextoOperacion must handle its
    /// absence.
    /// </summary>
    public async Task<List<OperacionSeccion>> ObtenerOperativas()
    {
        IPosicionGlobalManager posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
        // The rules request starts before the product-flag check, so it runs at the same time as
        // the product summary request when that request is needed. Nothing below may call
        // ReglaPermitada until this task has been awaited.
        var taskObtenerReglas = ObtenerReglas();
        // If any of the four product flags on App.Usuario is still null, the simplified product
        // list is requested alongside the rules. If all four already have values, only the rules
        // are awaited. Task.WhenAll rethrows a failure from either task, and ObtenerReglas handles
        // only a failure of its first catalogue call.
        if (!App.Usuario.TieneCuentaDeFondos.HasValue
            || !App.Usuario.TienePensiones.HasValue
            || !App.Usuario.TienePlanesEmpleo.HasValue
            || !App.Usuario.TieneValoresContratados.HasValue)
        {
            var taskObtenerProductosSimplificados = posicionGlobalManager.GetProductosSimplificados();
            await Task.WhenAll(taskObtenerReglas, taskObtenerProductosSimplificados);
        }
        else
        {
            await taskObtenerReglas;
        }

        // Result list, filled in display order. Each builder either returns a section with at
        // least one link or returns null.
        List<OperacionSeccion> _operations = new List<OperacionSeccion>();

        // Operaciones destacadas
        var generales = ObtenerOperativasGenerales();
        if (generales != null)
        {
            _operations.Add(generales);
        }

        // Operaciones de cuentas
        var cuentas = ObtenerOperativasCuentas();
        if (cuentas != null)
        {
            _operations.Add(cuentas);
        }

        // Operaciones de tarjeta
        var tarjetas = await ObtenerOperativasTarjetas();
        if (tarjetas != null)
        {
            _operations.Add(tarjetas);
        }

        // Operaciones de agenda de tarjeta
        var agendaTarjetas = ObtenerOperativasAgendaTarjetas();
        if (agendaTarjetas != null)
        {
            _operations.Add(agendaTarjetas);
        }

        //  Operaciones de movimientos de tarjetas
        if (ReglaPermitada(TipoOperativa.AplazarCompraTarjeta))
        {
            // This single-link section uses the same AplazarCompraTarjeta rule that also adds
            // "Aplazar compra" to the card section, so the link appears in both sections or in
            // neither.
            List<Enlace> operacionesMovimientos = new List<Enlace>();
            operacionesMovimientos.Add(new Enlace(0, "Aplazar compra", string.Empty, "icon_delay_buy_inverse", new Accion(TipoAccion.InternalPage, "AplazarCompraTarjeta", "app:AplazarCompraTarjeta")));

            // Built inline because it has only one possible link. The section is tagged
            // ContextoOperacion.Movimientos so the movements screen can find it by context.
            OperacionSeccion operacionesMovTar = new OperacionSeccion(0, ContextoOperacion.Movimientos, "Operaciones de movimientos de tarjetas", operacionesMovimientos);
            _operations.Add(operacionesMovTar);
        }

        // Operaciones de valores
        var valores = ObtenerOperativasValores();
        if (valores != null)
        {
            _operations.Add(valores);
        }

        // Detalle operaciones valores
        var detalleValores = ObtenerOperativasDetalleValores();
        if (detalleValores != null)
        {
            _operations.Add(detalleValores);
        }

        // Detalle de órdenes
        if (ReglaPermitada(TipoOperativa.BibBrokerSGVAnularOrden))
        {
            // The order-detail section holds only the cancel link and depends on
            // BibBrokerSGVAnularOrden. No other builder used by this entry point checks that rule.
            List<Enlace> operacionesDetalleOrden = new List<Enlace>();
            operacionesDetalleOrden.Add(new Enlace(0, "Anular orden", string.Empty, "icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "AnularOrden", "app:AnularOrden")));

            OperacionSeccion operacionesDetOrd = new OperacionSeccion(0, ContextoOperacion.DetalleOrdenes, "Detalle de Órdenes", operacionesDetalleOrden);
            _operations.Add(operacionesDetOrd);
        }

        // Operaciones de fondos
        var fondos = ObtenerOperativasFondos();
        if (fondos != null)
        {
            _operations.Add(fondos);
        }

        // Detalle de fondos
        if (ReglaPermitada(TipoOperativa.FondosAnularOrden))
        {
            // The same FondosAnularOrden rule also puts an "Anular Orden" link with the value
            // "app:AnularOrdenFondos" into the funds section. This detail section repeats that
            // link under ContextoOperacion.DetalleFondos.
            List<Enlace> operacionesDetalleOrden = new List<Enlace>();
            operacionesDetalleOrden.Add(new Enlace(0, "Anular Orden", string.Empty, "icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "Fondos", "app:AnularOrdenFondos")));
            OperacionSeccion operacionesDetOrd = new OperacionSeccion(0, ContextoOperacion.DetalleFondos, "Detalle Orden", operacionesDetalleOrden);
            _operations.Add(operacionesDetOrd);
        }

        // Operaciones de pensiones
        var pensiones = ObtenerOperativasPensiones();
        if (pensiones != null)
        {
            _operations.Add(pensiones);
        }

        // Operaciones de plan empleo
        if (ReglaPermitada(TipoOperativa.PensionesAportacionExtraordinariaPlanEmpleo))
        {
            // Gated only by its rule here. Unlike OperacionesPensionesPSE, this path does not
            // check the login type or the TienePlanesEmpleo flag.
            List<Enlace> operacionesPlanEmpleo = new List<Enlace>();
            operacionesPlanEmpleo.Add(new Enlace(1, "Aportación Extraordinaria", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "Pensiones", "app:AportacionExtraordinariaPlanPensionesEmpleo")));

            OperacionSeccion operacionesPensionesPse = new OperacionSeccion(0, ContextoOperacion.PensionesPse, "Planes de Empleo", operacionesPlanEmpleo);
            _operations.Add(operacionesPensionesPse);
        }

        // Detalle de pensiones
        if (ReglaPermitada(TipoOperativa.PensionesAnularOrden))
        {
            // Repeats the cancel link that ObtenerOperativasPensiones adds under the same
            // PensionesAnularOrden rule, but in its own DetallePensiones context section.
            List<Enlace> operacionesPensiones = new List<Enlace>();
            operacionesPensiones.Add(new Enlace(0, "Anular Orden", string.Empty, "icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "Pensiones", "app:AnularOrdenPensiones")));

            OperacionSeccion operacionesPen = new OperacionSeccion(0, ContextoOperacion.DetallePensiones, "Detalle Orden", operacionesPensiones);
            _operations.Add(operacionesPen);
        }

        // Loan section for amortisation and cancellation. Contracting a loan is offered through
        // the general featured section instead.
        var prestamos = ObtenerOperativasPrestamos();
        if (prestamos != null)
        {
            _operations.Add(prestamos);
        }

        // Trimming for the Usuario login type runs only after every section exists, so sections
        // are built the same way for all login types and then reduced.
        if (App.Usuario?.TipoUsuario == TipoDeLogin.Usuario)
        {
            // Clears every link of the first Fondos section but leaves the section itself in the
            // result, so the caller receives a Fondos section with an empty Enlaces list. When no
            // Fondos section was built, the ?. makes this line do nothing.
            _operations.FirstOrDefault(ope => ope.Contexto == ContextoOperacion.Fondos)?.Enlaces.RemoveAll(e=>true);

            foreach (var operativasSeccion in _operations)
            {
                // ToList takes a snapshot, which lets the loop remove entries from the live
                // Enlaces list. Removing from a List<T> while enumerating it directly throws
                // InvalidOperationException.
                foreach (var operativa in operativasSeccion.Enlaces.ToList())
                {
                    // A link is matched by action value, action text or title. For example, the
                    // "Contratar préstamo" link from ObtenerOperativasGenerales carries
                    // "app:prestamo" and is dropped. A section whose links are all removed here
                    // stays in the list with no links.
                    if (operativa.Accion.Valor == "app:prestamo" ||
                        operativa.Accion.Texto == "RecargarTarjetas" ||
                        operativa.Accion.Texto == "DescargarTarjetas" ||
                        operativa.Accion.Texto == "CompraValores" ||
                        operativa.Accion.Texto == "VentaValores" ||
                        operativa.Accion.Texto == "AnularOrden" ||
                        operativa.Accion.Texto == "olvidaclavefirma" ||
                        operativa.Titulo == "Activar tarjeta")
                    {
                        operativasSeccion.Enlaces.Remove(operativa);
                    }
                }
            }
        }

        return _operations;
    }

    /// <summary>
    /// Builds the general featured section from a fixed list of candidates. ObtenerOperativas uses
    /// it directly, and OperacionesDestacadas uses it as its fallback. Each link passes its
    /// TipoOperativa as the last argument. The method returns null when no candidate passed its
    /// rule.
    /// </summary>
    private OperacionSeccion ObtenerOperativasGenerales()
    {
        List<Enlace> operacionesDestacadas = new List<Enlace>();
        OperacionSeccion operacionSeccionDestacadas = null;

        // Bizum is offered only when both BizumHome and BizumOperacionGenerica are in the
        // catalogue. Either rule alone hides it.
        if (ReglaPermitada(TipoOperativa.BizumHome) && ReglaPermitada(TipoOperativa.BizumOperacionGenerica))
        {
            operacionesDestacadas.Add(new Enlace(0, "Bizum", string.Empty, "icon_bizum_inverse", new Accion(TipoAccion.InternalPage, "BizumHome", "app:BizumHome"), TipoOperativa.BizumHome));
        }

        if (ReglaPermitada(TipoOperativa.CuentasTransferencias))
        {
            operacionesDestacadas.Add(new Enlace(1, "Transferencia", string.Empty, "icon_transfer_bag_inverse", new Accion(TipoAccion.InternalPage, "transferencias", "app:transferencias"), TipoOperativa.CuentasTransferencias));
        }

        if (ReglaPermitada(TipoOperativa.Traspasos))
        {
            operacionesDestacadas.Add(new Enlace(2, "Traspasos", string.Empty, "icon_transfer_arrow_inverse", new Accion(TipoAccion.InternalPage, "traspasos", "app:traspasos"), TipoOperativa.Traspasos));
        }

        if (ReglaPermitada(TipoOperativa.ContratarEuro6000))
        {
            operacionesDestacadas.Add(new Enlace(3, "EURO 6000 Plus", string.Empty, "laf_icon_euro_6000", new Accion(TipoAccion.InternalPage, "Euro6000Welcome", "app:Euro6000Welcome"), TipoOperativa.ContratarEuro6000));
        }

        // Hides the forgotten signature key link from the Usuario login type. With bool operands,
        // & gives the same result as && but always evaluates both sides, so App.Usuario is read
        // even when the rule is absent.
        if (ReglaPermitada(TipoOperativa.ClaveFirmaOlvidada) & App.Usuario.TipoUsuario != TipoDeLogin.Usuario)
        {
            operacionesDestacadas.Add(new Enlace(4, "Olvidé mi clave de firma", string.Empty, "icon_signature_inverse", new Accion(TipoAccion.InternalPage, "olvidaclavefirma", "app:olvidaclavefirma"), TipoOperativa.ClaveFirmaOlvidada));
        }

        if (ReglaPermitada(TipoOperativa.ContratarPrestamo))
        {
            operacionesDestacadas.Add(new Enlace(5, "Contratar préstamo", string.Empty, "icon_loan_inverse", new Accion(TipoAccion.InternalPage, "prestamo", "app:prestamo"), TipoOperativa.ContratarPrestamo));
        }

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVValorPorIsin))
        {
            operacionesDestacadas.Add(new Enlace(6, "BIB/Broker Talvotix Banco", string.Empty, "icon_stocks_inverse", new Accion(TipoAccion.InternalPage, "sgv", "app:sgv"), TipoOperativa.BibBrokerSGVValorPorIsin));
        }

        if (ReglaPermitada(TipoOperativa.SkiPirineos))
        {
            // Unlike the neighbouring "app:" links, this one uses TipoAccion.ExternalWeb with a
            // web address as its value.
            operacionesDestacadas.Add(new Enlace(7, "Ski Pirineos", string.Empty, "ic_skipirineos", new Accion(TipoAccion.ExternalWeb, "skipirineos", "https://ski.example/"), TipoOperativa.SkiPirineos));
        }

        if (ReglaPermitada(TipoOperativa.SimularTusNumeros))
        {
            operacionesDestacadas.Add(new Enlace(8, "Haz tus números", string.Empty, "icon_haz_tus_numeros", new Accion(TipoAccion.InternalPage, "SimularTusNumeros", "app:SimularTusNumeros"), TipoOperativa.SimularTusNumeros));
        }

        // Returning null instead of an empty section lets callers drop the section with a plain
        // null check.
        if (operacionesDestacadas != null && operacionesDestacadas.Any())
        {
            operacionSeccionDestacadas = new OperacionSeccion(0, ContextoOperacion.Destacadas, "Operaciones destacadas", operacionesDestacadas);
        }

        return operacionSeccionDestacadas;
    }

    /// <summary>
    /// Account shortcuts for the account context. These links are built without a TipoOperativa
    /// argument, unlike those in OperacionesCuentas, and the Orden values leave gaps (1, 2, 3, 6,
    /// 8, 9, 11...) that are kept as written.
    /// </summary>
    private OperacionSeccion ObtenerOperativasCuentas()
    {
        List<Enlace> operacionesCuentas = new List<Enlace>();
        OperacionSeccion operacionSeccionCuentas = null;

        if (ReglaPermitada(TipoOperativa.TransferenciasPeriodicas))
        {
            operacionesCuentas.Add(new Enlace(1, "Transferencias periódicas", string.Empty, "icon_transfer_bag_periodic", new Accion(TipoAccion.InternalPage, "TransferenciasPeriodicasConsulta", "app:TransferenciasPeriodicasConsulta")));
        }

        if (ReglaPermitada(TipoOperativa.ConsultarTransferencias))
        {
            operacionesCuentas.Add(new Enlace(2, "Transferencias emitidas", string.Empty, "icon_search_detail_inverse", new Accion(TipoAccion.InternalPage, "ConsultaTransferencias", "app:ConsultaTransferencias")));
        }

        if (ReglaPermitada(TipoOperativa.AnularTransferencia))
        {
            operacionesCuentas.Add(new Enlace(3, "Anular transferencia", string.Empty, "icon_anular_transferencia", new Accion(TipoAccion.InternalPage, "AnularTransferenciaListado", "app:AnularTransferenciaListado")));
        }

        if (ReglaPermitada(TipoOperativa.DevolucionRecibos))
        {
            operacionesCuentas.Add(new Enlace(6, "Devolución de recibos", string.Empty, "icon_document_refund_inverse", new Accion(TipoAccion.InternalPage, "DevolucionRecibos", "app:DevolucionRecibos")));
        }

        if (ReglaPermitada(TipoOperativa.RetencionesCuenta))
        {
            operacionesCuentas.Add(new Enlace(8, "Retenciones en cuenta", string.Empty, "icon_retencion_inverse", new Accion(TipoAccion.InternalPage, "RetencionesCuentaDetalle", "app:RetencionesCuentaDetalle")));
        }

        if (ReglaPermitada(TipoOperativa.PagarTasaTributoRecibo))
        {
            operacionesCuentas.Add(new Enlace(9, "Pagos tasas, tributos y recibos", string.Empty, "icon_barcode", new Accion(TipoAccion.InternalPage, "PagoImpuestos", "app:PagoImpuestos")));
        }

        if (ReglaPermitada(TipoOperativa.DomiciliacionesCuenta))
        {
            operacionesCuentas.Add(new Enlace(11, "Domiciliaciones", string.Empty, "icon_inputs_inverse", new Accion(TipoAccion.InternalPage, "Domiciliaciones", "app:Domiciliaciones")));
        }

        if (ReglaPermitada(TipoOperativa.AplazarMovimientos))
        {
            operacionesCuentas.Add(new Enlace(12, "Aplazar movimientos", string.Empty, "icon_aplazar_movimientos", new Accion(TipoAccion.InternalPage, "AgruparMovimientosAplazables", "app:AgruparMovimientosAplazables")));
        }

        // Certificate links are offered to every login type except Jc, and each still needs its
        // own rule.
        if (App.Usuario.TipoUsuario != TipoDeLogin.Jc)
        {
            if (ReglaPermitada(TipoOperativa.CuentasGenerarCertificado))
            {
                operacionesCuentas.Add(new Enlace(13, "Nuevo certificado", string.Empty, "laf_icon_nuevo_certificado", new Accion(TipoAccion.InternalPage, "NuevoCertificadoCuenta", "app:NuevoCertificadoCuenta")));
            }

            if (ReglaPermitada(TipoOperativa.CuentasConsultarCertificado))
            {
                operacionesCuentas.Add(new Enlace(14, "Consultar certificados", string.Empty, "laf_icon_consultar_certificado", new Accion(TipoAccion.InternalPage, "ConsultarCertificadoCuenta", "app:ConsultarCertificadoCuenta")));
            }
        }

        if (ReglaPermitada(TipoOperativa.CorreosCashWelcome))
        {
            operacionesCuentas.Add(new Enlace(15, "Correos Cash", string.Empty, "icon_correoscash", new Accion(TipoAccion.InternalPage, "CorreosCashWelcome", "app:CorreosCashWelcome")));
        }

        if (operacionesCuentas != null && operacionesCuentas.Any())
        {
            operacionSeccionCuentas = new OperacionSeccion(0, ContextoOperacion.Cuentas, "Operaciones de cuentas", operacionesCuentas);
        }

        return operacionSeccionCuentas;
    }

    /// <summary>
    /// Async only because the Android branch awaits the wallet checks. On any other platform
    /// nothing is awaited, and the task completes synchronously.
    /// </summary>
    private async Task<OperacionSeccion> ObtenerOperativasTarjetas()
    {
        List<Enlace> _listaEnlacesTarjetas = new List<Enlace>();
        OperacionSeccion _operacionesTarjetas = null;

        if (ReglaPermitada(TipoOperativa.AnularTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(0, "Anular tarjeta", string.Empty, "icon_card_disable_inverse", new Accion(TipoAccion.InternalPage, "Anulartarjeta", "app:Anulartarjeta")));
        }

        if (ReglaPermitada(TipoOperativa.TraspasoTarjetasDesdeCuenta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(1, "Traspaso a tarjeta", string.Empty, "icon_transfer_a_tarjeta_inverse", new Accion(TipoAccion.InternalPage, "TraspasosTarjetasDesdeCuenta", "app:TraspasosTarjetasDesdeCuenta")));
        }

        if (ReglaPermitada(TipoOperativa.TraspasoTarjetasDesdeTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(2, "Traspaso desde tarjeta", string.Empty, "icon_transfer_desde_tarjeta_inverse", new Accion(TipoAccion.InternalPage, "TraspasosTarjetasDesdeTarjeta", "app:TraspasosTarjetasDesdeTarjeta")));
        }

        if (ReglaPermitada(TipoOperativa.ContratarEuro6000))
        {
            _listaEnlacesTarjetas.Add(new Enlace(3, "EURO 6000 Plus", string.Empty, "laf_icon_euro_6000", new Accion(TipoAccion.InternalPage, "Euro6000Welcome", "app:Euro6000Welcome")));
        }

        if (ReglaPermitada(TipoOperativa.ConsultarPin))
        {
            _listaEnlacesTarjetas.Add(new Enlace(4, "Consultar PIN", string.Empty, "icon_card_pin", new Accion(TipoAccion.InternalPage, "ConsultarPinSeleccionarTarjeta", "app:ConsultarPinSeleccionarTarjeta")));
        }

        if (ReglaPermitada(TipoOperativa.ConsultarDatos))
        {
            _listaEnlacesTarjetas.Add(new Enlace(5, "Consultar datos", string.Empty, "laf_icon_pin_cvv", new Accion(TipoAccion.InternalPage, "ConsultarDatosSeleccionarTarjeta", "app:ConsultarDatosSeleccionarTarjeta")));
        }

        if (ReglaPermitada(TipoOperativa.ModificarLimites))
        {
            _listaEnlacesTarjetas.Add(new Enlace(6, "Modificar limites tarjeta", string.Empty, "icon_limites", new Accion(TipoAccion.InternalPage, "ModificarLimites", "app:ModificarLimites")));
        }

        if (ReglaPermitada(TipoOperativa.EncendidoApagado))
        {
            _listaEnlacesTarjetas.Add(new Enlace(7, "Apagar/Encender tarjeta", string.Empty, "icon_card_setting_inverse", new Accion(TipoAccion.InternalPage, "ApagarEncenderTarjeta", "app:ModificarOperativasTarjeta")));
        }

        if (ReglaPermitada(TipoOperativa.AplazarCompraTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(8, "Aplazar compra", string.Empty, "icon_delay_buy_inverse", new Accion(TipoAccion.InternalPage, "AplazarCompraTarjeta", "app:AplazarCompraTarjeta")));
        }

        if (ReglaPermitada(TipoOperativa.ReemplazarTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(9, "Reemplazar tarjeta", string.Empty, "laf_icon_reemplazar_tarjeta", new Accion(TipoAccion.InternalPage, "AltaTarjetaConModeloReemplazar", "app:AltaTarjetaConModeloReemplazar")));
        }

        // Apple Wallet is offered only when App.IsiOS() is true and the AltaTarjetaAppleWallet
        // rule is present.
        if (App.IsiOS() && ReglaPermitada(TipoOperativa.AltaTarjetaAppleWallet))
        {
            _listaEnlacesTarjetas.Add(new Enlace(9, "Configurar en APPLE WALLET", string.Empty, "icon_apple_pay", new Accion(TipoAccion.ExternalAppCall, "ConfigurarApplePay", "app:ConfigurarApplePay")));
        }

        if (App.IsAndroid())
        {
            // Resolved inside the Android branch, so this method looks up the payment provider
            // service only on Android.
            IProveedoresPagoExternosService appService = Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>();
            // The installed check is awaited first and the rule is checked second, so the platform
            // query runs even when the rule is absent. Both must pass for the link to be added.
            if (await appService.CheckSamsungPayInstalado() && ReglaPermitada(TipoOperativa.AltaTarjetaSamsungWallet))
            {
                _listaEnlacesTarjetas.Add(new Enlace(10, "Configurar en SAMSUNG WALLET", string.Empty, "laf_icon_samsung_wallet", new Accion(TipoAccion.ExternalAppCall, "ConfigurarSamsungPay", "app:ConfigurarSamsungPay")));
            }
            if (await appService.CheckGooglePayInstalado() && ReglaPermitada(TipoOperativa.AltaTarjetaGoogleWallet))
            {
                _listaEnlacesTarjetas.Add(new Enlace(10, "Configurar en GOOGLE WALLET", string.Empty, "laf_icon_google_wallet", new Accion(TipoAccion.ExternalAppCall, "ConfigurarGooglePay", "app:ConfigurarGooglePay")));
            }
        }

        if (ReglaPermitada(TipoOperativa.ModalidadTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(11, "Modalidad pago", string.Empty, "icon_card_modalidad", new Accion(TipoAccion.InternalPage, "CambioModalidadTarjetaWelcome", "app:CambioModalidadTarjetaWelcome")));
        }

        // The card agenda is hidden while ApiSettings.ModoDemoActivo is true, even when the rule
        // allows it.
        if (ReglaPermitada(TipoOperativa.AgendaTarjetasIndicarTarjeta) && !ApiSettings.ModoDemoActivo)
        {
            _listaEnlacesTarjetas.Add(new Enlace(12, "Agenda de tarjetas", string.Empty, "laf_icon_agenda_tarjetas", new Accion(TipoAccion.InternalPage, "AgendaTarjetas", "app:AgendaTarjetas"), TipoOperativa.AgendaTarjetasIndicarTarjeta));
        }

        if (_listaEnlacesTarjetas != null && _listaEnlacesTarjetas.Any())
        {
            _operacionesTarjetas = new OperacionSeccion(0, ContextoOperacion.Tarjetas, "Operaciones de tarjetas", _listaEnlacesTarjetas);
        }
        return _operacionesTarjetas;
    }
    
    /// <summary>
    /// Card-agenda context section. It offers the two transfer links from the card section under
    /// ContextoOperacion.MovimientosAgendaTarjeta, with Orden 4 and 5 instead of 1 and 2.
    /// </summary>
    private OperacionSeccion ObtenerOperativasAgendaTarjetas()
    {
        List<Enlace> _listaEnlacesTarjetas = new List<Enlace>();
        OperacionSeccion _operacionesTarjetas = null;
      
        if (ReglaPermitada(TipoOperativa.TraspasoTarjetasDesdeCuenta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(4, "Traspaso a tarjeta", string.Empty, "icon_transfer_a_tarjeta_inverse", new Accion(TipoAccion.InternalPage, "TraspasosTarjetasDesdeCuenta", "app:TraspasosTarjetasDesdeCuenta")));
        }

        if (ReglaPermitada(TipoOperativa.TraspasoTarjetasDesdeTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(5, "Traspaso desde tarjeta", string.Empty, "icon_transfer_desde_tarjeta_inverse", new Accion(TipoAccion.InternalPage, "TraspasosTarjetasDesdeTarjeta", "app:TraspasosTarjetasDesdeTarjeta")));
        }
      
        if (_listaEnlacesTarjetas != null && _listaEnlacesTarjetas.Any())
        {
            _operacionesTarjetas = new OperacionSeccion(0, ContextoOperacion.MovimientosAgendaTarjeta, "Operaciones de agenda de tarjetas", _listaEnlacesTarjetas);
        }
        return _operacionesTarjetas;
    }

    /// <summary>
    /// Securities context section. All three links share the value "app:sgv" and differ only in
    /// title, icon and the rule that admits them.
    /// </summary>
    private OperacionSeccion ObtenerOperativasValores()
    {
        List<Enlace> operacionesValores = new List<Enlace>();
        OperacionSeccion operacionSeccionValores = null;

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVValorPorIsin))
        {
            operacionesValores.Add(new Enlace(0, "BIB/Broker Talvotix Banco", string.Empty, "icon_stocks_inverse", new Accion(TipoAccion.InternalPage, "sgv", "app:sgv")));
        }

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVOperacionCompra))
        {
            operacionesValores.Add(new Enlace(1, "Comprar valor", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "sgv", "app:sgv")));
        }

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVOperacionVenta))
        {
            operacionesValores.Add(new Enlace(2, "Vender valor", string.Empty, "icon_sell_inverse", new Accion(TipoAccion.InternalPage, "sgv", "app:sgv")));
        }

        if (operacionesValores != null && operacionesValores.Any())
        {
            operacionSeccionValores = new OperacionSeccion(0, ContextoOperacion.Valores, "Valores", operacionesValores);
        }

        return operacionSeccionValores;
    }

    /// <summary>
    /// Securities detail section. Its buy and sell links use the action names "CompraValores" and
    /// "VentaValores", unlike the "sgv" links of the securities section above, and they depend on
    /// the same buy and sell rules.
    /// </summary>
    private OperacionSeccion ObtenerOperativasDetalleValores()
    {
        List<Enlace> operacionesDetalleValores = new List<Enlace>();
        OperacionSeccion operacionSeccionDetalleValores = null;

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVOperacionCompra))
        {
            operacionesDetalleValores.Add(new Enlace(0, "Comprar valor", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "CompraValores", "app:CompraValores")));
        }

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVOperacionVenta))
        {
            operacionesDetalleValores.Add(new Enlace(1, "Vender valor", string.Empty, "icon_sell_inverse", new Accion(TipoAccion.InternalPage, "VentaValores", "app:VentaValores")));
        }

        if (operacionesDetalleValores != null && operacionesDetalleValores.Any())
        {
            operacionSeccionDetalleValores = new OperacionSeccion(0, ContextoOperacion.DetalleValores, "Detalle de Valores", operacionesDetalleValores);
        }

        return operacionSeccionDetalleValores;
    }

    /// <summary>
    /// Funds context section. Most links share the action name "Fondos" and differ by value. The
    /// K4Sicav entry uses TipoAccion.InternalWeb with a web address.
    /// </summary>
    private OperacionSeccion ObtenerOperativasFondos()
    {
        List<Enlace> operacionesFondos = new List<Enlace>();
        OperacionSeccion operacionSeccionFondos = null;

        if (ReglaPermitada(TipoOperativa.FondosComprar))
        {
            operacionesFondos.Add(new Enlace(0, "Comprar fondo", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "Fondos", "app:ComprarFondo")));
        }

        if (ReglaPermitada(TipoOperativa.FondosTraspasar))
        {
            operacionesFondos.Add(new Enlace(1, "Traspaso de fondos", string.Empty, "icon_transfer_inverse", new Accion(TipoAccion.InternalPage, "Fondos", "app:TraspasarFondo")));
        }

        if (ReglaPermitada(TipoOperativa.FondosTraspasoExterno))
        {
            operacionesFondos.Add(new Enlace(2, "Traspaso externo de fondos", string.Empty, "ic_traspaso_externo_plan", new Accion(TipoAccion.InternalPage, "Fondos", "app:TraspasarFondoExternoInversion")));
        }

        if (ReglaPermitada(TipoOperativa.FondosVender))
        {
            operacionesFondos.Add(new Enlace(3, "Vender fondo", string.Empty, "icon_sell_inverse", new Accion(TipoAccion.InternalPage, "Fondos", "app:VenderFondo")));
        }

        if (ReglaPermitada(TipoOperativa.K4Sicav))
        {
            operacionesFondos.Add(new Enlace(4, "Información Fondos", string.Empty, "icon_investment_inverse", new Accion(TipoAccion.InternalWeb, "Fondos", "https://funds.example/")));
        }

        if (ReglaPermitada(TipoOperativa.FondosAnularOrden))
        {
            operacionesFondos.Add(new Enlace(5, "Anular Orden", string.Empty, "icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "Fondos", "app:AnularOrdenFondos")));
        }

        if (ReglaPermitada(TipoOperativa.BuscadorFondos))
        {
            operacionesFondos.Add(new Enlace(6, "Buscador fondos", string.Empty, "icon_buscador_fondos", new Accion(TipoAccion.InternalPage, "Fondos", "app:BuscadorFondos")));
        }

        if (ReglaPermitada(TipoOperativa.ComparadorFondos))
        {
            operacionesFondos.Add(new Enlace(7, "Comparador fondos", string.Empty, "icon_comparador_fondos", new Accion(TipoAccion.InternalPage, "Fondos", "app:ComparadorFondos")));
        }

        if (operacionesFondos != null && operacionesFondos.Any())
        {
            operacionSeccionFondos = new OperacionSeccion(0, ContextoOperacion.Fondos, "Fondos de Inversión", operacionesFondos);
        }

        return operacionSeccionFondos;
    }

    /// <summary>
    /// Pensions context section. It applies no login-type filter, unlike OperacionesPensiones,
    /// which admits only Titular and Jc logins.
    /// </summary>
    private OperacionSeccion ObtenerOperativasPensiones()
    {
        List<Enlace> operacionesPensiones = new List<Enlace>();
        OperacionSeccion operacionSeccionPensiones = null;

        if (ReglaPermitada(TipoOperativa.PensionesInformacionPlan))
        {
            operacionesPensiones.Add(new Enlace(0, "Información Planes", string.Empty, "icon_saving_inverse", new Accion(TipoAccion.InternalWeb, "Pensiones", "https://pensions.example/")));
        }

        if (ReglaPermitada(TipoOperativa.PensionesAportacionExtraordinaria))
        {
            operacionesPensiones.Add(new Enlace(1, "Aportación Extraordinaria", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "Pensiones", "app:AportacionExtraordinaria")));
        }

        if (ReglaPermitada(TipoOperativa.PensionesAnularOrden))
        {
            operacionesPensiones.Add(new Enlace(2, "Anular Orden", string.Empty, "icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "Pensiones", "app:AnularOrdenPensiones")));
        }

        if (ReglaPermitada(TipoOperativa.PensionesAportacionPeriodica))
        {
            operacionesPensiones.Add(new Enlace(3, "Aportación Periódica", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "Pensiones", "app:AportacionPeriodicaPensiones")));
        }

        if (ReglaPermitada(TipoOperativa.PensionesTraspasoInterno))
        {
            operacionesPensiones.Add(new Enlace(4, "Traspaso de planes", string.Empty, "ic_traspaso_interno_plan", new Accion(TipoAccion.InternalPage, "Pensiones", "app:TraspasoInternoPensiones")));
        }

        if (ReglaPermitada(TipoOperativa.PensionesTraspasoExterno))
        {
            operacionesPensiones.Add(new Enlace(5, "Traspaso externo de planes", string.Empty, "ic_traspaso_externo_plan", new Accion(TipoAccion.InternalPage, "Pensiones", "app:PlanesPensionesTraspasoExterno")));
        }

        if (ReglaPermitada(TipoOperativa.BuscadorPlanesPensiones))
        {
            operacionesPensiones.Add(new Enlace(6, "Buscador de planes", string.Empty, "icon_buscador_fondos", new Accion(TipoAccion.InternalPage, "Pensiones", "app:BuscadorPlanes")));
        }

        if (ReglaPermitada(TipoOperativa.ComparadorPlanesPensiones))
        {
            operacionesPensiones.Add(new Enlace(7, "Comparador de planes", string.Empty, "icon_comparador_fondos", new Accion(TipoAccion.InternalPage, "Pensiones", "app:ComparadorPlanes")));
        }

        if (operacionesPensiones != null && operacionesPensiones.Any())
        {
            operacionSeccionPensiones = new OperacionSeccion(0, ContextoOperacion.Pensiones, "Pensiones", operacionesPensiones);
        }

        return operacionSeccionPensiones;
    }

    /// <summary>
    /// Loans context section with amortisation and cancellation. The contract link lives in the
    /// featured section on this path, whereas OperacionesPrestamos includes it.
    /// </summary>
    private OperacionSeccion ObtenerOperativasPrestamos()
    {
        List<Enlace> operacionesPrestamos = new List<Enlace>();
        OperacionSeccion operacionSeccionPrestamos = null;

        if (ReglaPermitada(TipoOperativa.AmortizarPrestamoParcial))
        {
            operacionesPrestamos.Add(new Enlace(0, "Amortización parcial", string.Empty, "icon_amortizacion_parcial", new Accion(TipoAccion.InternalPage, "AmortizacionPrestamoParcial", "app:AmortizacionPrestamoParcial")));
        }

        if (ReglaPermitada(TipoOperativa.CancelarPrestamo))
        {
            operacionesPrestamos.Add(new Enlace(1, "Cancelar préstamo", string.Empty, "icon_cancelar_prestamo", new Accion(TipoAccion.InternalPage, "CancelarPrestamo", "app:CancelarPrestamo")));
        }

        if (operacionesPrestamos != null && operacionesPrestamos.Any())
        {
            operacionSeccionPrestamos = new OperacionSeccion(0, ContextoOperacion.Prestamos, "Prestamos", operacionesPrestamos);
        }

        return operacionSeccionPrestamos;
    }

    /// <summary>
    /// Loads the catalogue into _reglas. If the personalised call throws, the default catalogue is
    /// requested instead. On either path, a null response or null Operativas becomes an empty list.
    /// If the default call also throws, the exception reaches the caller and _reglas keeps its
    /// previous value.
    /// </summary>
    private async Task ObtenerReglas()
    {
        // Resolved on every call, so each reload uses whatever rules manager is registered at that
        // moment.
        IReglasOperatividadClienteManager reglasOperatividadClienteManager = Mvx.IoCProvider.Resolve<IReglasOperatividadClienteManager>();
        try
        {
            var obtenerCatalogoOperativasRs = await reglasOperatividadClienteManager.ObtenerCatalogoOperativas();
            // The ?? keeps _reglas non-null after a successful load. An empty catalogue then hides
            // every rule-guarded link instead of failing later.
            _reglas = obtenerCatalogoOperativasRs?.Operativas ?? new List<Operativa>();
        }
        catch (Exception)
        {
            // Fallback when the personalised catalogue call throws for any reason. This call sits
            // outside any try block.
            var obtenerCatalogoOperativasRs = await reglasOperatividadClienteManager.ObtenerCatalogoOperativasPorDefecto();
            _reglas = obtenerCatalogoOperativasRs?.Operativas ?? new List<Operativa>();
        }
    }

    /// <summary>
    /// Scans the catalogue for an entry with the given TipoOperativa. It returns false while
    /// _reglas is null, so calling it before ObtenerReglas finishes hides links instead of
    /// throwing.
    /// </summary>
    public bool ReglaPermitada(TipoOperativa regla)
    {
        return _reglas != null && _reglas.Any(r => r.TipoOperativa == regla);
    }

    /// <summary>
    /// Returns true only when the list is non-empty and every listed type is in the catalogue; null
    /// or empty input gives false. For example, with catalogue {Traspasos, BizumHome}, [Traspasos,
    /// BizumHome] gives true, and [Traspasos, ContratarPrestamo] gives false at the second item.
    /// _reglas is read without a null check, so the catalogue must already be loaded.
    /// </summary>
    public bool ReglasPermitadas(List<TipoOperativa> listadoReglas)
    {
        if (listadoReglas == null || !listadoReglas.Any())
            return false;

        foreach (var item in listadoReglas)
        {
            if (!_reglas.Any(r => r.TipoOperativa == item))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Builds the full operations menu in this order: featured, accounts, cards, securities and
    /// loans. For Titular and Jv logins it then adds funds, insurance, employment plans, pensions
    /// and taxes. For Titular, Jv and Jc logins it adds the keys section last.
    /// </summary>
    public async Task<List<OperacionSeccion>> RellenarTodasOperativas()
    {
        // Same concurrent start as in ObtenerOperativas. The rules task and the product request
        // run together when any product flag is still unknown.
        var taskObtenerReglas = ObtenerReglas();
        IPosicionGlobalManager posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
        if (!App.Usuario.TieneCuentaDeFondos.HasValue
            || !App.Usuario.TienePensiones.HasValue
            || !App.Usuario.TienePlanesEmpleo.HasValue
            || !App.Usuario.TieneValoresContratados.HasValue)
        {
            var taskObtenerProductosSimplificados = posicionGlobalManager.GetProductosSimplificados();
            await Task.WhenAll(taskObtenerReglas, taskObtenerProductosSimplificados);
        }
        else
        {
            await taskObtenerReglas;
        }
        List<OperacionSeccion> _listaOperativas = new List<OperacionSeccion>();

        // Operaciones destacadas
        var destacadas = await OperacionesDestacadas();
        // OperacionesDestacadas reloads the catalogue itself, so every section built after this
        // point uses the newer copy in _reglas.
        if (destacadas != null)
            _listaOperativas.Add(destacadas);

        //Operaciones de cuentas
        var cuentas = OperacionesCuentas();
        if (cuentas != null)
            _listaOperativas.Add(cuentas);

        //Operaciones de tarjeta
        var tarjetas = await OperacionesTarjeta();
        if (tarjetas != null)
            _listaOperativas.Add(tarjetas);


        //Operaciones de valores
        var valores = OperacionesValores();
        if (valores != null)
            _listaOperativas.Add(valores);

        //Operaciones de prestamos
        var prestamos = OperacionesPrestamos();
        if (prestamos != null)
            _listaOperativas.Add(prestamos);

        // Each login-type block below adds its own section on its own, so a missing section never
        // prevents the sections after it.
        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv)
        {
            var cuentasFondos = OperacionesCuentasFondos();
            if (cuentasFondos != null)
                _listaOperativas.Add(cuentasFondos);
        }

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv)
        {
            var seguros = OperacionesSeguros();
            if (seguros != null)
                _listaOperativas.Add(seguros);
        }

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv)
        {
            // When the customer has pensions, employment-plan products are fetched before the
            // employment-plan section is decided. The ?? false treats an unknown flag as no
            // pensions.
            if (App.Usuario.TienePensiones ?? false)
                await posicionGlobalManager.ObtenerProductosPorTipo(new string[] { "Inversion_PLANES_EMPLEO" });
            // .Value throws InvalidOperationException when TienePlanesEmpleo is null, so this line
            // relies on the flag having a value at this point.
            if (App.Usuario.TienePlanesEmpleo.Value)
            {
                var pse = OperacionesPensionesPSE();
                if (pse != null)
                    _listaOperativas.Add(pse);
            }
            // For a Jv login, OperacionesPensiones adds no links because its own check admits only
            // Titular and Jc. It then returns null, and no pensions section is added.
            var pensiones = OperacionesPensiones();
            if (pensiones != null)
                _listaOperativas.Add(pensiones);
                
        }

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv)
        {
            var impuestos = OperacionesImpuestosTasasTributos();
            if (impuestos != null)
                _listaOperativas.Add(impuestos);
        }

        // The keys section is also offered to Jc logins, which receive none of the Titular/Jv
        // sections above.
        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv || App.Usuario.TipoUsuario == TipoDeLogin.Jc)
        {
            var cuentaUsuario = OperacionesCuentaUsuario();
            if (cuentaUsuario != null)
                _listaOperativas.Add(cuentaUsuario);
        }

        // Usuario filter. Whole loan sections are removed, then matching links are removed from
        // every section. The outer loop enumerates a ToList snapshot so that removing a section
        // does not break iteration. The inner loop still scans the links of a section already
        // removed, which does not change the result.
        if (App.Usuario.TipoUsuario == TipoDeLogin.Usuario)
        {
            foreach (var operacion in _listaOperativas.ToList())
            {
                if (operacion.Contexto == ContextoOperacion.Prestamos)
                {
                    _listaOperativas.Remove(operacion);
                }
                foreach (var enlace in operacion.Enlaces.ToList())
                {
                    // This list matches loans by action text "prestamo", where ObtenerOperativas
                    // matches by the value "app:prestamo". It also covers "contratarproductos" and
                    // "AgruparMovimientosAplazables", which the other filter does not.
                    if (enlace.Accion.Texto == "RecargarTarjetas" ||
                        enlace.Accion.Texto == "DescargarTarjetas" ||
                        enlace.Accion.Texto == "CompraValores" ||
                        enlace.Accion.Texto == "VentaValores" ||
                        enlace.Accion.Texto == "AnularOrden" ||
                        enlace.Accion.Texto == "prestamo" ||
                        enlace.Accion.Texto == "contratarproductos" ||
                        enlace.Accion.Texto == "AgruparMovimientosAplazables" ||
                        enlace.Titulo == "Activar tarjeta" ||
                        enlace.Accion.Texto == "olvidaclavefirma")
                    {
                        operacion.Enlaces.Remove(enlace);
                    }
                }
            }
        }

        return _listaOperativas;
    }

    /// <summary>
    /// Account section for the full menu. Every link carries its TipoOperativa so that
    /// ObtenerOperativasDestacadas can match it. "Contratar cuentas" is admitted by either of two
    /// rules but is tagged only with CuentasAltaCuentaCorriente, so it is featured only when that
    /// type is in the featured list.
    /// </summary>
    private OperacionSeccion OperacionesCuentas()
    {
        List<Enlace> operacionesCuentas = new List<Enlace>();
        OperacionSeccion operacionSeccionCuentas = null;

        if (ReglaPermitada(TipoOperativa.CuentasAltaCuentaCorriente) || ReglaPermitada(TipoOperativa.CuentasAltaCuentaNomina))
        {
            operacionesCuentas.Add(new Enlace(0, "Contratar cuentas", string.Empty, "icon_contratar_cuenta", new Accion(TipoAccion.InternalPage, "ContratarProductos", "app:ContratarProductos"), TipoOperativa.CuentasAltaCuentaCorriente));
        }
        if (ReglaPermitada(TipoOperativa.CuentasTransferencias))
        {
            operacionesCuentas.Add(new Enlace(1, "Transferencia", string.Empty, "icon_transfer_bag_inverse", new Accion(TipoAccion.InternalPage, "Transferencias", "app:Transferencias"), TipoOperativa.CuentasTransferencias));
        }

        if (ReglaPermitada(TipoOperativa.CuentasRepetirTransferencia))
        {
            operacionesCuentas.Add(new Enlace(2, "Repetir transferencia", string.Empty, "icon_transfer_repeat_inverse", new Accion(TipoAccion.InternalPage, "ConsultaTransferencias", "app:ConsultaTransferencias"), TipoOperativa.CuentasRepetirTransferencia));
        }

        if (ReglaPermitada(TipoOperativa.TransferenciasPeriodicas))
        {
            operacionesCuentas.Add(new Enlace(3, "Transferencias periódicas", string.Empty, "icon_transfer_bag_periodic", new Accion(TipoAccion.InternalPage, "TransferenciasPeriodicasConsulta", "app:TransferenciasPeriodicasConsulta"), TipoOperativa.TransferenciasPeriodicas));
        }

        if (ReglaPermitada(TipoOperativa.ConsultarTransferencias))
        {
            operacionesCuentas.Add(new Enlace(4, "Transferencias emitidas", string.Empty, "icon_search_detail_inverse", new Accion(TipoAccion.InternalPage, "ConsultaTransferencias", "app:ConsultaTransferencias"), TipoOperativa.ConsultarTransferencias));
        }

        if (ReglaPermitada(TipoOperativa.AnularTransferencia))
        {
            operacionesCuentas.Add(new Enlace(5, "Anular transferencia", string.Empty, "icon_anular_transferencia", new Accion(TipoAccion.InternalPage, "AnularTransferenciaListado", "app:AnularTransferenciaListado"), TipoOperativa.AnularTransferencia));
        }

        if (ReglaPermitada(TipoOperativa.Traspasos))
        {
            operacionesCuentas.Add(new Enlace(6, "Traspasos", string.Empty, "icon_transfer_arrow_inverse", new Accion(TipoAccion.InternalPage, "traspasos", "app:traspasos"), TipoOperativa.Traspasos));
        }

        if (ReglaPermitada(TipoOperativa.InformacionCuentas))
        {
            operacionesCuentas.Add(new Enlace(8, "Información de cuenta", string.Empty, "icon_info_inverse", new Accion(TipoAccion.InternalPage, "CuentasViewModel", "app:Cuentas"), TipoOperativa.InformacionCuentas));
        }

        if (ReglaPermitada(TipoOperativa.CuentasVerAgenda))
        {
            operacionesCuentas.Add(new Enlace(9, "Agenda de cuentas", string.Empty, "icon_account_list_inverse", new Accion(TipoAccion.InternalPage, "AgendaCuentas", "app:AgendaCuentas"), TipoOperativa.CuentasVerAgenda));
        }

        if (ReglaPermitada(TipoOperativa.DevolucionRecibos))
        {
            operacionesCuentas.Add(new Enlace(10, "Devolución de recibos", string.Empty, "icon_document_refund_inverse", new Accion(TipoAccion.InternalPage, "DevolucionRecibos", "app:DevolucionRecibos"), TipoOperativa.DevolucionRecibos));
        }

        if (ReglaPermitada(TipoOperativa.DomiciliacionesCuenta))
        {
            operacionesCuentas.Add(new Enlace(11, "Domiciliaciones", string.Empty, "icon_inputs_inverse", new Accion(TipoAccion.InternalPage, "Domiciliaciones", "app:Domiciliaciones"), TipoOperativa.DomiciliacionesCuenta));
        }

        if (ReglaPermitada(TipoOperativa.RetencionesCuenta))
        {
            operacionesCuentas.Add(new Enlace(12, "Retenciones en cuenta", string.Empty, "icon_retencion_inverse", new Accion(TipoAccion.InternalPage, "RetencionesCuenta", "app:RetencionesCuenta"), TipoOperativa.RetencionesCuenta));
        }

        if (ReglaPermitada(TipoOperativa.AplazarMovimientos))
        {
            operacionesCuentas.Add(new Enlace(13, "Aplazar movimientos", string.Empty, "icon_aplazar_movimientos", new Accion(TipoAccion.InternalPage, "AgruparMovimientosAplazables", "app:AgruparMovimientosAplazables"), TipoOperativa.AplazarMovimientos));
        }

        // Same double Bizum rule as in the general featured section, here with Orden 11, a value
        // also used by the Domiciliaciones link.
        if (ReglaPermitada(TipoOperativa.BizumHome) && ReglaPermitada(TipoOperativa.BizumOperacionGenerica))
        {
            operacionesCuentas.Add(new Enlace(11, "Bizum", string.Empty, "icon_bizum_inverse", new Accion(TipoAccion.InternalPage, "BizumHome", "app:BizumHome"), TipoOperativa.BizumHome));
        }

        // Correos Cash also requires App.Usuario.EsUsuarioParticularConPermisosOperacion() to
        // return true, so the rule alone is not enough.
        if (App.Usuario.EsUsuarioParticularConPermisosOperacion() && ReglaPermitada(TipoOperativa.CorreosCashWelcome) && ReglaPermitada(TipoOperativa.CorreosCashWelcome))
        {
            operacionesCuentas.Add(new Enlace(14, "Correos Cash", string.Empty, "icon_correoscash", new Accion(TipoAccion.InternalPage, "CorreosCashWelcome", "app:CorreosCashWelcome"), TipoOperativa.CorreosCashWelcome));
        }

        // As in the context builder, certificate links are offered to every login type except Jc.
        if (App.Usuario.TipoUsuario != TipoDeLogin.Jc)
        {
            if (ReglaPermitada(TipoOperativa.CuentasGenerarCertificado))
            {
                operacionesCuentas.Add(new Enlace(15, "Nuevo certificado cuenta", string.Empty, "laf_icon_nuevo_certificado", new Accion(TipoAccion.InternalPage, "NuevoCertificadoCuenta", "app:NuevoCertificadoCuenta"), TipoOperativa.CuentasGenerarCertificado));
            }

            if (ReglaPermitada(TipoOperativa.CuentasConsultarCertificado))
            {
                operacionesCuentas.Add(new Enlace(16, "Consultar certificados", string.Empty, "laf_icon_consultar_certificado", new Accion(TipoAccion.InternalPage, "ConsultarCertificadoCuenta", "app:ConsultarCertificadoCuenta"), TipoOperativa.CuentasConsultarCertificado));
            }

        }

        if (ReglaPermitada(TipoOperativa.SimularTusNumeros))
        {
            operacionesCuentas.Add(new Enlace(7, "Haz tus números", string.Empty, "icon_haz_tus_numeros", new Accion(TipoAccion.InternalPage, "SimularTusNumeros", "app:SimularTusNumeros"), TipoOperativa.SimularTusNumeros));
        }

        if (operacionesCuentas != null && operacionesCuentas.Any())
        {
            operacionSeccionCuentas = new OperacionSeccion(0, ContextoOperacion.Cuentas, "Operaciones de cuentas", operacionesCuentas);
        }

        return operacionSeccionCuentas;
    }

    /// <summary>
    /// Card section for the full menu. Several links share the value "app:Tarjetas" and differ only
    /// in action name, title and TipoOperativa, so the target screen tells them apart by those
    /// fields.
    /// </summary>
    private async Task<OperacionSeccion> OperacionesTarjeta()
    {
        List<Enlace> _listaEnlacesTarjetas = new List<Enlace>();
        OperacionSeccion _operacionesTarjetas = null;

        if (ReglaPermitada(TipoOperativa.ConsultarTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(0, "Información de tarjeta", string.Empty, "icon_info_inverse", new Accion(TipoAccion.InternalPage, "Tarjetas", "app:Tarjetas"), TipoOperativa.ConsultarTarjeta));
        }

        if (ReglaPermitada(TipoOperativa.ActivarTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(1, "Activar tarjeta", string.Empty, "icon_card_enable_inverse", new Accion(TipoAccion.InternalPage, "Tarjetas", "app:Tarjetas"), TipoOperativa.ActivarTarjeta));
        }

        if (ReglaPermitada(TipoOperativa.AnularTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(2, "Anular tarjeta", string.Empty, "icon_card_disable_inverse", new Accion(TipoAccion.InternalPage, "Tarjetas", "app:Tarjetas"), TipoOperativa.AnularTarjeta));
        }

        if (ReglaPermitada(TipoOperativa.ReemplazarTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(3, "Reemplazar tarjeta", string.Empty, "laf_icon_reemplazar_tarjeta", new Accion(TipoAccion.InternalPage, "AltaTarjetaConModeloReemplazar", "app:AltaTarjetaConModeloReemplazar"), TipoOperativa.ReemplazarTarjeta));
        }

        if (ReglaPermitada(TipoOperativa.TraspasoTarjetasDesdeCuenta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(4, "Traspaso a tarjeta", string.Empty, "icon_transfer_a_tarjeta_inverse", new Accion(TipoAccion.InternalPage, "TraspasosTarjetasDesdeCuenta", "app:TraspasosTarjetasDesdeCuenta"), TipoOperativa.TraspasoTarjetasDesdeCuenta));
        }

        if (ReglaPermitada(TipoOperativa.TraspasoTarjetasDesdeTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(5, "Traspaso desde tarjeta", string.Empty, "icon_transfer_desde_tarjeta_inverse", new Accion(TipoAccion.InternalPage, "TraspasosTarjetasDesdeTarjeta", "app:TraspasosTarjetasDesdeTarjeta"), TipoOperativa.TraspasoTarjetasDesdeTarjeta));
        }

        if (ReglaPermitada(TipoOperativa.ConsultarPin))
        {
            _listaEnlacesTarjetas.Add(new Enlace(6, "Consultar PIN", string.Empty, "icon_card_pin", new Accion(TipoAccion.InternalPage, "ConsultarPinSeleccionarTarjeta", "app:ConsultarPinSeleccionarTarjeta"), TipoOperativa.ConsultarPin));
        }

        if (ReglaPermitada(TipoOperativa.ConsultarDatos))
        {
            _listaEnlacesTarjetas.Add(new Enlace(7, "Consultar datos", string.Empty, "laf_icon_pin_cvv", new Accion(TipoAccion.InternalPage, "ConsultarDatosSeleccionarTarjeta", "app:ConsultarDatosSeleccionarTarjeta"), TipoOperativa.ConsultarDatos));
        }

        if (ReglaPermitada(TipoOperativa.AplazarCompraTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(8, "Aplazar compra", string.Empty, "icon_delay_buy_inverse", new Accion(TipoAccion.InternalPage, "Tarjetas", "app:AplazarCompraTarjeta"), TipoOperativa.AplazarCompraTarjeta));
        }

        if (ReglaPermitada(TipoOperativa.ActivarTarjetaBloqueadaAutomaticamente))
        {
            _listaEnlacesTarjetas.Add(new Enlace(9, "Tarjetas bloqueadas", string.Empty, "icon_card_disable_inverse", new Accion(TipoAccion.InternalPage, "tarjetasBloqueadas", "app:Tarjetas"), TipoOperativa.ActivarTarjetaBloqueadaAutomaticamente));
        }

        if (ReglaPermitada(TipoOperativa.ModificarLimites))
        {
            _listaEnlacesTarjetas.Add(new Enlace(10, "Modificar limites tarjeta", string.Empty, "icon_limites", new Accion(TipoAccion.InternalPage, "ModificarLimites", "app:Tarjetas"), TipoOperativa.ModificarLimites));
        }

        if (ReglaPermitada(TipoOperativa.EncendidoApagado))
        {
            _listaEnlacesTarjetas.Add(new Enlace(11, "Apagar encender tarjeta", string.Empty, "icon_card_setting_inverse", new Accion(TipoAccion.InternalPage, "ApagarEncenderTarjeta", "app:Tarjetas"), TipoOperativa.EncendidoApagado));
        }

        // Wallet links on Android need both the installed app and the rule. Each installed check
        // is awaited one after the other.
        if (App.IsAndroid())
        {
            IProveedoresPagoExternosService appService = Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>();
            if (await appService.CheckSamsungPayInstalado())
            {
                if (ReglaPermitada(TipoOperativa.AltaTarjetaSamsungWallet))
                {
                    _listaEnlacesTarjetas.Add(new Enlace(7, "Configurar en SAMSUNG WALLET", string.Empty, "laf_icon_samsung_wallet", new Accion(TipoAccion.ExternalAppCall, "ConfigurarSamsungPay", "app:ConfigurarSamsungPay"), TipoOperativa.AltaTarjetaSamsungWallet));
                }
            }
            if (await appService.CheckGooglePayInstalado())
            {
                if (ReglaPermitada(TipoOperativa.AltaTarjetaGoogleWallet))
                {
                    _listaEnlacesTarjetas.Add(new Enlace(7, "Configurar en GOOGLE WALLET", string.Empty, "laf_icon_google_wallet", new Accion(TipoAccion.ExternalAppCall, "ConfigurarGooglePay", "app:ConfigurarGooglePay"), TipoOperativa.AltaTarjetaGoogleWallet));
                }
            }
        }

        // On iOS, only the Apple Wallet link is considered, and no installed check is made.
        if (App.IsiOS())
        {
            if (ReglaPermitada(TipoOperativa.AltaTarjetaAppleWallet))
            {
                _listaEnlacesTarjetas.Add(new Enlace(7, "Configurar en APPLE WALLET", string.Empty, "icon_apple_pay", new Accion(TipoAccion.ExternalAppCall, "ConfigurarApplePay", "app:ConfigurarApplePay"), TipoOperativa.AltaTarjetaAppleWallet));
            }
        }

        if (ReglaPermitada(TipoOperativa.ModalidadTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(9, "Modalidad pago", string.Empty, "icon_card_modalidad", new Accion(TipoAccion.InternalPage, "CambioModalidadTarjetaWelcome", "app:CambioModalidadTarjetaWelcome"), TipoOperativa.ModalidadTarjeta));

        }

        if (ReglaPermitada(TipoOperativa.SimuladorContratarTarjeta))
        {
            _listaEnlacesTarjetas.Add(new Enlace(10, "Contratar tarjeta", string.Empty, "icono_contratar_tarjeta_plus", new Accion(TipoAccion.InternalPage, "SimuladorContratarTarjeta", "app:SimuladorContratarTarjeta"), TipoOperativa.SimuladorContratarTarjeta));
        }

        // Phone top-up is offered only to Titular and Jv logins, in addition to its rule.
        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv)
        {
            // Recarga telefono
            if (ReglaPermitada(TipoOperativa.RecargarTelefono))
            {
                _listaEnlacesTarjetas.Add(new Enlace(11, "Recarga de teléfono",string.Empty, "cell_phone_recargar", new Accion(TipoAccion.InternalPage, "RecargarTelefono", "app:RecargarTelefono"), TipoOperativa.RecargarTelefono));
            }
        }
        if (ReglaPermitada(TipoOperativa.ContratarEuro6000))
        {
            _listaEnlacesTarjetas.Add(new Enlace(12, "EURO 6000 Plus", string.Empty, "laf_icon_euro_6000", new Accion(TipoAccion.InternalPage, "Euro6000Welcome", "app:Euro6000Welcome"), TipoOperativa.ContratarEuro6000));
        }

        // As in the context card section, the card agenda stays hidden in demo mode.
        if (ReglaPermitada(TipoOperativa.AgendaTarjetasIndicarTarjeta) && !ApiSettings.ModoDemoActivo)
        {
            _listaEnlacesTarjetas.Add(new Enlace(13, "Agenda de tarjetas", string.Empty, "laf_icon_agenda_tarjetas", new Accion(TipoAccion.InternalPage, "AgendaTarjetas", "app:AgendaTarjetas"), TipoOperativa.AgendaTarjetasIndicarTarjeta));
        }

        if (_listaEnlacesTarjetas != null && _listaEnlacesTarjetas.Any())
        {
            _operacionesTarjetas = new OperacionSeccion(0, ContextoOperacion.Tarjetas, "Operaciones de tarjetas", _listaEnlacesTarjetas);
        }

        return _operacionesTarjetas;
    }

    /// <summary>
    /// Securities section for the full menu. Unlike the context version, it also offers opening a
    /// securities account and cancelling an order, and every link carries its TipoOperativa.
    /// </summary>
    private OperacionSeccion OperacionesValores()
    {
        List<Enlace> operacionesValores = new List<Enlace>();
        OperacionSeccion operacionSeccionValores = null;

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVContratarCuentaValores))
        {
            operacionesValores.Add(new Enlace(0, "Alta cuenta de valores", string.Empty, "ic_cuentavalores", new Accion(TipoAccion.InternalPage, "sgv", "app:AltaCuentaValores"), TipoOperativa.BibBrokerSGVContratarCuentaValores));
        }

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVValorPorIsin))
        {
            operacionesValores.Add(new Enlace(1, "BIB/Broker Talvotix Banco", string.Empty, "icon_stocks_inverse", new Accion(TipoAccion.InternalPage, "sgv", "app:sgv"), TipoOperativa.BibBrokerSGVValorPorIsin));
        }

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVOperacionCompra))
        {
            operacionesValores.Add(new Enlace(2, "Comprar valor", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "sgv", "app:sgv"), TipoOperativa.BibBrokerSGVOperacionCompra));
        }

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVOperacionVenta))
        {
            operacionesValores.Add(new Enlace(3, "Vender valor", string.Empty, "icon_sell_inverse", new Accion(TipoAccion.InternalPage, "sgv", "app:sgv"), TipoOperativa.BibBrokerSGVOperacionVenta));
        }

        if (ReglaPermitada(TipoOperativa.BibBrokerSGVAnularOrden))
        {
            operacionesValores.Add(new Enlace(4, "Anular orden", string.Empty, "icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "sgv", "app:sgv"), TipoOperativa.BibBrokerSGVAnularOrden));
        }

        if (operacionesValores != null && operacionesValores.Any())
        {
            operacionSeccionValores = new OperacionSeccion(0, ContextoOperacion.Valores, "Valores", operacionesValores);
        }

        return operacionSeccionValores;
    }

    /// <summary>
    /// Loan section for the full menu, including the contract link. RellenarTodasOperativas removes
    /// this whole section for the Usuario login type.
    /// </summary>
    private OperacionSeccion OperacionesPrestamos()
    {
        List<Enlace> operacionesPrestamos = new List<Enlace>();
        OperacionSeccion operacionSeccionPrestamos = null;

        if (ReglaPermitada(TipoOperativa.ContratarPrestamo))
        {
            operacionesPrestamos.Add(new Enlace(0, "Contratar préstamo", string.Empty, "icon_loan_inverse", new Accion(TipoAccion.InternalPage, "prestamo", "app:prestamo"), TipoOperativa.ContratarPrestamo));
        }

        if (ReglaPermitada(TipoOperativa.AmortizarPrestamoParcial))
        {
            operacionesPrestamos.Add(new Enlace(1, "Amortización parcial", string.Empty, "icon_amortizacion_parcial", new Accion(TipoAccion.InternalPage, "AmortizacionPrestamoParcial", "app:AmortizacionPrestamoParcial"), TipoOperativa.AmortizarPrestamoParcial));
        }

        if (ReglaPermitada(TipoOperativa.CancelarPrestamo))
        {
            operacionesPrestamos.Add(new Enlace(2, "Cancelar préstamo", string.Empty, "icon_cancelar_prestamo", new Accion(TipoAccion.InternalPage, "CancelarPrestamo", "app:CancelarPrestamo"), TipoOperativa.CancelarPrestamo));
        }

        if (operacionesPrestamos != null && operacionesPrestamos.Any())
        {
            operacionSeccionPrestamos = new OperacionSeccion(0, ContextoOperacion.Prestamos, "Préstamos", operacionesPrestamos);
        }

        return operacionSeccionPrestamos;
    }

    /// <summary>
    /// Keys section. It uses ContextoOperacion.Cuentas, the same context as the account section, so
    /// a lookup by context returns whichever comes first. In both callers, the account section is
    /// added earlier.
    /// </summary>
    private OperacionSeccion OperacionesCuentaUsuario()
    {
        List<Enlace> operacionesCuentaUsuario = new List<Enlace>();
        OperacionSeccion operacionSeccionCuentaUsuario = null;

        if (ReglaPermitada(TipoOperativa.CuentaUsuarioCambiarClaveAcceso))
        {
            operacionesCuentaUsuario.Add(new Enlace(1, "Cambiar clave de acceso", string.Empty, "icon_key_inverse", new Accion(TipoAccion.InternalPage, "cambiarclaveacceso", "app:cambiarclaveacceso"), TipoOperativa.CuentaUsuarioCambiarClaveAcceso));
        }

        if (ReglaPermitada(TipoOperativa.CuentaUsuarioCambiarClaveFirma))
        {
            operacionesCuentaUsuario.Add(new Enlace(0, "Cambiar clave de firma", string.Empty, "icon_signature_inverse", new Accion(TipoAccion.InternalPage, "cambiarclavefirma", "app:cambiarclavefirma"), TipoOperativa.CuentaUsuarioCambiarClaveFirma));
        }

        // Unlike ObtenerOperativasGenerales, this method applies no login-type filter to the
        // forgotten-key link. Its callers add this section only for Titular, Jv and Jc logins.
        if (ReglaPermitada(TipoOperativa.ClaveFirmaOlvidada))
        {
            operacionesCuentaUsuario.Add(new Enlace(2, "Olvidé mi clave de firma", string.Empty, "icon_signature_inverse", new Accion(TipoAccion.InternalPage, "olvidaclavefirma", "app:olvidaclavefirma"), TipoOperativa.ClaveFirmaOlvidada));
        }

        if (operacionesCuentaUsuario != null && operacionesCuentaUsuario.Any())
        {
            operacionSeccionCuentaUsuario = new OperacionSeccion(0, ContextoOperacion.Cuentas, "Claves", operacionesCuentaUsuario);
        }

        return operacionSeccionCuentaUsuario;
    }

    /// <summary>
    /// Funds section for the full menu, built only for Titular and Jv logins. Its action values
    /// differ from the context version, for example "app:CompraFondoInversion" instead of
    /// "app:ComprarFondo".
    /// </summary>
    private OperacionSeccion OperacionesCuentasFondos()
    {
        List<Enlace> operacionesFondos = new List<Enlace>();
        OperacionSeccion operacionSeccionFondos = null;

        if (ReglaPermitada(TipoOperativa.FondosAltaCuentaFondos))
        {
            operacionesFondos.Add(new Enlace(0, "Alta cuenta de fondos", string.Empty, "icon_alta_cuenta_fondo", new Accion(TipoAccion.InternalPage, "Fondos", "app:AltaCuentaFondos"), TipoOperativa.FondosAltaCuentaFondos));
        }

        if (ReglaPermitada(TipoOperativa.FondosComprar))
        {
            operacionesFondos.Add(new Enlace(0, "Comprar fondo", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "Fondos", "app:CompraFondoInversion"), TipoOperativa.FondosComprar));
        }

        if (ReglaPermitada(TipoOperativa.FondosTraspasar))
        {
            operacionesFondos.Add(new Enlace(1, "Traspasar fondo", string.Empty, "icon_transfer_inverse", new Accion(TipoAccion.InternalPage, "Fondos", "app:TraspasarFondo"), TipoOperativa.FondosTraspasar));
        }

        if (ReglaPermitada(TipoOperativa.FondosTraspasoExterno))
        {
            operacionesFondos.Add(new Enlace(2, "Traspaso externo de fondos", string.Empty, "ic_traspaso_externo_plan", new Accion(TipoAccion.InternalPage, "Fondos", "app:TraspasarFondoExternoInversion"), TipoOperativa.FondosTraspasoExterno));
        }

        if (ReglaPermitada(TipoOperativa.FondosVender))
        {
            operacionesFondos.Add(new Enlace(3, "Vender fondo", string.Empty, "icon_sell_inverse", new Accion(TipoAccion.InternalPage, "Fondos", "app:VenderFondoInversion"), TipoOperativa.FondosVender));
        }

        if (ReglaPermitada(TipoOperativa.K4Sicav))
        {
            operacionesFondos.Add(new Enlace(4, "Información Fondos", string.Empty, "icon_investment_inverse", new Accion(TipoAccion.InternalWeb, "Fondos", "https://funds.example/"), TipoOperativa.K4Sicav));
        }

        if (ReglaPermitada(TipoOperativa.FondosAnularOrden))
        {
            operacionesFondos.Add(new Enlace(5, "Anular Orden", string.Empty, "icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "Fondos", "app:AnularOrdenFondosInversion"), TipoOperativa.FondosAnularOrden));
        }

        if (ReglaPermitada(TipoOperativa.BuscadorFondos))
        {
            operacionesFondos.Add(new Enlace(6, "Buscador de fondos", string.Empty, "icon_buscador_fondos", new Accion(TipoAccion.InternalPage, "Fondos", "app:BuscadorFondos"), TipoOperativa.BuscadorFondos));
        }

        if (ReglaPermitada(TipoOperativa.ComparadorFondos))
        {
            operacionesFondos.Add(new Enlace(7, "Comparador de fondos", string.Empty, "icon_comparador_fondos", new Accion(TipoAccion.InternalPage, "Fondos", "app:ComparadorFondos"), TipoOperativa.ComparadorFondos));
        }

        if (operacionesFondos != null && operacionesFondos.Any())
        {
            operacionSeccionFondos = new OperacionSeccion(0, ContextoOperacion.Fondos, "Fondos de inversion", operacionesFondos);
        }

        return operacionSeccionFondos;
    }

    /// <summary>
    /// Insurance section. Each of its five links depends only on its own rule. Callers add the
    /// section only for Titular and Jv logins.
    /// </summary>
    private OperacionSeccion OperacionesSeguros()
    {
        List<Enlace> operacionesSeguros = new List<Enlace>();
        OperacionSeccion operacionSeccionSeguros = null;

        if (ReglaPermitada(TipoOperativa.OperacionSimularContratarSeguro))
        {
            operacionesSeguros.Add(new Enlace(0, "Simular / contratar seguro", string.Empty, "icon_contratacion_seguros", new Accion(TipoAccion.InternalPage, "ContratacionSeguros", "app:ContratacionesSeguros"), TipoOperativa.OperacionSimularContratarSeguro));
        }

        if (ReglaPermitada(TipoOperativa.CuadroMedico))
        {
            operacionesSeguros.Add(new Enlace(1, "Cuadro médico", string.Empty, "laf_icon_cuadro_medico", new Accion(TipoAccion.InternalPage, "CuadroMedico", "app:CuadroMedicoWelcome"), TipoOperativa.CuadroMedico));
        }

        if (ReglaPermitada(TipoOperativa.UrgenciasMedicas))
        {
            operacionesSeguros.Add(new Enlace(2, "Urgencias médicas", string.Empty, "laf_icon_urgencias_medicas", new Accion(TipoAccion.InternalPage, "UrgenciasMedicas", "app:UrgenciasMedicas"), TipoOperativa.UrgenciasMedicas));
        }

        if (ReglaPermitada(TipoOperativa.CuadroDental))
        {
            operacionesSeguros.Add(new Enlace(3, "Asistencia dental", string.Empty, "icon_asistencia_dental", new Accion(TipoAccion.InternalPage, "CuadroDental", "app:CuadroDentalWelcome"), TipoOperativa.CuadroDental));
        }

        if (ReglaPermitada(TipoOperativa.CuadroTalleres))
        {
            operacionesSeguros.Add(new Enlace(4, "Talleres", string.Empty, "ic_talleres", new Accion(TipoAccion.InternalPage, "CuadroTalleres", "app:CuadroTalleresWelcome"), TipoOperativa.CuadroTalleres));
        }

        if (operacionesSeguros != null && operacionesSeguros.Any())
        {
            operacionSeccionSeguros = new OperacionSeccion(0, ContextoOperacion.Seguros, "Seguros", operacionesSeguros);
        }

        return operacionSeccionSeguros;
    }

    /// <summary>
    /// Pensions section for the full menu. Links are considered only for Titular and Jc logins. For
    /// any other login type, the list stays empty and the method returns null.
    /// </summary>
    private OperacionSeccion OperacionesPensiones()
    {
        List<Enlace> operacionesPensiones = new List<Enlace>();
        OperacionSeccion operacionSeccionPensiones = null;

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jc)
        {
            if (ReglaPermitada(TipoOperativa.PensionesInformacionPlan))
            {
                operacionesPensiones.Add(new Enlace(0, "Información Planes", string.Empty, "icon_saving_inverse", new Accion(TipoAccion.InternalWeb, "Pensiones", "https://pensions.example/"), TipoOperativa.PensionesInformacionPlan));
            }

            // .Value requires TienePensiones to be known. The alternate entry, which points to
            // "app:AltaCuentaPlanesPensiones", is used when the customer has no pensions or the
            // regular contribution rule is absent. Only the regular branch requires pensions.
            if (App.Usuario.TienePensiones.Value && ReglaPermitada(TipoOperativa.PensionesAportacionExtraordinaria))
            {
                operacionesPensiones.Add(new Enlace(1, "Aportación Extraordinaria", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "Pensiones", "app:AportacionExtraordinariaPensiones"), TipoOperativa.PensionesAportacionExtraordinaria));
            }
            else if (ReglaPermitada(TipoOperativa.PensionesAportacionExtraordinariaAltaCuenta))
            {
                operacionesPensiones.Add(new Enlace(1, "Aportación Extraordinaria", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "Pensiones", "app:AltaCuentaPlanesPensiones"), TipoOperativa.PensionesAportacionExtraordinariaAltaCuenta));
            }

            if (ReglaPermitada(TipoOperativa.PensionesAnularOrden))
            {
                operacionesPensiones.Add(new Enlace(2, "Anular Orden", string.Empty, "icon_cancel_order_inverse", new Accion(TipoAccion.InternalPage, "Pensiones", "app:AnularOrdenPensiones"), TipoOperativa.PensionesAnularOrden));
            }

            if (ReglaPermitada(TipoOperativa.PensionesTraspasoInterno))
            {
                operacionesPensiones.Add(new Enlace(3, "Traspaso de planes", string.Empty, "ic_traspaso_interno_plan", new Accion(TipoAccion.InternalPage, "Pensiones", "app:TraspasoInternoPensiones"), TipoOperativa.PensionesTraspasoInterno));
            }

            if (ReglaPermitada(TipoOperativa.PensionesTraspasoExterno))
            {
                operacionesPensiones.Add(new Enlace(4, "Traspaso externo de planes", string.Empty, "ic_traspaso_externo_plan", new Accion(TipoAccion.InternalPage, "Pensiones", "app:PlanesPensionesTraspasoExterno"), TipoOperativa.PensionesTraspasoExterno));
            }

            if (ReglaPermitada(TipoOperativa.PensionesAportacionPeriodica))
            {
                operacionesPensiones.Add(new Enlace(5, "Aportación Periódica", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "Pensiones", "app:AportacionPeriodicaPensiones"), TipoOperativa.PensionesAportacionPeriodica));
            }

            if (ReglaPermitada(TipoOperativa.BuscadorPlanesPensiones))
            {
                operacionesPensiones.Add(new Enlace(6, "Buscador de planes", string.Empty, "icon_buscador_fondos", new Accion(TipoAccion.InternalPage, "Fondos", "app:BuscadorPlanes"), TipoOperativa.BuscadorPlanesPensiones));
            }

            if (ReglaPermitada(TipoOperativa.ComparadorPlanesPensiones))
            {
                operacionesPensiones.Add(new Enlace(7, "Comparador de planes", string.Empty, "icon_comparador_fondos", new Accion(TipoAccion.InternalPage, "Fondos", "app:ComparadorPlanes"), TipoOperativa.ComparadorPlanesPensiones));
            }
        }

        // Reached with an empty list for login types outside the check above, which makes the
        // method return null.
        if (operacionesPensiones != null && operacionesPensiones.Any())
        {
            operacionSeccionPensiones = new OperacionSeccion(0, ContextoOperacion.Pensiones, "Planes de Pensiones", operacionesPensiones);
        }

        return operacionSeccionPensiones;
    }

    /// <summary>
    /// Employment-plan section. Only a Titular login can get its single link. Callers add the
    /// section only when TienePlanesEmpleo is true.
    /// </summary>
    private OperacionSeccion OperacionesPensionesPSE()
    {
        List<Enlace> operacionesPensionesPSE = new List<Enlace>();
        OperacionSeccion operacionSeccionPensionesPSE = null;

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular)
        {
            if (ReglaPermitada(TipoOperativa.PensionesAportacionExtraordinariaPlanEmpleo))
            {
                operacionesPensionesPSE.Add(new Enlace(0, "Aportación Extraordinaria", string.Empty, "icon_buy_inverse", new Accion(TipoAccion.InternalPage, "Planes de empleo", "app:AportacionExtraordinariaPlanPensionesEmpleo"), TipoOperativa.PensionesAportacionExtraordinariaPlanEmpleo));
            }
        }

        if (operacionesPensionesPSE != null && operacionesPensionesPSE.Any())
        {
            operacionSeccionPensionesPSE = new OperacionSeccion(0, ContextoOperacion.PensionesPse, "Planes de empleo", operacionesPensionesPSE);
        }

        return operacionSeccionPensionesPSE;
    }

    /// <summary>
    /// Tax, fee and receipt section with payment and operation lookup. Callers add it only for
    /// Titular and Jv logins.
    /// </summary>
    private OperacionSeccion OperacionesImpuestosTasasTributos()
    {
        List<Enlace> operacionesImpuestos = new List<Enlace>();
        OperacionSeccion operacionSeccionImpuestos = null;

        if (ReglaPermitada(TipoOperativa.PagarTasaTributoRecibo))
        {
            operacionesImpuestos.Add(new Enlace(0, "Pagos tasas, tributos y recibos", string.Empty, "icon_barcode", new Accion(TipoAccion.InternalPage, "PagoImpuestos", "app:PagoImpuestos"), TipoOperativa.PagarTasaTributoRecibo));
        }

        if (ReglaPermitada(TipoOperativa.ConsultaAnulacionTasaTributoRecibo))
        {
            operacionesImpuestos.Add(new Enlace(1, "Consulta de operaciones", string.Empty, "icon_tributos_inverse", new Accion(TipoAccion.InternalPage, "GestionAnulacionImpuestos", "app:GestionAnulacionImpuestos"), TipoOperativa.ConsultaAnulacionTasaTributoRecibo));
        }

        if (operacionesImpuestos != null && operacionesImpuestos.Any())
        {
            operacionSeccionImpuestos = new OperacionSeccion(0, ContextoOperacion.Impuestos, "Impuestos, tasas y recibos", operacionesImpuestos);
        }

        return operacionSeccionImpuestos;
    }

    /// <summary>
    /// Returns the featured section. When the response exists and TieneOperacionesDestacadas is
    /// true, the section is built from the user's own list, and it is empty if no operations are
    /// listed. A null response, a false flag or any exception from the featured operations manager
    /// falls back to ObtenerOperativasGenerales, which may return null.
    /// </summary>
    public async Task<OperacionSeccion> OperacionesDestacadas()
    {
        OperacionSeccion operacionSeccion = null;

        // Reloads the catalogue so this public method works when called on its own. When it is
        // reached from RellenarTodasOperativas, this is a second load.
        await ObtenerReglas();

        GetOperacionesDestacadasUsuarioResponse operacionesDestacadasUsuarioResponse;

        try
        {
            // Resolution sits inside the try, so a missing registration also leads to the general
            // fallback instead of an exception.
            IOperacionesDestacadasManager operacionesDestacadasManager = Mvx.IoCProvider.Resolve<IOperacionesDestacadasManager>();
            operacionesDestacadasUsuarioResponse = await operacionesDestacadasManager.GetOperacionesDestacadas();
        }
        catch (Exception)
        {
            operacionesDestacadasUsuarioResponse = null;
        }

        if (operacionesDestacadasUsuarioResponse != null && operacionesDestacadasUsuarioResponse.TieneOperacionesDestacadas)
        {
            List<Enlace> operativasDestacadas = new List<Enlace>();

            // When the response has no operations list or an empty one,
            // ObtenerOperativasDestacadas is skipped and the section is created with no links.
            if (operacionesDestacadasUsuarioResponse != null && operacionesDestacadasUsuarioResponse.Operaciones != null && operacionesDestacadasUsuarioResponse.Operaciones.Any())
            {
                operativasDestacadas = await ObtenerOperativasDestacadas(operacionesDestacadasUsuarioResponse.Operaciones);
            }

            operacionSeccion = new OperacionSeccion(0, ContextoOperacion.Destacadas, "Operaciones destacadas", operativasDestacadas);
        }
        else
        {
            operacionSeccion = ObtenerOperativasGenerales();
        }

        return operacionSeccion;
    }

    /// <summary>
    /// Builds every full-menu section the user would see, keeps the links whose TipoOperativa is in
    /// the featured list, and orders them by their position in that list. The builders run in the
    /// same order as in RellenarTodasOperativas, and that order decides which link wins when two
    /// links share a title.
    /// </summary>
    private async Task<List<Enlace>> ObtenerOperativasDestacadas(IEnumerable<TipoOperativa> tiposOperativasDestacadas)
    {
        IPosicionGlobalManager posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
        if (!App.Usuario.TieneCuentaDeFondos.HasValue
            || !App.Usuario.TienePensiones.HasValue
            || !App.Usuario.TienePlanesEmpleo.HasValue
            || !App.Usuario.TieneValoresContratados.HasValue)
        {
            // Product flags are loaded first because the pensions and employment-plan steps below
            // read them.
            await posicionGlobalManager.GetProductosSimplificados();
        }
        List<OperacionSeccion> _listaOperativas = new List<OperacionSeccion>();

        //Operaciones de cuentas
        var cuentas = OperacionesCuentas();
        if (cuentas != null)
            _listaOperativas.Add(cuentas);

        //Operaciones de tarjeta
        var tarjetas = await OperacionesTarjeta();
        if (tarjetas != null)
            _listaOperativas.Add(tarjetas);
      
        //Operaciones de valores
        var valores = OperacionesValores();
        if (valores != null)
            _listaOperativas.Add(valores);

        //Operaciones de prestamos
        var prestamos = OperacionesPrestamos();
        if (prestamos != null)
            _listaOperativas.Add(prestamos);

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv)
        {
            var cuentasFondos = OperacionesCuentasFondos();
            if (cuentasFondos != null)
                _listaOperativas.Add(cuentasFondos);
        }

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv)
        {
            var seguros = OperacionesSeguros();
            if (seguros != null)
                _listaOperativas.Add(seguros);
        }

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv)
        {
            // As in RellenarTodasOperativas, .Value requires TienePlanesEmpleo to have a value by
            // now, or it throws InvalidOperationException.
            if (App.Usuario.TienePlanesEmpleo.Value)
            {
                var pse = OperacionesPensionesPSE();
                if (pse != null)
                    _listaOperativas.Add(pse);
            }
            var pensiones = OperacionesPensiones();
            if (pensiones != null)
                _listaOperativas.Add(pensiones);
        }

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv)
        {
            var impuestos = OperacionesImpuestosTasasTributos();
            if (impuestos != null)
                _listaOperativas.Add(impuestos);
        }

        if (App.Usuario.TipoUsuario == TipoDeLogin.Titular || App.Usuario.TipoUsuario == TipoDeLogin.Jv || App.Usuario.TipoUsuario == TipoDeLogin.Jc)
        {
            var cuentaUsuario = OperacionesCuentaUsuario();
            if (cuentaUsuario != null)
                _listaOperativas.Add(cuentaUsuario);
        }

        // Featured links collected across all sections. No section structure is kept, and the
        // method returns only the links.
        List<Enlace> operativasDestacadas = new List<Enlace>();

        foreach (var operacionSeccion in _listaOperativas)
        {
            foreach (var operativa in operacionSeccion.Enlaces)
            {
                // A link is taken when its type is featured and no link already chosen has the
                // same title. For example, when both "Anular Orden" types for funds and pensions
                // are featured, the funds section is scanned first, so only its link is kept.
                // Title comparison is exact, so the securities "Anular orden" is also kept.
                if (tiposOperativasDestacadas.Contains(operativa.TipoOperativa) && !operativasDestacadas.Any(o => o.Titulo == operativa.Titulo))
                {
                    // Replaces Orden with the type's index in the featured list. With featured
                    // [Traspasos, CuentasTransferencias], Transferencia (built with Orden 1) gets
                    // 1 and Traspasos (built with Orden 6) gets 0. A type listed twice takes its
                    // first index. The change touches only the Enlace objects created in this
                    // call.
                    operativa.Orden = tiposOperativasDestacadas.ToList().IndexOf(operativa.TipoOperativa);
                    operativasDestacadas.Add(operativa);
                }
            }
        }

        // OrderBy is stable, so links with equal Orden keep their collection order. A featured
        // type with no permitted link is simply absent, and the result can be shorter than the
        // featured list.
        return operativasDestacadas.OrderBy(o => o.Orden).ToList();
    }
}
