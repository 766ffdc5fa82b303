/*
 * Layout choice for IConfiguration, where BasicNative is 0 and therefore the default.
 */
namespace Com.Eltevan.Xamarin.Models
{
    public enum Layoutbasic
    {
        BasicNative,
        Custom
    }
}
