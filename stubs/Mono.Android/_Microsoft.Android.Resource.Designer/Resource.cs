// Stand-in for _Microsoft.Android.Resource.Designer.Resource (the resource designer assembly that an
// Android build generates): the base of each library's Resource class.
namespace _Microsoft.Android.Resource.Designer
{
	public class Resource
	{
	}
}
