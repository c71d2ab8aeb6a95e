/*
 * Reads configuration strings from a fixed key under HKEY_LOCAL_MACHINE, and each public getter
 * fetches one named value. A missing key or value throws a general exception instead of returning
 * null.
 */
using System;
using Microsoft.Win32;

class FreConfig
{
	static string GetValueString( string valueName )
	{
		RegistryKey regKey = Registry.LocalMachine.OpenSubKey ("Software\\ABBYY\\SDK\\11\\FineReader Engine\\Samples\\");
		if (regKey == null)
		{
			throw new Exception("Error in registry.");
		}

		object valueObject = regKey.GetValue(valueName);
		if (valueObject == null)
		{
			throw new Exception("Error in registry.");
		}

		return valueObject.ToString();
	}

	public static string GetDllFolder()
	{
		return GetValueString("DllFolder");
	}

	public static string GetDeveloperSN()
	{
		return GetValueString("License");
	}

	public static string GetSamplesFolder()
	{
		return GetValueString("SamplesFolder");
	}
}
