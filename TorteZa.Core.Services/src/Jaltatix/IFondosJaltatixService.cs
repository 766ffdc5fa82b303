using Refit;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Servicio for obtener los fondos de la aplicación jaltatix.
    /// </summary>
    public interface IFondosJaltatixService
    {
        /// <summary>
        /// Obtener las ordenes de los fondos
        /// </summary>
        /// <param name="request">Objeto con lso datos de la petición.</param>
        /// <returns></returns>
        [Get("/api/fondos/ordenes")]
        Task<GetOrdenesFondosResponse> ObtenerOrdenes([Query] GetOrdenesFondosRequest request);

        /// <summary>
        /// Obtener la informacion de los fondos
        /// </summary>
        /// <param name="request">Objeto con lso datos de la petición.</param>
        /// <returns></returns>
        [Get("/api/fondos")]
        Task<GetFondosResponse> ObtenerFondos([Query] GetFondosRequest request);

        /// <summary>
        /// Obtener la informacion de las familias de fondos
        /// </summary>
        /// <param name="request">Objeto con lso datos de la petición.</param>
        /// <returns></returns>
        [Get("/api/fondos/familias")]
        Task<GetFamiliasResponse> ObtenerFamilias([Query] GetFamiliasRequest request);

        /// <summary>
        /// Obtener justificantes de operaciones de fondos.
        /// </summary>
        /// <param name="request">Objeto con lso datos de la petición.</param>
        /// <returns></returns>
        [Get("/api/fondos/justificante")]
        Task<GetJustificanteResponse> ObtenerJustificante([Query] GetJustificanteRequest request);

        /// <summary>
        /// Obtener los sumatorios de un cuenta de fondo por su identificador.
        /// </summary>
        /// <param name="idCuentaFondo">Identificador de la cuenta de fondo.</param>
        /// <returns>Sumatorios de la cuenta del fondo.</returns>
        [Get("/api/fondos/cuentas/{idCuentaFondo}/sumatorios")]
        Task<GetSumatoriosCuentaFondoResponse> ObtenerSumatoriosCuentaFondo(string idCuentaFondo);

        /// <summary>
        /// Obtener los sumatorios de un fondo de una cuenta de fondo.
        /// </summary>
        /// <param name="idCuentaFondo">Identificador de la cuenta de fondo.</param>
        /// <returns>Sumatorios del fondo.</returns>
        [Get("/api/fondos/cuentas/{idCuentaFondo}/sumatorios/{nombreFondo}")]
        Task<GetSumatoriosFondoResponse> ObtenerSumatoriosFondo(string idCuentaFondo, string nombreFondo);

        /// <summary>
        /// Obtener las posiciones de un cuenta de fondo por su identificador.
        /// </summary>
        /// <param name="idCuentaFondo">Identificador de la cuenta de fondo.</param>
        /// <returns>Posiciones de la cuenta del fondo.</returns>
        [Get("/api/fondos/cuentas/{idCuentaFondo}/posiciones")]
        Task<GetPosicionesCuentaFondoResponse> ObtenerPosicionesCuentaFondo(string idCuentaFondo);

        /// <summary>
        /// Obtener la informacion de los documentos de la cuenta fondo. 
        /// </summary>
        /// <param name="idCuentaFondo">Identificador de la cuenta de fondo-</param>
        /// <returns></returns>
        [Get("/api/fondos/{idCuentaFondo}/documentos")]
        Task<GetDocumentosFondosResponse> ObtenerDocumentosCuentaFondo(string idCuentaFondo);

        /// <summary>
        /// Obtener la informacion de los cambios pendientes de fondo. 
        /// </summary>
        /// <param name="cuenta"></param>
        /// <param name="fondo"></param>
        /// <returns></returns>
        [Get("/api/fondos/cambiosPendientes/cuenta/{cuenta}/fondos/{fondo}")]

        Task<GetCambiosPendientesFondosPlanSistematicoResponse> ObtenerCambiosPendientesAportacionPeriodica(string cuenta, string fondo);

        /// <summary>
        /// Obtener la posicion de los planes sitematicos disponibles para una cuenta de fondo
        /// </summary>
        /// <param name="cuentaFondo"></param>
        /// <returns></returns>
        [Get("/api/fondos/disponibles/cuenta/{cuentaFondo}/planesSistematicos")]
        Task<GetPosicionCuentaPlanesSistematicosResponse> ObtenerPosicionCuentaPlanesSistematicos(string cuentaFondo);

        /// <summary>
        /// Obtener la informacion de los fondos externos...
        /// </summary>
        /// <returns></returns>
        [Get("/api/Fondos/externos")]
        Task<GetFondosExternosResponse> GetFondosExternos([Query] GetFondosExternosRequest request);

        /// <summary>
        /// Obtener los fondos recomendados para la subclase proporcionada.
        /// </summary>
        /// <param name="claveValor">Identificador de la subclase de fondo.</param>
        /// <param name="importe">Importe de la suscripcion (opcional).</param>
        /// <returns>Lista de fondos recomendados.</returns>
        [Get("/api/Fondos/{claveValor}/recomendado")]
        Task<GetFondoRecomendadoResponse> GetFondoRecomendado([AliasAs("claveValor")] string claveValor, [Query] decimal importe = 0);

        /// <summary>
        /// Obtener las clases y subclases asociadas a un fondo dado su isin.
        /// </summary>
        /// <param name="claveValor">Código Isin del fondo.</param>
        /// <returns>Clases y/o subclases de un fondo, relacionado tanto su fondo propio como fondos externos, dependiendo del isin proporcionado, en caso de no existir un fondo para ese isin se devolverá fallo.</returns>
        [Get("/api/Fondos/subclases/{claveValor}")]
        Task<GetFondosSubclasesResponse> GetFondosSubclases(string claveValor);

        /// <summary>
        /// Obtener la informacion detallada de un fondo y verificar si es apto para el perfil del cliente.
        /// </summary>
        /// <param name="idCuentaFondo">Identificador de la cuenta de fondo</param>
        /// <param name="codigoIsin">Código Isin del fondo.</param>
        /// <returns></returns>
        [Get("/api/fondos/cuentas/{idCuentaFondo}/informacion/{codigoIsin}")]
        Task<GetInformacionFondoResponse> GetInformacionFondo(string idCuentaFondo, string codigoIsin);

        /// <summary>
        /// Obtener los detalles de un fondo específico identificado por su isin.
        /// </summary>
        /// <param name="isin">El isin del fondo.</param>
        /// <returns>Una respuesta que contiene los detalles del fondo.</returns>
        [Get("/api/fondos/{isin}")]
        Task<GetFondoResponse> GetFondoByIsin(string isin);

        /// <summary>
        /// Obtener los datos calculados necesarios para pintar los diferentes gráficos de la pantalla de detalle de un fondo.
        /// </summary>
        /// <param name="request">request.</param>
        /// <returns>Estructura de la gráfica mostrada en fases del producto.</returns>
        [Post("/api/fondos/datoscalculadosinformaciongraficatalvotix")]
        Task<DatosCalculadosInformacionGraficaFondosTalvotixResponse> GetDatosCalculadosInformacionGraficaFondosTalvotix
            ([Body] DatosCalculadosInformacionGraficaFondosTalvotixRequest request);

        /// <summary>
        /// Obtener las rentabilidades de un cuenta fondo por su identificador.
        /// </summary>
        /// <param name="idCuentaFondo">Identificador de la cuenta de fondo.</param>
        /// <returns>Las rentabilidades de una cuenta fondo.</returns>
        [Get("/api/fondos/{idCuentaFondo}/rentabilidades")]
        Task<GetRentabilidadesCuentaResponse> GetRentabilidadesCuentaFondo([AliasAs("idCuentaFondo")] string idCuentaFondo);

        /// <summary>
        /// Obtener el detalle de un cuenta de fondo por su identificador.
        /// </summary>
        /// <returns>Detalle de la cuenta del fondo.</returns>
        [Get("/api/fondos/cuentas/{idCuentaFondo}")]
        Task<GetDetalleCuentaFondoResponse> ObtenerDetalleCuentaFondo(string idCuentaFondo);

        /// <summary>
        /// Obtener el detalle de un cuenta de Compra de fondo por su idOperacion.
        /// </summary>
        /// <returns>Detalle de la cuenta del fondo.</returns>
        [Get("/api/fondos/compras/{idOperacion}")]
        Task<GetDetalleCompraFondosResponse> ObtenerDetalleCompraFondos(string idOperacion);

        /// <summary>
        /// Obtener el detalle de un cuenta de Venta de fondo por su idOperacion.
        /// </summary>
        /// <returns>Detalle de la cuenta del fondo.</returns>
        [Get("/api/fondos/ventas/{idOperacion}")]
        Task<GetDetalleVentaFondosResponse> ObtenerDetalleVentaFondo(string idOperacion);

        /// <summary>
        /// Obtener el detalle de un cuenta de Traspaso de fondo por su idOperacion.
        /// </summary>
        /// <returns>Detalle de la cuenta del fondo.</returns>
        [Get("/api/fondos/traspasos/{idOperacion}")]
        Task<GetDetalleTraspasoFondosResponse> ObtenerDetalleTraspasoFondo(string idOperacion);

        /// <summary>
        /// Obtener el detalle de anulación de compra de fondo por su idOperacion.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns></returns>
        [Get("/api/fondos/anulacion/compras/{idOperacion}")]
        Task<GetDetalleAnulacionCompraFondosResponse> ObtenerDetalleAnulacionCompraFondos(string idOperacion);

        /// <summary>
        /// Obtener el detalle de anulación de venta de fondo por su idOperacion.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns></returns>
        [Get("/api/fondos/anulacion/ventas/{idOperacion}")]
        Task<GetDetalleAnulacionVentaFondosResponse> ObtenerDetalleAnulacionVentaFondos(string idOperacion);

        /// <summary>
        /// Obtener el detalle de anulación de traspaso de fondo por su idOperacion.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns></returns>
        [Get("/api/fondos/anulacion/traspasos/{idOperacion}")]
        Task<GetDetalleAnulacionTraspasoFondosResponse> ObtenerDetalleAnulacionTraspaso(string idOperacion);

        /// <summary>
        /// Obtener el detalle del plan sitemico del fondo
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns></returns>
        [Get("/api/fondos/plansistematico/{idOperacion}")]
        Task<GetDetallePlanSistematicoFondoResponse> ObtenerDetallePlanSistemicoFondo(string idOperacion);

        /// <summary>
        /// Iniciar anulación de compra de fondos
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/anulacion/compras/iniciar")]
        Task<IniciarAnulacionCompraFondoResponse> IniciarAnulacionCompraFondo([Body] IniciarAnulacionCompraFondoRequest request);

        /// <summary>
        /// Finalizar anulación de compra de fondos
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/anulacion/compras/finalizar")]
        Task<FinalizarAnulacionCompraFondoResponse> FinalizarAnulacionCompraFondo([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Obtener el documento de orden de la anulación de la operación indicada.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns>Bytes del documento.</returns>
        [Get("/api/fondos/anulacion/compras/{idOperacion}/ordenDocumento")]
        Task<ObtenerOrdenDocumentoAnulacionCompraFondoResponse> ObtenerOrdenDocumentoAnulacionCompraFondo([AliasAs("idOperacion")] System.Guid idOperacion);

        /// <summary>
        /// Iniciar anulación de venta de fondos
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/anulacion/ventas/iniciar")]
        Task<IniciarAnulacionVentaFondoResponse> IniciarAnulacionVentaFondo([Body] IniciarAnulacionVentaFondoRequest request);

        /// <summary>
        /// Finalizar anulación de venta de fondos
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/anulacion/ventas/finalizar")]
        Task<FinalizarAnulacionVentaFondoResponse> FinalizarAnulacionVentaFondo([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Iniciar anulación de traspaso de fondos
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/anulacion/traspasos/iniciar")]
        Task<IniciarAnulacionTraspasoFondoResponse> IniciarAnulacionTraspasoFondo([Body] IniciarAnulacionTraspasoFondoRequest request);

        /// <summary>
        /// Finalizar anulación de traspaso de fondos
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/anulacion/traspasos/finalizar")]
        Task<FinalizarAnulacionTraspasoFondoResponse> FinalizarAnulacionTraspasoFondo([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Obtener el documento de orden de la anulación de la operación indicada.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns>Bytes del documento.</returns>
        [Get("/api/fondos/anulacion/traspasos/{idOperacion}/ordenDocumento")]
        Task<ObtenerOrdenDocumentoAnulacionTraspasoFondoResponse> ObtenerOrdenDocumentoAnulacionTraspasoFondo(System.Guid idOperacion);

        /// <summary>
        /// Obtener la rentabilidad de una compra realizada tomando como base el importe inicial del fondo.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/compras/simular")]
        Task<SimularCompraFondoResponse> SimularCompraFondos([Body] SimularCompraFondoRequest request);

        /// <summary>
        /// Acepta una compra de fondo e inicia el proceso de compra.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/compras/iniciar")]
        Task<IniciarCompraFondoResponse> IniciarCompraFondo([Body] IniciarCompraFondoRequest request);

        /// <summary>
        /// Acepta una compra de fondo y finaliza el proceso de compra.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/compras/finalizar")]
        Task<FinalizarCompraFondoResponse> FinalizarCompraFondo([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Obtener el precontrato de la compra indicada.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns>Bytes del documento.</returns>
        [Get("/api/fondos/compras/{idOperacion}/precontrato")]
        Task<ObtenerPrecontratoCompraFondoResponse> ObtenerPrecontratoCompraFondo(System.Guid idOperacion);

        /// <summary>
        /// Firma y actualiza el precontato de la compra indicada.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns>Bytes del documento.</returns>
        [Get("/api/fondos/compras/{idOperacion}/precontrato/firmar")]
        Task<FirmarPrecontratoCompraFondoResponse> FirmarPrecontratoCompraFondo(System.Guid idOperacion);

        /// <summary>
        /// Obtener el documento.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns>Bytes del documento.</returns>
        [Get("/api/fondos/compras/{idOperacion}/ordenDocumento")]
        Task<ObtenerOrdenDocumentoCompraFondoResponse> ObtenerOrdenDocumentoCompraFondo(System.Guid idOperacion);

        /// <summary>
        /// Obtener la rentabilidad de una venta realizada tomando como base el importe inicial del fondo.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/ventas/simular")]
        Task<SimularVentaFondoResponse> SimularVentaFondo([Body] SimularVentaFondoRequest request);

        /// <summary>
        /// Acepta una venta de fondo e inicia el proceso de venta.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/ventas/iniciar")]
        Task<IniciarVentaFondoResponse> IniciarVentaFondo([Body] IniciarVentaFondoRequest request);

        /// <summary>
        /// Acepta una venta de fondo y finaliza el proceso de venta.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/ventas/finalizar")]
        Task<FinalizarVentaFondoResponse> FinalizarVentaFondo([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Despliega las opciones existentes de cuentas para los traspasos de fondos.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/traspasos/simular")]
        Task<SimularTraspasoFondoResponse> SimularTraspasoFondo([Body] SimularTraspasoFondoRequest request);

        /// <summary>
        /// Ejecuta el traspaso de fondo
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/traspasos/iniciar")]
        Task<IniciarTraspasoFondoResponse> IniciarTraspasoFondo([Body] IniciarTraspasoFondoRequest request);

        /// <summary>
        /// Finalizar traspaso de fondos
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/traspasos/finalizar")]
        Task<FinalizarTraspasoFondoResponse> FinalizarTraspasoFondo([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Obtener el precontrato del traspaso indicado.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns>Bytes del documento.</returns>
        [Get("/api/fondos/traspasos/{idOperacion}/precontrato")]
        Task<ObtenerPrecontratoTraspasoFondoResponse> ObtenerPrecontratoTraspasoFondo(System.Guid idOperacion);

        /// <summary>
        /// Firma el precontrato del traspaso indicado.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns>Bytes del documento.</returns>
        [Get("/api/fondos/traspasos/{idOperacion}/precontrato/firmar")]
        Task<FirmarPrecontratoTraspasoFondoResponse> FirmarPrecontratoTraspasoFondo(string idOperacion);

        /// <summary>
        /// Obtener el documento de orden del traspaso indicado.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns>Bytes del documento.</returns>
        [Get("/api/fondos/traspasos/{idOperacion}/ordenDocumento")]
        Task<ObtenerOrdenDocumentoTraspasoFondoResponse> ObtenerOrdenDocumentoTraspasoFondo(System.Guid idOperacion);

        /// <summary>
        /// Obtiene el detalle de las aportaciones periodicas de un cuenta fondo.
        /// </summary>
        /// <returns></returns>
        [Get("/api/fondos/consulta/planesSistematicos/{cuentaFondo}")]
        Task<PlanesSistematicosResponse> AportacionesPeriodicas(string cuentaFondo);


        /// <summary>
        /// Obtener los movimientos de un cuenta de fondo por su identificador.
        /// </summary>
        /// <param name="idCuentaFondo">Identificador de la cuenta de fondo.</param>
        /// <param name="idFondo"></param>
        /// <returns>Los movimientos de una cuenta fondo.</returns>
        [Get("/api/fondos/cuentas/{idCuentaFondo}/movimientos")]
        Task<GetMovimientosFondosResponse> ObtenerMovimientosSaldoFondo(string idCuentaFondo, [Query] string idFondo = null);

        /// <summary>
        /// Obtener los movimientos pendientes de un cuenta de fondo por su identificador.
        /// </summary>
        /// <param name="request">
        /// request.
        /// </param>
        /// <returns>Los movimientos de una cuenta fondo.</returns>
        [Get("/api/fondos/cuentas/{idCuentaFondo}/movimientos/pendientes")]
        Task<GetMovimientosPendientesSaldoFondoResponse> ObtenerMovimientosPendientesSaldoFondo(string idCuentaFondo, GetMovimientosPendientesSaldoFondoRequest request);

        /// <summary>
        /// Post para iniciar el traspaso externo de un fondo.
        /// </summary>
        /// <param name="request">
        /// request.
        /// </param>
        /// <returns>IniciarOperacionResponse.</returns>
        [Post("/api/Fondos/traspasoexterno/iniciar")]
        Task<IniciarOperacionResponse> IniciarTraspasoExternoFondo([Body] IniciarTraspasoExternoFondoRequest request);

        /// <summary>
        /// Post para finalizar la operacion de traspaso.
        /// </summary>
        /// <param name="request">
        /// request.
        /// </param>
        /// <returns>FinalizarTraspasoExternoFondoResponse.</returns>
        [Post("/api/Fondos/traspasoexterno/finalizar")]
        Task<FinalizarTraspasoExternoFondoResponse> FinalizarTraspasoExternoFondo([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Obtener justificante del traspaso externo fondo.
        /// </summary>
        /// <param name="idOperacion"></param>.
        /// <returns></returns>
        [Get("/api/Fondos/traspasoexterno/{idOperacion}/justificante")]
        Task<ObtenerJustificanteTraspasoExternoResponse> ObtenerJustificanteTraspasoExternoFondo([AliasAs("idOperacion")] System.Guid idOperacion);

        /// <summary>
        /// Obtener el documento de orden del traspaso externo de fondo.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns></returns>
        [Get("/api/Fondos/traspasoexterno/{idOperacion}/documentos/orden")]
        Task<ObtenerOrdenDocumentoTraspasoExternoFondoResponse> ObtenerOrdenDocumentoTraspasoExternoFondo([AliasAs("idOperacion")] System.Guid idOperacion);

        /// <summary>
        /// Obtener el precontrato del traspaso externo de fondo.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns></returns>
        [Get("/api/Fondos/traspasoexterno/{idOperacion}/precontrato")]
        Task<ObtenerPrecontratoTraspasoExternoFondoResponse> ObtenerPrecontratoTraspasoExternoFondo([AliasAs("idOperacion")] System.Guid idOperacion);

        /// <summary>
        /// Post para simular el traspaso de un fondo.
        /// </summary>
        /// <param name="request">
        /// request.
        /// </param>
        /// <returns>SimularTraspasoExternoFondoResponse.</returns>
        [Post("/api/Fondos/traspasoexterno/simular")]
        Task<SimularTraspasoExternoFondoResponse> SimularTraspasoExternoFondo([Body] SimularTraspasoExternoFondoRequest request);

        /// <summary>
        /// Obtener el precontrato firmado del traspaso externo de fondo.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns></returns>
        [Get("/api/Fondos/traspasoexterno/{idOperacion}/precontrato/firmar")]
        Task<FirmarPrecontratoTraspasoExternoFondoResponse> FirmarPrecontratoTraspasoExternoFondo([AliasAs("idOperacion")] System.Guid idOperacion);

        /// <summary>
        /// Obtener el documento de cicc del traspaso externo de fondo.
        /// </summary>
        /// <param name="idOperacion"></param>
        /// <returns></returns>
        [Get("/api/Fondos/traspasoexterno/{idOperacion}/documentos/iic")]
        Task<ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse> ObtenerCuentasGlobalesDocumentoTraspasoExternoFondo([AliasAs("idOperacion")] System.Guid idOperacion);

        /// <summary>
        /// Obtener el detalle del traspaso externo fondo.
        /// </summary>
        /// <param name="idOperacion"></param>.
        /// <returns></returns>
        [Get("/api/Fondos/traspasoexterno/{idOperacion}")]
        Task<GetDetalleTraspasoExternoFondosResponse> GetDetalleTraspasoExternoFondo([AliasAs("idOperacion")] System.Guid idOperacion);

        /// <summary>
        /// Iniciar anulación de traspaso externo de fondos
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/anulacion/traspasoexterno/iniciar")]
        Task<IniciarOperacionResponse> IniciarAnulacionTraspasoExternoFondo([Body] IniciarAnulacionTraspasoExternoFondoRequest request);

        /// <summary>
        /// Finalizar anulación de traspaso externo de fondos
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/fondos/anulacion/traspasoexterno/finalizar")]
        Task<FinalizarAnulacionTraspasoExternoFondoResponse> FinalizarAnulacionTraspasoExternoFondo([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Obtener justificante de la anulación del traspaso externo fondo.
        /// </summary>
        /// <param name="idOperacion"></param>.
        /// <returns></returns>
        [Get("/api/fondos/anulacion/traspasoexterno/{idOperacion}/justificante")]
        Task<ObtenerJustificanteAnulacionTraspasoExternoFondoResponse> ObtenerJustificanteAnulacionTraspasoExterno([AliasAs("idOperacion")] System.Guid idOperacion);

        /// <summary>
        /// Obtener el detalle de la anulación del traspaso externo fondo.
        /// </summary>
        /// <param name="idOperacion"></param>.
        /// <returns></returns>
        [Get("/api/fondos/anulacion/traspasoexterno/{idOperacion}")]
        Task<GetDetalleAnulacionTraspasoExternoFondosResponse> GetDetalleAnulacionTraspasoExternoFondo([AliasAs("idOperacion")] System.Guid idOperacion);
    }
}
