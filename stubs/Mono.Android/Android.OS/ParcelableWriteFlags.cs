// Stand-in for Android.OS.ParcelableWriteFlags (Mono.Android): the flags of Parcelable.writeToParcel.
namespace Android.OS
{
	[Flags]
	public enum ParcelableWriteFlags
	{
		None = 0,
		ReturnValue = 1,
	}
}
