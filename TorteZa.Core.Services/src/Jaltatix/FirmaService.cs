/*
 * Runs a two-step signature flow against a remote signing page that answers in JSON. IniciarFirma
 * fetches the page's fields, checks them against jsonSchema, and copies out the hidden fields
 * (ReturnUrl, Data, __RequestVerificationToken) plus whether a signing key or SMS code is asked
 * for. The caller sends these back, with UrlFirma filled in, to EjecutarFirma, which posts them
 * with the chosen button and keys and reads the firma token, redirect URL and operation id from
 * the reply. Both go through MakeRequest and the ExtractValue/ExistsId lookups, and both turn any
 * exception into ErrorCode "-1" carrying the exception message.
 */
using HtmlAgilityPack;
using TorteZa.Core.Models.Jaltatix;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Text;
using System.Web;

namespace TorteZa.Core.Services.Jaltatix
{
  public partial class FirmaService : IFirmaService
  {
    public async Task<FirmaIniciarResponse> IniciarFirma(FirmaIniciarRequest request, string tokenIdentidad)
    {
       return await IniciarFirmaJson(request, tokenIdentidad); 
    }
    /// <summary>
    /// Written with single quotes, which Json.NET accepts. It only types the listed keys: none is
    /// required and extra keys are allowed, so a reply without firmaToken or hiddenFields still
    /// passes. The field definition spells Id and Value with capitals, while the lookups below
    /// filter on lowercase id and value, so those property checks apply only to keys spelled
    /// exactly that way.
    /// </summary>
    static string jsonSchema = @"
{
	'title': 'JSON schema for GET-POST /firma/authorize',
	'$schema': 'Schema Identidad Cajetín',

	'type': 'object',

	'properties': {
		'errorCode': {
			'type': ['string', 'null']
		},
		'errorText': {
			'type': ['string', 'null']
		},
		'errorText2': {
			'type': ['string', 'null']
		},
		'redirectUrl': {
			'type': ['string', 'null']
		},
		'firmaToken': {
			'type': ['string', 'null']
		},
        'hiddenFields': {
          	'type': 'array',
            'items': { '$ref': '#/definitions/field' }
        },
        'userFields': {
          	'type': 'array',
            'items': { '$ref': '#/definitions/field' }
        },
        'actionFields': {
          	'type': 'array',
            'items': { '$ref': '#/definitions/field' }
        }
	},
      
    'definitions': {
    	'field': {
      		'type': 'object',
      		'properties': {
        		'Id': {
          			'type': 'string'
        		},
        		'Value': {
          			'type': 'string'
        		},
        		'TypeId': {
          			'type': 'integer'
                },
        		'Type': {
          			'type': ['string', 'null']
                },
        		'Label': {
          			'type': ['string', 'null']
                },
        		'ValidValues': {
          			'type': ['array', 'null'],
                    'items': { 'type': 'string'}
                }
      		}
        }
    }
}
";
    /// <summary>
    /// UrlFirma must already carry a query string, because the JSON flag is appended with '&amp;'.
    /// The GET follows redirects through MakeRequest, and the status code is not checked, so
    /// whatever body arrives is parsed. Network errors, JSON that is not an object, and a failed
    /// schema check all end in the catch with ErrorCode "-1". InputsFirma.UrlFirma is left unset in
    /// the result.
    /// </summary>
    private async Task<FirmaIniciarResponse> IniciarFirmaJson(FirmaIniciarRequest request, string tokenIdentidad)
    {
      var client = HttpClientHelper.GetIdentityHttpClient();
      try
      {
        var pedirFirmaUrlJson = request.UrlFirma + "&jsonResponse=true";
        var reqMessage = new HttpRequestMessage(HttpMethod.Get, pedirFirmaUrlJson);
        HttpResponseMessage response = await MakeRequest(client, reqMessage, tokenIdentidad);
        string respString = await response.Content.ReadAsStringAsync();
        bool requiereClaveFirma = false;
        bool requiereClaveSms = false;
        string returnUrl = "";
        string inputData = "";
        string requestVerificationToken = "";
        string errorText = "";
        string errorCode = "";
        var schemaFirma = JSchema.Parse(FirmaService.jsonSchema);
        JObject jsonRespuesta = JObject.Parse(respString);
        if (!jsonRespuesta.IsValid(schemaFirma, out IList<ValidationError> messages))
        {
          throw new ArgumentException("Recibido json incorrecto");
        }
        returnUrl = ExtractValue(jsonRespuesta, "hiddenFields", "ReturnUrl");
        // Field values arrive HTML-encoded; "&amp;" must be decoded before ReturnUrl is posted
        // back, otherwise its query string is sent still encoded.
        returnUrl = (returnUrl != null ? returnUrl.Replace("&amp;", "&") : "");
        inputData = ExtractValue(jsonRespuesta, "hiddenFields", "Data");
        // &#x2B; is the hexadecimal HTML character reference for '+', restored here before Data is
        // posted back.
        inputData = (inputData != null ? inputData.Replace("&#x2B;", "+") : "");
        requestVerificationToken = ExtractValue(jsonRespuesta, "hiddenFields", "__RequestVerificationToken");
        // An empty arrayName makes ExtractValue read a top-level property; both values are null
        // when the reply has no such key.
        errorText = ExtractValue(jsonRespuesta, "", "errorText");
        errorCode = ExtractValue(jsonRespuesta, "", "errorCode");
        // A PIN2 entry in userFields means a signing key is required; a OneTimePassword entry
        // means an SMS code is required.
        requiereClaveFirma = ExistsId(jsonRespuesta, "userFields", "PIN2");
        requiereClaveSms = ExistsId(jsonRespuesta, "userFields", "OneTimePassword");

        return new FirmaIniciarResponse
        {
          RequiereClaveFirma = requiereClaveFirma,
          RequiereClaveSms = requiereClaveSms,
          ErrorCode = errorCode,
          ErrorText = errorText,
          InputsFirma = new InputsFirma
          {
            InputData = inputData,
            InputRequestVerificationToken = requestVerificationToken,
            InputReturnUrl = returnUrl
          }
        };
      }
      catch (Exception e)
      {
        return new FirmaIniciarResponse
        {
          ErrorCode = "-1",
          ErrorText = e.Message,
        };
      }
    }
    public async Task<FirmaEjecutarResponse> EjecutarFirma(FirmaEjecutarRequest request, string tokenIdentidad)
    {
       return await EjecutarFirmaJson(request, tokenIdentidad);
    }

