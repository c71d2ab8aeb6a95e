/*
 * Reads engine settings as strings from a fixed subkey under HKEY_LOCAL_MACHINE; the three getters
 * differ only in the value name they request.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace RecognizedTextProcessing
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class VBSamplesConfig
    {
        static public string GetValueString(string ValueName)
        {
            Microsoft.Win32.RegistryKey regKey;
            object regValue = null;

            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\\\ABBYY\\\\SDK\\\\11\\\\FineReader Engine\\\\Samples");
            // A missing key and a missing value raise the same message. A value of any other type
            // is returned through ToString.
            if (regKey == null)
                throw new Exception("Error in registry.");
            regValue = regKey.GetValue(ValueName);
            if (regValue == null)
                throw new Exception("Error in registry.");

            return regValue.ToString();
        }

        static public string GetFreDllFolder()
        {
            return GetValueString("DllFolder");
        }

        static public string GetFreDeveloperSN()
        {
            return GetValueString("License");
        }

        static public string GetSamplesFolder()
        {
            return GetValueString("SamplesFolder");
        }
    }
}
