/*
 * Declares an empty public class whose parameterless constructor stores nothing.
 */
namespace Com.Eltevan.Xamarin
{
     public class ApiClient
    {
        public ApiClient()
        {
          
        }
	}
     
}
