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
				int p = (int)Environment.OSVersion.Platform;
				return p == 4 || p == 6 || p == 128;
			}
		}
	}
}
