/*
 * Reads the FineReader Engine sample settings from string values under one local-machine registry
 * key, exposing the DLL folder, license and samples folder through static getters.
 */
using System;
using Microsoft.Win32;

internal class FreConfig
{
    // Use registry to determine paths
    static string GetValueString(string valueName)
    {
        RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\ABBYY\SDK\11\FineReader Engine\Samples\");

        // A missing key and a missing value both throw the same generic exception, so callers
        // cannot tell which lookup failed.
        if( key == null )
            throw new Exception( "Error in registry." );
            
		object val = key.GetValue(valueName);
		
		if( val == null )
			throw new Exception( "Error in registry." );
		
		return val.ToString();
    }

    /// <summary>
    /// Path to the folder with FineReader Engine files
    /// </summary>
    public static String GetDllFolder()
    {
        return GetValueString( "DllFolder" );
    }

    public static String GetDeveloperSN()
    {
        return GetValueString( "License" );
    }

    public static String GetSamplesFolder()
    {
		return GetValueString("SamplesFolder");
	}
}
