// Replacement for the PreciseLocale plugin (outside code): the region of the machine's locale as LANG gives
// it, "de_DE.UTF-8" giving "de_DE"; a LANG without a region ("C", "POSIX", none) gives .NET's current region.
using System;
using System.Globalization;

public static class PreciseLocale
{
	public static string GetRegion()
	{
		var locale = (Environment.GetEnvironmentVariable("LANG") ?? "").Split('.', '@')[0];
		return locale.Length < 2 || locale == "POSIX" ? RegionInfo.CurrentRegion.TwoLetterISORegionName : locale;
	}
}
