using System;
using System.Reflection;

namespace Tests
{
	/// <summary>
	/// Puts the stand-in engine where the programs keep their engine, as their loaders leave it after a
	/// successful load (the loaders themselves cannot load an engine on this machine).
	/// </summary>
	internal static class EngineSetup
	{
		internal static readonly string SamplesFolder = Microsoft.Win32.Registry.LocalMachine
			.OpenSubKey(@"Software\ABBYY\SDK\11\FineReader Engine\Samples").GetValue("SamplesFolder").ToString();

		/// <summary>Sets the static Engine of an FREngineLoader module and the unload functions its UnloadFREngine calls.</summary>
		internal static FREngine.Engine InstallInModule(Type loader)
		{
			FREngine.Engine engine = new FREngine.Engine();
			loader.GetField("Engine").SetValue(null, engine);
			SetDelegate(loader, "deinitializeEngineFunc", "DeinitializeEngine", 0);
			// A nonzero success code: the library is not freed, and no error is raised.
			SetDelegate(loader, "dllCanUnloadNowFunc", "DllCanUnloadNow", 1);
			return engine;
		}

		private static void SetDelegate(Type loader, string field, string delegateName, int result)
		{
			Type type = loader.GetNestedType(delegateName);
			Func<int> body = () => result;
			loader.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Delegate.CreateDelegate(type, body.Target, body.Method));
		}
	}
}
