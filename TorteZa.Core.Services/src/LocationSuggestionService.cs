/*
 * Looks up places through the Bing Maps Locations REST API. It searches either by free text or by
 * a coordinate point, and turns each returned resource into a LocationSearchResult. Two public
 * paths end in Query, which keeps every resource. Two "National" paths fix the culture to "es-Es"
 * and end in QueryNational, which keeps only resources whose country is "España". Both query
 * methods return an empty list for an empty body and null on any exception.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using System.Globalization;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Single place result: name, locality, country and coordinates taken from one Bing resource.
    /// </summary>
    public class LocationSearchResult
    {
        public string Descripcion { get; set; }
        public string Region { get; set; }
        public string Pais { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class LocationSuggestionService : ILocationSuggestionService
    {
        /// <summary>
        /// Sent as the key parameter in every request URL built below.
        /// </summary>
        readonly string BingKey = "YOUR_BING_MAPS_KEY";

        public Task<List<LocationSearchResult>> SearchAddress(string searchtext)
        {
            // CultureInfo.ToString yields the culture name, so results follow the device's current
            // culture.
            var culture = CultureInfo.CurrentCulture;
            // Null text becomes an empty query. Escaping keeps characters such as spaces or '&'
            // from breaking the URL.
            var input = Uri.EscapeDataString(searchtext ?? string.Empty);
            var uri = string.Format("https://dev.virtualearth.net/REST/v1/Locations?query={0}&key={1}&culture={2}", input, BingKey, culture);

            return Query(uri);
        }

        public Task<List<LocationSearchResult>> SearchAddress(MapaPosicion posicion)
        {
            //https://docs.microsoft.com/en-us/bingmaps/rest-services/locations/find-a-location-by-point
            var nfi = new NumberFormatInfo { NumberDecimalSeparator = "." };
            // A fixed '.' decimal separator keeps the two numbers apart from the comma between
            // them in any culture: 40.4168 and -3.7038 give "40.4168,-3.7038".
            var point = string.Format("{0},{1}", posicion.Latitud.ToString(nfi), posicion.Longitud.ToString(nfi));
            // Point lookup restricted to Address entities; this variant sends no culture
            // parameter.
            var uri = string.Format("https://dev.virtualearth.net/REST/v1/Locations/{0}?includeEntityTypes=Address&key={1}", point, BingKey);

            return Query(uri);
        }

        public Task<List<LocationSearchResult>> SearchAddressNational(string searchtext)
        {
            var input = Uri.EscapeDataString(searchtext ?? string.Empty);
            // The culture is fixed rather than taken from the device, and QueryNational then
            // matches the Spanish country name.
            var uri = string.Format("https://dev.virtualearth.net/REST/v1/Locations?query={0}&key={1}&culture={2}", input, BingKey, "es-Es");

            return QueryNational(uri);
        }

        public Task<List<LocationSearchResult>> SearchAddressNational(MapaPosicion posicion)
        {
            //https://docs.microsoft.com/en-us/bingmaps/rest-services/locations/find-a-location-by-point
            var nfi = new NumberFormatInfo { NumberDecimalSeparator = "." };
            var point = string.Format("{0},{1}", posicion.Latitud.ToString(nfi), posicion.Longitud.ToString(nfi));
            var uri = string.Format("https://dev.virtualearth.net/REST/v1/Locations/{0}?includeEntityTypes=Address&key={1}&culture={2}", point, BingKey, "es-Es");

            // Same point lookup as the non-national overload, but with the fixed culture, and the
            // results go through the Spain filter.
            return QueryNational(uri);
        }

        /// <summary>
        /// Shared parser for the non-filtered searches.
        /// </summary>
        async Task<List<LocationSearchResult>> Query(string getRequest)
        {
            var searchItems = new List<LocationSearchResult>();

            try
            {
                var client = new HttpClient();

                // GetStringAsync throws on a non-success status; the catch below turns that into a
                // null result.
                var response = await client.GetStringAsync(getRequest);

                // An empty body gives an empty list, not null, so callers can tell "no data" from
                // "failed".
                if (string.IsNullOrEmpty(response))
                {
                    return searchItems;
                }

                var json = JObject.Parse(response);

                // Only the first resource set is read. If resourceSets or resources is missing,
                // indexing a null token throws, and the method returns null.
                JToken o = json["resourceSets"][0]["resources"];
                int count = o.Count();

                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        JToken c = o[i];
                        // Bing lists coordinates as [latitude, longitude]. A resource without
                        // address or point throws here, and the whole search then returns null.
                        searchItems.Add(new LocationSearchResult
                        {
                            Descripcion = (string)c["name"],
                            Region = (string)c["address"]["locality"],
                            Pais = (string)c["address"]["countryRegion"],
                            Latitude = (double)c["point"]["coordinates"][0],
                            Longitude = (double)c["point"]["coordinates"][1]
                        });
                    }
                }

                return searchItems;
            }
            catch (Exception e)
            {
                // Any failure, network or parsing, ends as null, and the items gathered so far are
                // dropped.
                return null;
            }
        }

        /// <summary>
        /// Same parsing as Query, but keeps only resources located in Spain.
        /// </summary>
        async Task<List<LocationSearchResult>> QueryNational(string getRequest)
        {
            var searchItems = new List<LocationSearchResult>();

            try
            {
                var client = new HttpClient();

                var response = await client.GetStringAsync(getRequest);

                if (string.IsNullOrEmpty(response))
                {
                    return searchItems;
                }

                var json = JObject.Parse(response);

                JToken o = json["resourceSets"][0]["resources"];
                int count = o.Count();

                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        JToken c = o[i];
                        // An exact, case-sensitive comparison with "España". A resource without
                        // countryRegion throws, so the call returns null.
                        if (c["address"]["countryRegion"].ToString().Equals("España"))
                            searchItems.Add(new LocationSearchResult
                            {
                                Descripcion = (string)c["name"],
                                Region = (string)c["address"]["locality"],
                                Pais = (string)c["address"]["countryRegion"],
                                Latitude = (double)c["point"]["coordinates"][0],
                                Longitude = (double)c["point"]["coordinates"][1]
                            });
                    }
                }

                return searchItems;
            }
            catch (Exception e)
            {
                // Writes the message and stack trace to the debug output before returning null.
                System.Diagnostics.Debug.WriteLine("$$$$$$" + e.Message);
                System.Diagnostics.Debug.WriteLine("$$$$$$" + e.StackTrace);
                return null;
            }
        }
    }
}
