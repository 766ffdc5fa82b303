/*
 * Sends analytics events to Adobe Analytics through an injected service and manages the Adobe
 * visitor id, all gated by a three-state consent flag. TrackAction and TrackState turn a
 * data-layer dictionary into an EnvioEventoAdobeRequest. They use the last non-empty page name
 * they sent as the referrer, which is kept in a private State. GetIdVisitanteAdobe fetches the
 * visitor id once, persists it to a local file and later reads it back. AsociarNiciToIdInvitado
 * needs VisitanteAdobe to be loaded first; it copies the id into Preferences, where the tracking
 * methods read it, and sends a NICI association whenever the NICI differs from the last one
 * recorded.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Adobe;
using TorteZa.Core.Services; 
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.Jaltatix;
using Microsoft.Maui.Storage;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Clase que gestiona la comunicación con Adobe Analytics
    /// </summary>
    public class AdobeAnalyticsManager : IAdobeAnalyticsManager
    {
        /// <summary>
        /// Holds the page name of the last tracked event, so the next request can send it as
        /// Referrer; it starts as an empty string.
        /// </summary>
        private State _currentState;

        /// <summary>
        /// Filled only by GetIdVisitanteAdobe and null until then; AsociarNiciToIdInvitado reads
        /// its IdVisitante and BlobMetadata.
        /// </summary>
        private VisitanteAdobe VisitanteAdobe { get; set; }

        /// <summary>
        /// Consent flag read by both tracking methods: only true lets events through, while false
        /// and null (no answer yet) both suppress sending.
        /// </summary>
        public bool? PrivacyStatus { get; set; }

        public AdobeAnalyticsManager()
        {
            _currentState = new State();
        }

        /// <summary>
        /// Maps the argument one-to-one onto PrivacyStatus, keeping null distinct from false.
        /// </summary>
        public void SetPrivacyStatus(bool? accepted)
        {
            if (accepted.HasValue)
            {
                if (accepted.Value)
                {                    
                    PrivacyStatus = true;
                }
                else
                {
                    PrivacyStatus = false;
                }
            }
            else
            {
                PrivacyStatus = null;
            }
        }

        /// <summary>
        /// Sends an event only when consent is explicitly true. With data, the given keys must all
        /// be present or the indexer throws, but the event, which the data layer leaves out when it
        /// has none; without data, a default data layer is sent as a page
        /// view.
        /// </summary>
        public void TrackAction(string action, Dictionary<string, string>? data)
        {
            // With PrivacyStatus null or false the method returns without resolving any service or
            // touching the referrer state.
            if (PrivacyStatus.HasValue)
            {
                if (PrivacyStatus.Value == true)
                {
                    
                    // Services are resolved from the MvvmCross container on every call rather than
                    // held in fields.
                    IAdobeAnalyticsJaltatixService _adobeService = Mvx.IoCProvider.Resolve<IAdobeAnalyticsJaltatixService>();
                    INotificationDeviceInfoService deviceInfo = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
                    var deviceId = deviceInfo.GetDeviceId();
                    deviceId = deviceId.Replace("-", "");
                    // A null data argument selects the default branch below, which sends a page
                    // view built by DataLayerBuilder.BuildDefault.
                    if (data != null)
                    {
                        // PageUrl and PageName both come from the page-name key. Both visitor id
                        // fields read the same preference, which is empty until
                        // AsociarNiciToIdInvitado stores an id. Only the action "downClickElement"
                        // gives CLICK_BOTON; any other action, e.g. "tapMenu", gives VIEW_PAGINA.
                        EnvioEventoAdobeRequest request = new EnvioEventoAdobeRequest
                        {
                            PageUrl = data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGENAME],
                            Referrer = _currentState.PreviousPageName,
                            Channel = data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGEDIGITALCHANNEL],
                            Events = data.GetValueOrDefault(AdobeAnalyticsService.Constants.Datalayer.KEY_EVENT),
                            PageName = data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGENAME],
                            PageType = data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGECONTENTTYPE],
                            VisitorId = Preferences.Get(AdobeAnalyticsService.Constants.Datalayer.ID_VISITANTE_KEY, ""),
                            DatosEvento = data,
                            LinkType = action == "downClickElement" ? LinkType.CLICK_BOTON : LinkType.VIEW_PAGINA,
                            MarketingCloudVisitorId = Preferences.Get(AdobeAnalyticsService.Constants.Datalayer.ID_VISITANTE_KEY, "")
                        };

                        // An exception thrown by the send call stops here and does not reach the
                        // caller, so the referrer update below still runs.
                        try
                        {
                            _adobeService.EnvioEventoAdobe (request);                            
                        }
                        catch (Exception ex)
                        {
                        } 
                        
                        // An empty page name keeps the previous referrer; e.g. after "home" then
                        // an event with "", the next event still sends "home" as Referrer.
                        if (!string.IsNullOrEmpty(data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGENAME]))
                        {
                            _currentState.PreviousPageName = data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGENAME];
                        }
                    }
                    else
                    { 
                        // The default data layer has to supply the channel, page-name and
                        // content-type keys, because the indexers below throw on a missing key.
                        var datosDefecto= new DataLayerBuilder().BuildDefault();
                        // This request sets no PageUrl, and this branch never updates the previous
                        // page name, so a default page view does not change the next Referrer.
                        EnvioEventoAdobeRequest request = new EnvioEventoAdobeRequest
                        {                            
                            Referrer = _currentState.PreviousPageName,
                            Channel = datosDefecto[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGEDIGITALCHANNEL],
                            Events = datosDefecto.GetValueOrDefault(AdobeAnalyticsService.Constants.Datalayer.KEY_EVENT),
                            PageName = datosDefecto[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGENAME],
                            PageType = datosDefecto[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGECONTENTTYPE],
                            VisitorId = Preferences.Get(AdobeAnalyticsService.Constants.Datalayer.ID_VISITANTE_KEY, ""),
                            DatosEvento = datosDefecto,
                            LinkType = LinkType.VIEW_PAGINA,
                            MarketingCloudVisitorId = Preferences.Get(AdobeAnalyticsService.Constants.Datalayer.ID_VISITANTE_KEY, "")
                        };

                        try
                        {
                            _adobeService.EnvioEventoAdobe(request);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }
         
        /// <summary>
        /// Works like TrackAction with data, except that LinkType is always NONE. The data
        /// dictionary must be non-null and contain the channel, page-name and content-type keys,
        /// while the event key may be absent. The page name sent here becomes the next Referrer.
        /// </summary>
        public void TrackState(string state, Dictionary<string, string> data)
        {
            if (PrivacyStatus.HasValue)
            {
                if (PrivacyStatus.Value == true)
                {                    
                    IAdobeAnalyticsJaltatixService _adobeService = Mvx.IoCProvider.Resolve<IAdobeAnalyticsJaltatixService>();                   
                    INotificationDeviceInfoService deviceInfo = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
                    var deviceId = deviceInfo.GetDeviceId();
                    deviceId= deviceId.Replace("-", "");                    
                    EnvioEventoAdobeRequest request = new EnvioEventoAdobeRequest
                    {                       
                        Referrer = _currentState.PreviousPageName,
                        Channel = data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGEDIGITALCHANNEL],
                        Events = data.GetValueOrDefault(AdobeAnalyticsService.Constants.Datalayer.KEY_EVENT),
                        PageName = data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGENAME],
                        PageType = data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGECONTENTTYPE],
                        VisitorId = Preferences.Get(AdobeAnalyticsService.Constants.Datalayer.ID_VISITANTE_KEY, ""),
                        DatosEvento = data,                        
                        LinkType = LinkType.NONE,
                        MarketingCloudVisitorId = Preferences.Get(AdobeAnalyticsService.Constants.Datalayer.ID_VISITANTE_KEY, "")
                    };

                    try
                    {
                        _adobeService.EnvioEventoAdobe(request);
                    }
                    catch (Exception ex)
                    {
                    } 

                    if (!string.IsNullOrEmpty(data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGENAME]))
                    {
                        _currentState.PreviousPageName = data[AdobeAnalyticsService.Constants.Datalayer.KEY_PAGENAME];
                    }
                }
            } 
        }

        /// <summary>
        /// On the first run the visitor id comes from the service through the cache service's
        /// no-cache call and is written to id_visitante_asociado.txt. Once that file exists, the
        /// service is not called again and the stored response is read back. Any exception ends the
        /// method without changing VisitanteAdobe.
        /// </summary>
        public async Task GetIdVisitanteAdobe()
        {
            try
            {
                IAdobeAnalyticsJaltatixService _adobeService = Mvx.IoCProvider.Resolve<IAdobeAnalyticsJaltatixService>();
                ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
               
                var _fileService = Mvx.IoCProvider.Resolve<IFileService>();
                GetIdVisitanteAdobeResponse idVisitanteResponse = null;
                if (!_fileService.Exists("id_visitante_asociado.txt"))
                {
                    idVisitanteResponse = await _cacheService.GetDataNoCacheJaltatix(() => _adobeService.GetIdVisitanteAdobe());
                    _fileService.WriteTextFile("id_visitante_asociado.txt", idVisitanteResponse);
                }
                else
                {
                    idVisitanteResponse = _fileService.ReadTextFile<GetIdVisitanteAdobeResponse>("id_visitante_asociado.txt");
                }

                VisitanteAdobe = new VisitanteAdobe
                {
                    BlobMetadata = idVisitanteResponse?.BlobMetadata,
                    IdVisitante = idVisitanteResponse?.IdVisitante,
                    TimeToExpireInSeconds = idVisitanteResponse.TimeToExpireInSeconds
                    
                };
            }
            catch (Exception ex)
            {
            } 
        }

        /// <summary>
        /// The exception handler covers every step, including the case where VisitanteAdobe was
        /// never loaded. A failed association skips the Preferences update at the end, so the next
        /// call tries again.
        /// </summary>
        public async Task AsociarNiciToIdInvitado()
        {
            try
            {
                IAdobeAnalyticsJaltatixService _adobeService = Mvx.IoCProvider.Resolve<IAdobeAnalyticsJaltatixService>();
                ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                var _fileService = Mvx.IoCProvider.Resolve<IFileService>();
                // Last visitor id saved to Preferences; it is empty on first run and is also read
                // by both tracking methods.
                var idVisitanteMgtp = Preferences.Get(AdobeAnalyticsService.Constants.Datalayer.ID_VISITANTE_KEY, "");

                // Last NICI sent for association, 0 when none has been stored yet.
                int _ultimoNiciAsociado = Preferences.Get(AdobeAnalyticsService.Constants.Datalayer.NICI_ASOCIADO_KEY, 0);

                // On a mismatch, for instance the empty preference on first run, the visitor data
                // is reloaded and its id is persisted to the preference.
                if (VisitanteAdobe.IdVisitante != idVisitanteMgtp) {
                    await GetIdVisitanteAdobe();
                    Preferences.Set(AdobeAnalyticsService.Constants.Datalayer.ID_VISITANTE_KEY, VisitanteAdobe.IdVisitante);
                }

                // Example: with a stored 0 and a user NICI of 12345 the association is sent and
                // 12345 is saved, so later calls for the same user skip it until the NICI changes.
                if (App.Usuario.NICI != _ultimoNiciAsociado)
                {
                    AsociarNiciToIdVisitanteAdobeRequest request = new AsociarNiciToIdVisitanteAdobeRequest
                    {
                        BlobMetadata = VisitanteAdobe.BlobMetadata,
                        IdVisitante = VisitanteAdobe.IdVisitante
                    };

                    await _cacheService.GetDataNoCacheJaltatix(() => _adobeService.AsociarNiciToIdInvitado(request));

                    // Reached only after the association call completes without throwing.
                    Preferences.Set(AdobeAnalyticsService.Constants.Datalayer.NICI_ASOCIADO_KEY, App.Usuario.NICI);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Per-instance tracking memory; its only member is the previous page name.
        /// </summary>
        private class State
        {
            public string PreviousPageName { get; set; } = string.Empty;
        }
    }

    /// <summary>
    /// Visitor data copied from the service or file response: id, blob metadata and expiry in
    /// seconds.
    /// </summary>
    internal class VisitanteAdobe
    {
        public string IdVisitante { get; set; }
        public string BlobMetadata { get; set; }

        public int TimeToExpireInSeconds { get; set; }
    }
}
