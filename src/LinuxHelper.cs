using System;

namespace PFIM
{
	public class LinuxHelper
	{
		/// <summary>
		/// True when running on Unix (Mono on Linux or Mac OS X).
		/// </summary>
		public static bool IsUnix
		{
			get
			{
				PlatformID p = Environment.OSVersion.Platform;
				// 128 is the value that Mono's older releases gave for Unix.
				return p == PlatformID.Unix || p == PlatformID.MacOSX || (int)p == 128;
			}
		}
	}
}
