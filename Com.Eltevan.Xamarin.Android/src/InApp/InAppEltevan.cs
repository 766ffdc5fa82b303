namespace Com.Eltevan.Xamarin.Android.InApp
{
    /// <summary>
    /// Android entry point of the in-app bridge, beside Eltevan (push) and EltevanCustomer. It holds
    /// only what its callers use so far: creating it.
    /// </summary>
    public class InAppEltevan
    {
        public InAppEltevan() { }
    }
}
