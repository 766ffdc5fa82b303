/*
 * Returns the application's package name from the Android application context.
 */
using System;
using Android.App;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
	public class PackageNameService : IPackageNameService
	{
		public String GetPackageName()
		{
			return Application.Context.PackageName;
		}
	}
}
