using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Sample
{
	/// <summary>
	/// Loads FREngine.dll from the DLL folder of the samples' settings, hands it the serial number and
	/// keeps the Engine object it returns until Dispose unloads the library.
	/// </summary>
	public class EngineLoader : IDisposable
	{
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int GetEngineObject([MarshalAs(UnmanagedType.LPWStr)] string devSN, ref FREngine.Engine engineObj);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int DeinitializeEngine();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int DllCanUnloadNow();

		private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x8;

		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern IntPtr LoadLibraryEx(string lpLibFileName, IntPtr hFile, uint dwFlags);

		[DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		private static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

		[DllImport("kernel32", SetLastError = true)]
		private static extern bool FreeLibrary(IntPtr hModule);

		private IntPtr dllHandle = IntPtr.Zero;
		private DeinitializeEngine deinitializeEngine;
		private DllCanUnloadNow dllCanUnloadNow;

		/// <summary>Loads the engine; an error leaves nothing loaded and is thrown to the caller.</summary>
		public EngineLoader()
		{
			load(FreConfig.GetDllFolder(), FreConfig.GetDeveloperSN());
		}

		/// <summary>Creates a loader with nothing loaded; Load loads the engine later.</summary>
		public static EngineLoader CreateEmpty()
		{
			return new EngineLoader(true);
		}

		private EngineLoader(bool empty)
		{
		}

		public FREngine.Engine Engine { get; private set; }

		/// <summary>Loads the engine from the given folder and hands it the project ID.</summary>
		public void Load(string engineLocation, string projectId)
		{
			load(engineLocation, projectId);
		}

		private void load(string dllFolder, string serialNumber)
		{
			dllHandle = LoadLibraryEx(Path.Combine(dllFolder, "FREngine.dll"), IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
			if (dllHandle == IntPtr.Zero)
				throw new Exception("Can't load " + Path.Combine(dllFolder, "FREngine.dll"));
			try
			{
				GetEngineObject getEngineObject = (GetEngineObject)Marshal.GetDelegateForFunctionPointer(getFunction("GetEngineObject"), typeof(GetEngineObject));
				deinitializeEngine = (DeinitializeEngine)Marshal.GetDelegateForFunctionPointer(getFunction("DeinitializeEngine"), typeof(DeinitializeEngine));
				dllCanUnloadNow = (DllCanUnloadNow)Marshal.GetDelegateForFunctionPointer(getFunction("DllCanUnloadNow"), typeof(DllCanUnloadNow));
				FREngine.Engine engine = null;
				Marshal.ThrowExceptionForHR(getEngineObject(serialNumber, ref engine));
				Engine = engine;
			}
			catch (Exception)
			{
				unload();
				throw;
			}
		}

		private IntPtr getFunction(string name)
		{
			IntPtr function = GetProcAddress(dllHandle, name);
			if (function == IntPtr.Zero)
				throw new Exception("Can't find " + name + " function");
			return function;
		}

		/// <summary>Drops the engine and frees the library once the engine says it can be unloaded.</summary>
		private void unload()
		{
			Engine = null;
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			if (dllHandle == IntPtr.Zero)
				return;
			int result = deinitializeEngine != null ? deinitializeEngine() : 0;
			if (dllCanUnloadNow == null || dllCanUnloadNow() == 0)
				FreeLibrary(dllHandle);
			dllHandle = IntPtr.Zero;
			deinitializeEngine = null;
			dllCanUnloadNow = null;
			Marshal.ThrowExceptionForHR(result);
		}

		public void Dispose()
		{
			unload();
		}
	}
}
