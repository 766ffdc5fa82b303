// Part of the AndroidX stand-in: how far a fragment has got in its lifecycle.
namespace AndroidX.Fragment.App
{
	internal enum FragmentState
	{
		Initializing = 0,
		Attached = 1,
		Created = 2,
		ViewCreated = 3,
		ActivityCreated = 4,
		Started = 5,
		Resumed = 6,
	}
}
