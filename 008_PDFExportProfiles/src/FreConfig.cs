/*
 * Reads string settings from a fixed key under HKEY_LOCAL_MACHINE. Each public getter passes one
 * value name to GetValueString, which throws a plain Exception if the key or the named value is
 * absent.
 */
using System;
using Microsoft.Win32;


internal class FreConfig
{
	static private string GetValueString (string valueName)
	{
		RegistryKey key = Registry.LocalMachine.OpenSubKey (
			 "Software\\ABBYY\\SDK\\11\\FineReader Engine\\Samples\\");
		if (key == null)
			throw new Exception( "Error in registry.");

		Object val = key.GetValue(valueName );
		if (val == null)
			throw new Exception( "Error in registry." );

		return val.ToString();
	}

	static public string GetDllFolder()
	{
		return GetValueString ("DllFolder");
	}
	
	static public string GetDeveloperSN()
	{
		return GetValueString ("License");
	}

	static public string GetSamplesFolder()
	{
		return GetValueString ("SamplesFolder");
	}

}