    /// <summary>
    /// request.InputsFirma holds what IniciarFirma returned plus the UrlFirma the caller fills in.
    /// Redirects are not followed here, so the direct reply is parsed even when it is a 3xx.
    /// </summary>
    private async Task<FirmaEjecutarResponse> EjecutarFirmaJson(FirmaEjecutarRequest request, string tokenIdentidad)
    {
      var client = HttpClientHelper.GetIdentityHttpClient();
      try
      {
        // 'Json' is appended as plain text, e.g. '.../Confirmar' becomes '.../ConfirmarJson'.
        var redirectAfterSignUrl = request.InputsFirma.UrlFirma + "Json";
        List<KeyValuePair<string, string>> postParameters = new List<KeyValuePair<string, string>>
        {
          new KeyValuePair<string, string>("Button", GetDescription<AccionFirma>(request.Accion))
        };
        // Keys are added only when given, matching the RequiereClaveFirma and RequiereClaveSms
        // flags from IniciarFirma.
        if (!string.IsNullOrEmpty(request.ClaveFirma))
        {
          postParameters.Add(new KeyValuePair<string, string>("PIN2", request.ClaveFirma));
        }
        if (!string.IsNullOrEmpty(request.ClaveSms))
        {
          postParameters.Add(new KeyValuePair<string, string>("OneTimePassword", request.ClaveSms));
        }
        postParameters.Add(new KeyValuePair<string, string>("ReturnUrl", request.InputsFirma.InputReturnUrl));
        postParameters.Add(new KeyValuePair<string, string>("Data", request.InputsFirma.InputData));
        postParameters.Add(new KeyValuePair<string, string>("__RequestVerificationToken", request.InputsFirma.InputRequestVerificationToken));

        // The parameters go out as one flat JSON object, e.g.
        // {"Button":"...","PIN2":"1234","ReturnUrl":...}, not as form fields; null hidden values
        // serialize as JSON null.
        var postContent = new StringContent(FirmaService.SerializeJson(postParameters), Encoding.UTF8, "application/json");

        var reqMessage = new HttpRequestMessage(HttpMethod.Post, redirectAfterSignUrl);
        reqMessage.Content = postContent;

        var operacionId = "";
        var errorCode = "";
        var errorText = "";
        bool segundoFactor = false;
        HttpResponseMessage response = await MakeRequest(client, reqMessage, tokenIdentidad, false);
        var respString = await response.Content.ReadAsStringAsync();
        FirmaIniciarResponse inputsFirma = null;
        var schemaFirma2 = JSchema.Parse(FirmaService.jsonSchema);
        JObject jsonRespuesta2 = JObject.Parse(respString);
        if (!jsonRespuesta2.IsValid(schemaFirma2))
        {
          throw new ArgumentException("Recibido json incorrecto");
        }
        var redirectAfterSignUrl2 = ExtractValue(jsonRespuesta2, null, "redirectUrl");
        if (!string.IsNullOrEmpty(redirectAfterSignUrl2))
        {
          try
          {
            // For "...operationId=42&token=abc" this takes "token=abc", then "abc"; with operationId
            // last it takes "42". The next line overwrites it.
            operacionId = redirectAfterSignUrl2.Split(new string[] { "operationId=" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('&').Last().Split(new string[] { "token=" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
            // For 'p?operationId=42&x=1' the split yields 'p?' and '42&x=1', and the first '&'
            // part gives '42'. Without 'operationId=', index [1] throws and the inner catch leaves
            // operacionId empty.
            operacionId = redirectAfterSignUrl2.Split(new string[] { "operationId=" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('&')[0];
          }
          catch (Exception e)
          {
            
          }
        }
        string firmaToken = ExtractValue(jsonRespuesta2, null, "firmaToken");
        // When present, an OperationId hidden field takes precedence over the id parsed from
        // redirectUrl in the result.
        string operationId = ExtractValue(jsonRespuesta2, "hiddenFields", "OperationId");
        if (!string.IsNullOrWhiteSpace(redirectAfterSignUrl2))
        {
          // new Uri needs an absolute URL; a relative redirectUrl throws here, and the outer catch
          // returns ErrorCode "-1".
          var uri =  new Uri(redirectAfterSignUrl2);
          // A missing segundoFactor gives null, bool.TryParse(null) fails, and segundoFactor stays
          // false; 'True' and 'true' both parse.
          bool.TryParse(HttpUtility.ParseQueryString(uri.Query).Get("segundoFactor")?.ToLower(), out segundoFactor);
        }
        // With no firma token, the fresh hidden fields and key requirements are returned in
        // FirmaIniciarResponse so the caller can post again. UrlFirma is copied from the request
        // because the reply does not carry it.
        if (string.IsNullOrEmpty(firmaToken))
        {
          errorText = ExtractValue(jsonRespuesta2, null, "errorText");
          errorCode = ExtractValue(jsonRespuesta2, null, "errorCode");
          var returnUrl2 = ExtractValue(jsonRespuesta2, "hiddenFields", "ReturnUrl");
          returnUrl2 = (returnUrl2 != null ? returnUrl2.Replace("&amp;", "&") : "");
          var inputData2 = ExtractValue(jsonRespuesta2, "hiddenFields", "Data");
          inputData2 = (inputData2 != null ? inputData2.Replace("&#x2B;", "+") : "");
          var requestVerificationToken2 = ExtractValue(jsonRespuesta2, "hiddenFields", "__RequestVerificationToken");
          bool requiereClaveFirma = ExistsId(jsonRespuesta2, "userFields", "PIN2");
          bool requiereClaveSms = ExistsId(jsonRespuesta2, "userFields", "OneTimePassword");
          inputsFirma = new FirmaIniciarResponse
          {
            RequiereClaveFirma = requiereClaveFirma,
            RequiereClaveSms = requiereClaveSms,
            InputsFirma = new InputsFirma
            {
              InputData = inputData2,
              InputRequestVerificationToken = requestVerificationToken2,
              InputReturnUrl = returnUrl2,
              UrlFirma = request.InputsFirma.UrlFirma
            }
          };
        }

        // FirmaIniciarResponse stays null, and ErrorText and ErrorCode stay empty, whenever a
        // firma token came back.
        return new FirmaEjecutarResponse
        {
          RedirectUrl = redirectAfterSignUrl2,
          FirmaToken = firmaToken,
          OperacionId = (!string.IsNullOrEmpty(operationId) ? operationId : operacionId),
          ErrorText = errorText,
          ErrorCode = errorCode,
          SegundoFactor = segundoFactor,
          FirmaIniciarResponse = inputsFirma
        };
      }catch(Exception e)
      {
        return new FirmaEjecutarResponse
        {
          ErrorCode = "-1",
          ErrorText = e.Message,
        };
      }
  }
    /// <summary>
    /// Follows 3xx responses by recursion with GET and no depth limit; a redirect loop never ends.
    /// Headers are set again on each new request, the bearer only while the host stays the same.
    /// </summary>
    private async Task<HttpResponseMessage> MakeRequest(HttpClient client, HttpRequestMessage reqMessage, string tokenIdentidad, bool doRedirects = true)
    {
      // Headers belong to this message, so each redirect hop's new message gets them again; a null
      // token clears the Authorization header.
      reqMessage.Headers.TryAddWithoutValidation("Connection", "keep-alive");
      reqMessage.Headers.TryAddWithoutValidation("User-Agent", "Mozilla/5.0 (Windows NT 6.2; WOW64; rv:19.0) Gecko/20100101 Firefox/19.0");
      reqMessage.Headers.Authorization = tokenIdentidad != null ? new AuthenticationHeaderValue("Bearer", tokenIdentidad) : null;

      var response = await client.SendAsync(reqMessage);

      var statusCode = (int)response.StatusCode;

      if (statusCode >= 300 && statusCode <= 399 && doRedirects)
      {
        Uri redirectUri = response.Headers.Location;
        if (!redirectUri.IsAbsoluteUri)
        {
          // A relative Location is joined to the scheme, host and port of the current request, so
          // '/next' after a request to host h on port 8443 becomes h:8443/next with the same
          // scheme.
          redirectUri = new Uri(reqMessage.RequestUri.GetLeftPart(UriPartial.Authority) + redirectUri);
        }
        Console.WriteLine();
        // GetLeftPart(UriPartial.Path) drops the query string, so query parameters of the redirect
        // are not written to the console.
        Console.WriteLine(string.Format("Redirecting to {0}", redirectUri.GetLeftPart(UriPartial.Path)));
        Console.WriteLine();
        HttpRequestMessage nextReqMessage = new HttpRequestMessage(HttpMethod.Get, redirectUri);
        // Once a hop leaves the original host the token becomes null, and it stays null for every
        // later hop, even one that comes back to that host.
        return await MakeRequest(client, nextReqMessage, redirectUri.Host == reqMessage.RequestUri.Host ? tokenIdentidad : null);
      }

      return response;
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException on a repeated key, so each parameter name may appear
    /// only once; EjecutarFirmaJson adds each name once.
    /// </summary>
    private static string SerializeJson(List<KeyValuePair<string, string>> keyValuePairs)
    {
      var jsonObj = new Dictionary<string, string>();
      foreach (var keyValuePair in keyValuePairs)
      {
        jsonObj.Add(keyValuePair.Key, keyValuePair.Value);
      }
      return JsonConvert.SerializeObject(jsonObj);
    }

    /// <summary>
    /// With no arrayName it checks for a top-level property; otherwise a JSONPath filter looks for
    /// an element whose lowercase id equals the given id. SelectToken throws when more than one
    /// element matches, and the callers' catch turns that into ErrorCode "-1".
    /// </summary>
    private static bool ExistsId(JObject jObject, string arrayName, string id)
    {
      if (string.IsNullOrEmpty(arrayName))
      {
        if (jObject.GetValue(id) != null)
        {
          return true; ;
        }
      }
      else if ((jObject.SelectToken($"$.{arrayName}[?(@.id == '{id}')]") != null))
      {
        return true;
      }
      return false;
    }
    
    /// <summary>
    /// Uses the same lookup as ExistsId, then reads the element's value property as a string. It
    /// returns null when the key, the element or its value is missing, or when the JSON value is
    /// null.
    /// </summary>
    private static string ExtractValue(JObject jObject, string arrayName, string id)
    {
      if (string.IsNullOrEmpty(arrayName))
      {
        var tokenEncontrado = jObject.GetValue(id);
        if (tokenEncontrado != null)
        {
          return tokenEncontrado.Value<string>();
        }
      }
      else
      {
        var jtokenEncontrado = jObject.SelectToken($"$.{arrayName}[?(@.id == '{id}')]");
        if (jtokenEncontrado != null)
        {
          JToken jTokenValue = jtokenEncontrado.SelectToken("value");
          if (jTokenValue != null)
          {
            return (string)jTokenValue;
          }
        }
      }
      return null;
    }
    /// <summary>
    /// Looks up an element by id first, then falls back to the first input directly under a form
    /// whose name attribute matches; SelectNodes returns null when nothing matches. It returns ""
    /// for a matching element with no value attribute and null when no element matches, so callers
    /// can tell an empty field from a missing one.
    /// </summary>
    private static string ExtractValue(HtmlDocument htmlDom, string theId)
    {
      //Get <input type=hidden> input we need to copy-paste.
      HtmlNode htmlNode = htmlDom.GetElementbyId(theId);
      if (htmlNode == null)
      {
        var htmlInputs = htmlDom.DocumentNode.SelectNodes("//form/input");
        if (htmlInputs != null)
        {
          htmlNode = htmlInputs.Where(input => input.Attributes["name"] != null && theId.Equals(input.Attributes["name"].Value)).FirstOrDefault();
        }
      }

      //Are there any hidden field?
      if (htmlNode != null)
      {
        HtmlAttribute theValue = htmlNode.Attributes["value"];
        if (theValue != null)
        {
          return theValue.Value;
        }
        return "";
      }
      return null;
    }

    /// <summary>
    /// Returns the element's InnerText, or null when no element has that id; unlike ExtractValue,
    /// there is no name fallback.
    /// </summary>
    private static string ExtractInnerText(HtmlDocument htmlDom, string theId)
    {
      HtmlNode htmlNode = htmlDom.GetElementbyId(theId);
      if (htmlNode != null)
      {
        return htmlNode.InnerText;
      }
      return null;
    }

    /// <summary>
    /// Uses the same id-then-name lookup as the HTML ExtractValue and reports only whether a match
    /// exists.
    /// </summary>
    private static bool ExistsField(HtmlDocument htmlDom, string theId)
    {
      //Get <input type=hidden> input we need to copy-paste.
      HtmlNode htmlNode = htmlDom.GetElementbyId(theId);
      if (htmlNode == null)
      {
        var htmlInputs = htmlDom.DocumentNode.SelectNodes("//form/input");
        if (htmlInputs != null)
        {
          htmlNode = htmlInputs.Where(input => input.Attributes["name"] != null && theId.Equals(input.Attributes["name"].Value)).FirstOrDefault();
        }
      }
      return htmlNode != null;
    }
  }
}
