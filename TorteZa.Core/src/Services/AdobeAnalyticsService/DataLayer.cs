namespace TorteZa.Core.Services.AdobeAnalyticsService;

/// <summary>
/// Holds the analytics values collected by DataLayerBuilder; every property defaults to empty, so
/// unset fields are sent as empty strings.
/// </summary>
public class DataLayer
{

	/// <summary>
	/// Gets or sets the landing de pagina es un titulo funcional que describe la url que se instancia en el navegador y permite describir el canal por el que accede. Debe estar
	/// alineado con PageViewed
	/// </summary>
	public string PageDigitalChannel {  get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the dato que indica de donde a sido llamado el alta de tarjeta puede ser: menu, saldo, cuentas y tarjetas, ofertas detalle de movimientos, favoritas, donde se encuentra en el menu
	/// </summary>
	public string PageSection {  get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Se debe indicar el idioma que ha seleccionado el usuario en el login. Puede ser Español, Catalán o Inglés.
    /// </summary>
    public string PageLanguage { get; set; } = string.Empty;

    /// <summary>
    /// Sent under KEY_PAGECONTENTTYPE by Build and always as empty by BuildDefault.
    /// </summary>
    public string PageContentType { get; set; } = string.Empty;

    /// <summary>
    /// Subsections 1 to 6 are joined in order into the page name; empty ones are skipped.
    /// </summary>
    public string Subsection1 { get; set; } = string.Empty;
	public string Subsection2 { get; set; } = string.Empty;
	public string Subsection3 { get; set; } = string.Empty;
	public string Subsection4 { get; set; } = string.Empty;
	public string Subsection5 { get; set; } = string.Empty;
    public string Subsection6 { get; set; } = string.Empty;


    /// <summary>
    /// Gets or sets the valor adecuado para indicar lo que quiere hacer el usuario dentro de la aplicación y que está informado previamente por Talvotix. Puede ser alta, modificacion o baja.
    /// </summary>
    public string LeadType { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the valor adecuado para indicar el producto que maneja el usuario. Nos valemos de nuestra taxonomía.
	/// <para> 
	/// alta  VALUE_LEADTYPE_ALTA "Alta"
    /// modificacion VALUE_LEADTYPE_MODIF "Modificación"
    /// baja VALUE_LEADTYPE_BAJA "Baja"
    /// CUENTA_BANCARIA VALUE_PRODUCTNAME_CUENTA "Cuenta bancaria"
	/// </para>
	/// </summary>
	public string ProductName { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the valor adecuado para indicar el producto que maneja el usuario. Nos valemos de nuestra taxonomía.
    /// <para>             
	/// CUENTA_REMUNERADA_ALTA VALUE_PRODUCTTYPE_CUENTAREMUNERADA_ALTA "Cuenta Mejor 2 meses"
    /// TARJETA_DEBITO VALUE_PRODUCTTYPE_TARJETADEBITO "Tarjeta de débito"
    /// TARJETA_CREDITO VALUE_PRODUCTTYPE_TARJETACREDITO "Tarjeta de crédito"
	/// </para>
	/// </summary>
	public string ProductType { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the ara de producto:<br/>
	/// <seealso cref="Constants.Datalayer.VALUE_PRODUCTAREA_PARTICULARES"/><br/>
	/// <seealso cref="Constants.Datalayer.VALUE_PRODUCTAREA_NEGOCIOS"/><br/>
	/// <seealso cref="Constants.Datalayer.VALUE_PRODUCTAREA_NOTSET"/><br/>
	/// </summary>
	public string ProductArea { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the identificador de la actividad, puede ser el codigo de producto si estamos en operativas o el numero de reserva si estamos en proceso global
	/// </summary>
	public string ProductCode { get; set; } = string.Empty;

	/// <summary>
	/// Not used in the page name; sent as-is, and also embedded in Event by the numbered-step
	/// WithEvent overload.
	/// </summary>
	public string TransactionID { get; set; } = string.Empty;

	/// <summary>
	/// Gets or sets the el valor que describe cada etapa del viaje del usuario dentro de ese proceso (por ejemplo, selección del tipo de plástico). Debe ser una lista taxonomica
	/// </summary>
	public string ProcessStep { get; set; } = string.Empty;

    /// <summary>
    /// Process type and name are sent unchanged, with an empty string when unset.
    /// </summary>
    public string ProcessType { get; set; } = string.Empty;

    public string ProcessName { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the estado del proceso debe estar alineado con los estado de la variable event
    /// VALUE_PROCESSSTATUS_PENDIENTEFIRMA VALUE_PROCESSSTATUS_PENDIENTEFIRMA "Pendiente firma",
    /// VALUE_PROCESSSTATUS_PENDIENTERESOLUCION VALUE_PROCESSSTATUS_PENDIENTERESOLUCION "Pendiente de resolución",
    /// VALUE_PROCESSSTATUS_PENDIENTEINICIACION VALUE_PROCESSSTATUS_PENDIENTEINICIACION "Pendiente de iniciación"
    /// </summary>
    public string ProcessStatus { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the el importe de la operacion en caso de ser aplicable
    /// </summary>
    public string ProcessQuantity { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Valor que indica el precio en euros del producto del que se está tramitando la solicitud. Por ejemplo el precio de un safe box, axa viaje….
    /// puede ser anual, cuatrimestral….
    /// </summary>
    public string ProcessPrice { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Valor de la commissión aplicable al producto. En caso de que no haya se debe enviar un vacío.
    /// </summary>
    public string ProcessRate { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Duración / plazo del producto en el momento de solicitar/seleccionar. Debe estar en MESES.
    /// </summary>
    public string ProcessTerm { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Canal por el que solicitar/realizar la operación.
    /// VALUE_PROCESSORIGIN_BMV
	/// VALUE_PROCESSORIGIN_BMM
	/// VALUE_PROCESSORIGIN_SGV
	/// VALUE_PROCESSORIGIN_SQP
	/// VALUE_PROCESSORIGIN_AUTRIZADOR
    /// </summary>
    public string ProcessOrigin { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the el valor que describe cada etapa del viaje del usuario dentro de ese proceso.
    /// </summary>
    public string ProcessDetail { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the userStatus de logado de usuario de entra como logado o noLogado.
    /// <seealso cref="Constants.Datalayer.VALUE_USERSTATUS_LOGADO"/> <br/>
    /// <seealso cref="Constants.Datalayer.VALUE_USERSTATUS_NOLOGADO"/><br/>
    /// </summary>
    public string UserStatus { get; set; } = string.Empty;

/// <summary>
/// Gets or sets the ClientID es el identificador unívoco del cliente dentro de la App. En caso de que NO esté logado, llamaremos a este campo como anonymous.
/// </summary>
    public string ClientID { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the Dato mandatorio que debe recoger la acción más significa en la pantalla donde se encuentra el usuario. Es un dato tipo nick name
    /// </summary>
    public string Event { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the categoria del evento
    /// </summary>
    public string EventCategory { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the acción que lanza el evento
    /// </summary>
    public string EventAction { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the dato que ayude a generar el texto en la landing a la que accede el usuario
    /// </summary>
    public string EventDetail { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the dato que refina el evento con más detalles
    /// </summary>
    public string EventLabel { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the un valor numerico que refine aún mas el evento asociado
    /// </summary>
    public string EventValue { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the  nick name del botón que está pulsnadpo el usuario
    /// </summary>
    public string LinkName { get; set; } = string.Empty;

    /// <summary>
	/// Gets or sets the landing de pagina anterior que se muestra en caso de error
	/// </summary>
    public string PreviousPage { get; set; } = string.Empty;
}
