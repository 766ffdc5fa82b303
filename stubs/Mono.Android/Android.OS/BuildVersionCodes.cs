// Stand-in for Android.OS.BuildVersionCodes (Mono.Android): the API levels.
namespace Android.OS
{
	public enum BuildVersionCodes
	{
		/// <summary>
		/// Lacks the levels below 16 and CurDevelopment.
		/// </summary>
		JellyBean = 16,
		JellyBeanMr1 = 17,
		JellyBeanMr2 = 18,
		Kitkat = 19,
		KitkatWatch = 20,
		Lollipop = 21,
		LollipopMr1 = 22,
		M = 23,
		N = 24,
		NMr1 = 25,
		O = 26,
		OMr1 = 27,
		P = 28,
		Q = 29,
		R = 30,
		S = 31,
		SV2 = 32,
		Tiramisu = 33,
		UpsideDownCake = 34,
	}
}
