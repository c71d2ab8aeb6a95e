/*
 * Reads sample configuration strings from one fixed registry key under HKEY_LOCAL_MACHINE. Each
 * public getter passes a value name to a shared lookup, which throws when the key or the value is
 * absent.
 */
using System;
using Microsoft.Win32;

class FreConfig
{
    private static string GetValueString(string valueName)
    {
        RegistryKey sdkKey = Registry.LocalMachine.OpenSubKey("Software\\ABBYY\\SDK\\11\\FineReader Engine\\Samples\\");
        if (sdkKey == null)
        {
            throw new System.Exception("Error in registry.");
        }

        Object value = sdkKey.GetValue(valueName);

        if (value == null)
        {
            // A missing value raises the same generic message as a missing key, so callers cannot
            // tell the two apart.
            throw new System.Exception("Error in registry.");
        }

        return value.ToString();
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
