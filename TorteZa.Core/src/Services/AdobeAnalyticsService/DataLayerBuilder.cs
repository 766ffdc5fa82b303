/*
 * Collects analytics values through chained With* setters into one private DataLayer, then Build
 * flattens them into a string dictionary keyed by Constants.Datalayer keys. Build adds
 * login-dependent entries read from App.Usuario (user status, client id, product area, browse
 * mode), a colon-joined page name from GetPageName, every page, product and process field, the
 * event fields through AddIfNotEmpty, an app id and a visitor id stored in Preferences. The
 * setters only overwrite fields, so the last call for a field wins, and Build itself recomputes
 * ProductArea from the login state before building the page name.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services.Jaltatix;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using TipoDeLogin = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin;

namespace TorteZa.Core.Services.AdobeAnalyticsService;

public class DataLayerBuilder
{
	/// <summary>
	/// The only state: With* methods write it and Build, BuildDefault and GetPageName read it;
	/// nothing resets it, so reusing a builder carries earlier values into later builds.
	/// </summary>
	readonly DataLayer _data = new DataLayer();


	public DataLayerBuilder()
	{

    }

	/// <summary>
	/// Returns the exception's Message, or null for a null exception, so it yields the same string
	/// as GetErrorMessage.
	/// </summary>
	public static string GetErrorType(Exception ex)
	{
		if(ex == null)
		{
            return null;
        }
		return ex.Message;
	}

	/// <summary>
	/// Null when ex is null; otherwise the exception's Message.
	/// </summary>
	public static string GetErrorMessage(Exception ex)
	{
		if (ex == null)
		{
			return null;
		}
		return ex.Message;
	}

	/// <summary>
	/// Every entry goes in with Dictionary.Add, which throws ArgumentException if two of the
	/// Constants.Datalayer keys used here share a value, so a new key must be distinct from all the
	/// others.
	/// </summary>
	public Dictionary<string, string> Build()
	{
		// Channel and language are always constant values; the DataLayer PageDigitalChannel and
		// PageLanguage fields are never read here.
		Dictionary<string, string> values = new ()
		{
			{ Constants.Datalayer.KEY_PAGEDIGITALCHANNEL, Constants.Datalayer.VALUE_PAGEDIGITALCHANNEL },
			{ Constants.Datalayer.KEY_PAGELANGUAGE, Constants.Datalayer.VALUE_PAGELANGUAGE }
			
		};
        // A non-null App.Usuario is what counts as logged in; everything in this branch reads from
        // that user.
        if (TorteZa.Core.App.Usuario != null)
		{
			values.Add(Constants.Datalayer.KEY_USERSTATUS, Constants.Datalayer.VALUE_USERSTATUS_LOGADO);
            // Client id and NICI both receive the user's NICI converted to a string.
            values.Add(Constants.Datalayer.KEY_CLIENTID, TorteZa.Core.App.Usuario.NICI.ToString());
            values.Add(Constants.Datalayer.KEY_NICI, TorteZa.Core.App.Usuario.NICI.ToString());

            // Written into _data as well as the dictionary so that GetPageName below includes it;
            // Negocio maps to the business area and every other login type, including read-only
            // private logins, maps to the private area. This replaces any WithProductArea value.
            _data.ProductArea = TorteZa.Core.App.Usuario.TipoUsuario == TipoDeLogin.Negocio
                 ? Constants.Datalayer.VALUE_PRODUCTAREA_NEGOCIOS
                 : Constants.Datalayer.VALUE_PRODUCTAREA_PARTICULARES;
			values.Add(Constants.Datalayer.KEY_PRODUCTAREA, TorteZa.Core.App.Usuario.TipoUsuario == TipoDeLogin.Negocio
				 ? Constants.Datalayer.VALUE_PRODUCTAREA_NEGOCIOS
				 : Constants.Datalayer.VALUE_PRODUCTAREA_PARTICULARES);

            // Exactly one browse mode is chosen, in priority order: demo mode, then a
            // ParticularSoloConsulta login, then AccesoModoIniciacion, else normal. For example,
            // demo mode active with a ParticularSoloConsulta user still reports demo.
            if (ApiSettings.ModoDemoActivo)
            {
                values.Add(Constants.Datalayer.KEY_BROWSEMODE, Constants.Datalayer.VALUE_BROWSEMODE_DEMO);
            }
            else if (TorteZa.Core.App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta)
            {
                values.Add(Constants.Datalayer.KEY_BROWSEMODE, Constants.Datalayer.VALUE_BROWSEMODE_CONSULTAS);
            }
            else if (TorteZa.Core.App.Usuario.AccesoModoIniciacion)
            {
                values.Add(Constants.Datalayer.KEY_BROWSEMODE, Constants.Datalayer.VALUE_BROWSEMODE_INICIACION);
            }
            else
            {
                values.Add(Constants.Datalayer.KEY_BROWSEMODE, Constants.Datalayer.VALUE_BROWSEMODE_NORMAL);
            }
        }
        else
		{
            // Logged out: client id and NICI are present but empty, the area is the not-set value,
            // and no browse mode key is added.
            values.Add(Constants.Datalayer.KEY_USERSTATUS, Constants.Datalayer.VALUE_USERSTATUS_NOLOGADO);
            values.Add(Constants.Datalayer.KEY_CLIENTID, string.Empty);
            values.Add(Constants.Datalayer.KEY_NICI, string.Empty);
            _data.ProductArea = Constants.Datalayer.VALUE_PRODUCTAREA_NOTSET;
            values.Add(Constants.Datalayer.KEY_PRODUCTAREA, Constants.Datalayer.VALUE_PRODUCTAREA_NOTSET);
        }

		// Must run after ProductArea has been assigned above, since the page name is built from
		// it.
		var pageName = this.GetPageName();
		values.Add(Constants.Datalayer.KEY_PAGENAME, pageName);
       
		// These fields always get a key even when empty; a null passed to a With* method is stored
		// as a null value.
		values.Add(Constants.Datalayer.KEY_PAGESECTION, _data.PageSection);
        values.Add(Constants.Datalayer.KEY_PAGECONTENTTYPE, _data.PageContentType);
        values.Add(Constants.Datalayer.KEY_SUBSECTION1, _data.Subsection1);
        values.Add(Constants.Datalayer.KEY_SUBSECTION2, _data.Subsection2);
        values.Add(Constants.Datalayer.KEY_SUBSECTION3, _data.Subsection3);
        values.Add(Constants.Datalayer.KEY_SUBSECTION4, _data.Subsection4);
        values.Add(Constants.Datalayer.KEY_SUBSECTION5, _data.Subsection5);
        values.Add(Constants.Datalayer.KEY_SUBSECTION6, _data.Subsection6);
        values.Add(Constants.Datalayer.KEY_LEADTYPE, _data.LeadType);
        values.Add(Constants.Datalayer.KEY_PRODUCTNAME, _data.ProductName);
        values.Add(Constants.Datalayer.KEY_PRODUCTTYPE, _data.ProductType);

        values.Add(Constants.Datalayer.KEY_PRODUCTCODE, _data.ProductCode);
		values.Add(Constants.Datalayer.KEY_TRANSACTIONID, _data.TransactionID);
		values.Add(Constants.Datalayer.KEY_PROCESSSTEP, _data.ProcessStep);
		values.Add(Constants.Datalayer.KEY_PROCESSTYPE, _data.ProcessType);
        values.Add(Constants.Datalayer.KEY_PROCESSNAME, _data.ProcessName);
        values.Add(Constants.Datalayer.KEY_PROCESSSTATUS, _data.ProcessStatus);
        values.Add(Constants.Datalayer.KEY_PROCESSQUANTITY, _data.ProcessQuantity);
        values.Add(Constants.Datalayer.KEY_PROCESSPRICE, _data.ProcessPrice);
        values.Add(Constants.Datalayer.KEY_PROCESSRATE, _data.ProcessRate);
        values.Add(Constants.Datalayer.KEY_PROCESSTERM, _data.ProcessTerm);
        values.Add(Constants.Datalayer.KEY_PROCESSORIGIN, _data.ProcessOrigin);
        values.Add(Constants.Datalayer.KEY_PROCESSDETAIL, _data.ProcessDetail);
        // Unlike the fields above, the event fields and the link and previous-page values are
        // passed to AddIfNotEmpty instead of Add.
        values.AddIfNotEmpty(Constants.Datalayer.KEY_EVENT, _data.Event);
		values.AddIfNotEmpty(Constants.Datalayer.KEY_EVENTACTION, _data.EventAction);
        values.AddIfNotEmpty(Constants.Datalayer.KEY_EVENTCATEGORY, _data.EventCategory);
        values.AddIfNotEmpty(Constants.Datalayer.KEY_EVENTDETAIL, _data.EventDetail);
        values.AddIfNotEmpty(Constants.Datalayer.KEY_EVENTLABEL, _data.EventLabel);
        values.AddIfNotEmpty(Constants.Datalayer.KEY_EVENTVALUE,_data.EventValue);
        values.AddIfNotEmpty(Constants.Datalayer.KEY_LINKNAME, _data.LinkName);
        values.AddIfNotEmpty(Constants.Datalayer.KEY_PREVIOUSPAGE, _data.PreviousPage);
        // Built from MAUI AppInfo and VersionTracking in the form "<name> <version> (<build>)".
        values.Add(Constants.Datalayer.KEY_APPID, $"{AppInfo.Name} {VersionTracking.CurrentVersion} ({VersionTracking.CurrentBuild})");

        var analyticsService = MvvmCross.Mvx.IoCProvider.Resolve<IAdobeAnalyticsJaltatixService>();

        var deviceId = MvvmCross.Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();
        deviceId = deviceId.Replace("-", "");

        // Visitor id read from Preferences under ID_VISITANTE_KEY; when nothing has been stored
        // yet the entry is an empty string.
        values.Add(Constants.Datalayer.KEY_ECID, Preferences.Default.Get(Constants.Datalayer.ID_VISITANTE_KEY, ""));

        return values;
	}

    /// <summary>
    /// Minimal dictionary with no login or product data: the constant channel, the event when
    /// AddIfNotEmpty accepts it, and empty page name and content type.
    /// </summary>
    public Dictionary<string, string> BuildDefault()
	{
        Dictionary<string, string> values = new()
        {
            { Constants.Datalayer.KEY_PAGEDIGITALCHANNEL, Constants.Datalayer.VALUE_PAGEDIGITALCHANNEL }
        };

        values.AddIfNotEmpty(Constants.Datalayer.KEY_EVENT, _data?.Event);
        values.Add(Constants.Datalayer.KEY_PAGENAME, string.Empty);
        values.Add(Constants.Datalayer.KEY_PAGECONTENTTYPE, string.Empty);
        return values;
    
    }
	/// <summary>
	/// Joins "banca movil", ProductArea, PageSection and Subsection1 to Subsection6 with ":",
	/// skipping null or empty parts; PageSection is dropped only when it is exactly "particulares"
	/// (case-sensitive). Example: area "X", section "cuentas", Subsection1 "detalle", rest empty
	/// gives "banca movil:X:cuentas:detalle".
	/// </summary>
	public string GetPageName()
	{
		
		string[] items =
		{
			"banca movil",
			_data.ProductArea,
			_data.PageSection != "particulares"?_data.PageSection:null,
			_data.Subsection1,
			_data.Subsection2,
			_data.Subsection3,
			_data.Subsection4,
            _data.Subsection5,
            _data.Subsection6
        };

		return string.Join(":", items.Where(s => !string.IsNullOrEmpty(s)).ToArray());
    }


	public DataLayerBuilder WithPageSection(string pageSection)
	{
        _data.PageSection = pageSection;
		return this;
    }

    public DataLayerBuilder WithPageContentType(string pageContentType)
    {
        _data.PageContentType = pageContentType;
        return this;
    }

    /// <summary>
    /// Only sub1 is required; omitted levels are reset to "", so a later call with fewer
    /// subsections clears the deeper ones left by an earlier call.
    /// </summary>
    public DataLayerBuilder WithSubsections(string sub1
        ,string sub2 = ""
        ,string sub3 = ""
        ,string sub4 = ""
        ,string sub5 = ""
        ,string sub6 = "")
    {
        _data.Subsection1 = sub1;
        _data.Subsection2 = sub2;
        _data.Subsection3 = sub3;
        _data.Subsection4 = sub4;
        _data.Subsection5 = sub5;
        _data.Subsection6 = sub6;
        return this;
    }

	public DataLayerBuilder WithLeadType(string leadType)
	{
        _data.LeadType = leadType;
        return this;
    }

    public DataLayerBuilder WithProductName(string productName)
    {
        _data.ProductName = productName;
        return this;
    }

    public DataLayerBuilder WithProductType(string productType)
    {
        _data.ProductType = productType;
        return this;
    }

    public DataLayerBuilder WithProductCode(string productCode)
	{
		_data.ProductCode = productCode;
		return this;
	}

	public DataLayerBuilder WithTransactionID(string transactionId)
	{
		_data.TransactionID = transactionId;
		return this;
	}

	public DataLayerBuilder WithProcessStep(string processStep)
	{
		_data.ProcessStep = processStep;
		return this;
	}

	public DataLayerBuilder WithProcessType(string processType)
	{
        _data.ProcessType = processType;
		return this;
    }

    public DataLayerBuilder WithProcessName(string processName)
    {
        _data.ProcessName = processName;
        return this;
    }

    public DataLayerBuilder WithProcessStatus(string processStatus)
    {
        _data.ProcessStatus = processStatus;
        return this;
    }

    public DataLayerBuilder WithProcessQuantity(string processQuantity)
    {
        _data.ProcessQuantity = processQuantity;
        return this;
    }

    public DataLayerBuilder WithProcessPrice(string processPrice)
    {
        _data.ProcessPrice = processPrice;
        return this;
    }

    public DataLayerBuilder WithProcessRate(string processRate)
    {
        _data.ProcessRate = processRate;
        return this;
    }

    public DataLayerBuilder WithProcessTerm(string processTerm)
    {
        _data.ProcessTerm = processTerm;
        return this;
    }

    public DataLayerBuilder WithProcessOrigin(string processOrigin)
    {
        _data.ProcessOrigin = processOrigin;
        return this;
    }

    public DataLayerBuilder WithProcessDetail(string processDetail)
    {
        _data.ProcessDetail = processDetail;
        return this;
    }

    /// <summary>
    /// Build overwrites ProductArea from the login state, so this value only reaches a GetPageName
    /// call made before Build.
    /// </summary>
    public DataLayerBuilder WithProductArea(string productArea)
	{
        _data.ProductArea = productArea;
        return this;
    }

	/// <summary>
	/// Replaces any event set earlier, including one produced by the numbered overload.
	/// </summary>
	public DataLayerBuilder WithEvent(string eventtrack)
	{
		_data.Event = eventtrack;
		return this;
	}

	/// <summary>
	/// Steps 1 to 13 map to "event{paso}:{transactionId},event{paso+13}"; for example paso 3 with
	/// "R42" gives "event3:R42,event16". Any other step yields "", which still overwrites a
	/// previously set event.
	/// </summary>
	public DataLayerBuilder WithEvent(int paso, string transactionId)
	{
		string resultado = paso switch
		{
			1 => "event1:" + transactionId + ",event14",
			2 => "event2:" + transactionId + ",event15",
			3 => "event3:" + transactionId + ",event16",
			4 => "event4:" + transactionId + ",event17",
			5 => "event5:" + transactionId + ",event18",
			6 => "event6:" + transactionId + ",event19",
			7 => "event7:" + transactionId + ",event20",
			8 => "event8:" + transactionId + ",event21",
			9 => "event9:" + transactionId + ",event22",
			10 => "event10:" + transactionId + ",event23",
			11 => "event11:" + transactionId + ",event24",
            12 => "event12:" + transactionId + ",event25",
			13 => "event13:" + transactionId + ",event26",
			_ => "",
        };

		return WithEvent(resultado);
	}

	public DataLayerBuilder WithEventCategory(string category)
	{
        _data.EventCategory = category;
        return this;
    }

	public DataLayerBuilder WithEventAction(string action)
	{
        _data.EventAction = action;
        return this;
    }

	public DataLayerBuilder WithEventDetail(string eventDetail)
	{
        _data.EventDetail= eventDetail;
        return this;
    }

	public DataLayerBuilder WithEventLabel(string eventLabel)
	{
        _data.EventLabel = eventLabel;
        return this;
    }

	public DataLayerBuilder WithEventValue(string eventValue)
	{
        _data.EventValue = eventValue;
        return this;
    }

	public DataLayerBuilder WithLinkName(string linkName)
	{
        _data.LinkName = linkName;
        return this;
    }

	/// <summary>
	/// Stored in PreviousPage and emitted by Build only through AddIfNotEmpty.
	/// </summary>
	public DataLayerBuilder WithPreviousPage(string pageName)
    {
        _data.PreviousPage = pageName;
        return this;
    }
}
