/*
 * Converts in-app message models between the native Android binding types and the cross-platform
 * model types. The native-to-cross-platform direction copies fields one at a time. It skips null
 * nested objects and null references, so the target keeps its defaults for them. The reverse
 * direction turns the cross-platform model into text with ToString, parses that as a JSONObject
 * and passes it to the native constructor along with a Context. The action conversion repeats the
 * null-skipping copy used for the action block inside the in-app conversion.
 */
using System;
using Android.Content;
using Com.Eltevan.Android.Commons.Models;
using Com.Eltevan.Android.Inapp.Models;
using Com.Eltevan.Xamarin.Models;
using Org.Json;

namespace Com.Eltevan.Xamarin.Android.Utils
{
    public class InAppUtils
    {
        public InAppUtils()
        {
        }

        /// <summary>
        /// A null source returns a freshly constructed, empty model rather than null, so callers
        /// always get an object back.
        /// </summary>
        public static Com.Eltevan.Xamarin.Models.InApp InApptoInAppAndroid(Com.Eltevan.Android.Inapp.Models.InApp? inApp)
        {
            Com.Eltevan.Xamarin.Models.InApp model = new Com.Eltevan.Xamarin.Models.InApp();
            if (inApp != null)
            {
                model.inAppId = inApp.InAppId;
                
                //Nullable objects
                model.cacheTtl = System.Convert.ToDouble(inApp.CacheTtl);
                model.version = inApp.Version;

                // When the source has no properties, model.properties stays at its default and no
                // nested objects are created.
                if (inApp.Properties != null)
                {
                    model.properties = new Com.Eltevan.Xamarin.Models.InAppProperties();
                    // The action is only allocated when the source has one, and each of its four
                    // fields is copied only if non-null.
                    if (inApp.Properties.Action != null)
                    {
                        model.properties.action = new Com.Eltevan.Xamarin.Models.InAppAction();
                        if (inApp.Properties.Action.App != null)
                        {
                            model.properties.action.app = inApp.Properties.Action.App;
                        }
                        if (inApp.Properties.Action.Url != null)
                        {
                            model.properties.action.url = inApp.Properties.Action.Url;
                        }
                        if (inApp.Properties.Action.Market != null)
                        {
                            model.properties.action.market = inApp.Properties.Action.Market;
                        }
                        if (inApp.Properties.Action.Share != null)
                        {
                            model.properties.action.share = inApp.Properties.Action.Share;
                        }
                    }
                    if (inApp.Properties.ContentUrl != null)
                    {
                        model.properties.contentUrl = inApp.Properties.ContentUrl;
                    }
                    // These counters and flags are copied without null checks, unlike the
                    // reference fields above.
                    model.properties.numberOfClicks = inApp.Properties.NumberOfClicks;
                    model.properties.numberOfShows = inApp.Properties.NumberOfShows;
                    model.properties.dismissForever = inApp.Properties.DismissForever;
                    model.properties.showTime = inApp.Properties.ShowTime;
                }
                if (inApp.CustomData != null)
                {
                    model.customData = inApp.CustomData;
                }
            }            
            return model;
        }

        public static Com.Eltevan.Android.Inapp.Models.InApp InAppAndroidtoInApp(Context context, Com.Eltevan.Xamarin.Models.InApp inApp)
        {
            // ToString must yield text that JSONObject can parse, otherwise the constructor throws
            // a JSONException; inApp itself must not be null.
            JSONObject jsonObject = new JSONObject(inApp.ToString());
            return new Com.Eltevan.Android.Inapp.Models.InApp(context, jsonObject);
        }

        /// <summary>
        /// Same field-by-field copy as the action block in InApptoInAppAndroid, and it returns an
        /// empty action for a null input.
        /// </summary>
        public static Com.Eltevan.Xamarin.Models.InAppAction InAppActiontoXamarinAction(Com.Eltevan.Android.Inapp.Models.InAppAction? action)
        {
            Com.Eltevan.Xamarin.Models.InAppAction model = new Com.Eltevan.Xamarin.Models.InAppAction();
            if (action != null)
            {
                if (action.App != null)
                {
                    model.app = action.App;
                }
                if (action.Url != null)
                {
                    model.url = action.Url;
                }
                if (action.Market != null)
                {
                    model.market = action.Market;
                }
                if (action.Share != null)
                {
                    model.share = action.Share;
                }
            }
            return model;
        }
    }
}
