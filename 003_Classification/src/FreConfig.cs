/*
 * Reads configuration strings by value name from one fixed key under HKEY_LOCAL_MACHINE. A missing
 * key and a missing value throw the same message, so callers cannot tell which one was absent.
 */
using System;
using Microsoft.Win32;

class FreConfig
{
	private static String GetValueString(String valueName)
	{
		RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"Software\ABBYY\SDK\11\FineReader Engine\Samples\");
		if (regKey == null)
			throw new Exception("Error in registry.");

		// Any stored value type is returned through ToString.
		Object valueObj = regKey.GetValue(valueName);
		if (valueObj == null)
			throw new Exception("Error in registry.");

		return valueObj.ToString();
	}

	public static String GetDllFolder()
	{
		return GetValueString("DllFolder");
	}

	public static String GetDeveloperSN()
	{
		return GetValueString("License");
	}

	public static String GetSamplesFolder()
	{
		return GetValueString("SamplesFolder");
	}
}
