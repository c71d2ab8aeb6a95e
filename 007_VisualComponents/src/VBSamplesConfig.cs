/*
 * Reads sample settings from a fixed registry key under HKEY_LOCAL_MACHINE; each of the three
 * getters looks up one named value through GetValueString and returns it as text.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
namespace VisualComponents {
    [StandardModule()]
    internal sealed class VBSamplesConfig {

        public static string GetValueString(string ValueName) {
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey((("Software\\\\" 
                            + ("ABBYY\\\\" 
                            + ("SDK\\\\" 
                            + ("11" 
                            + ("\\\\FineReader Engine" 
                            + "\\\\Samples")))))));
            // A missing key and a missing value throw the same generic exception, so callers
            // cannot tell the two cases apart.
            if ((registryKey == null)) {
                throw new Exception("Error in registry.");
            }
            object registryValue = registryKey.GetValue(ValueName);
            if ((registryValue == null)) {
                throw new Exception("Error in registry.");
            }
            // ToString turns any stored registry type, such as a number, into text.
            return registryValue.ToString();
        }

        public static string GetFreDllFolder() {
            return GetValueString("DllFolder");
        }

        public static string GetFreDeveloperSN() {
            return GetValueString("License");
        }

        public static string GetSamplesFolder() {
            return GetValueString("SamplesFolder");
        }
    }
}
