using System;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace RecognizedTextProcessing
{
    /// <summary>
    /// Registry-backed settings for the sample: the engine DLL folder, the licence and the samples
    /// folder.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class VBSamplesConfig
    {
        /// <summary>
        /// Reads a named value under HKLM. A missing key and a missing value both throw the same
        /// message, so the two cannot be told apart.
        /// </summary>
        static public string GetValueString(string ValueName)
        {
            string functionReturnValue = null;
            Microsoft.Win32.RegistryKey regKey;
            object regValue = null;

            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\\\ABBYY\\\\SDK\\\\11\\\\FineReader Engine\\\\Samples");
            if (regKey == null)
                throw new Exception("Error in registry.");
            regValue = regKey.GetValue(ValueName);
            if (regValue == null)
                throw new Exception("Error in registry.");

            // Every registry type is returned through ToString, so non-string values come back as
            // their text form.
            functionReturnValue = regValue.ToString();

            return functionReturnValue;
        }

        static public string GetFreDllFolder()
        {
            string functionReturnValue = null;
            string value = null;

            value = GetValueString("DllFolder");

            functionReturnValue = value;

            return functionReturnValue;
        }

        static public string GetFreDeveloperSN()
        {
            string functionReturnValue = null;
            string value = null;

            value = GetValueString("License");

            functionReturnValue = value;

            return functionReturnValue;
        }

        static public string GetSamplesFolder()
        {
            string functionReturnValue = null;
            string value = null;

            value = GetValueString("SamplesFolder");

            functionReturnValue = value;

            return functionReturnValue;
        }
    }
}
