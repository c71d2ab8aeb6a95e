/*
 * Loads the native engine DLL at run time, binds three of its exports to delegates and calls one
 * to create the Engine object that the rest of the program reads from the static field.
 * LoadFREngine must run before any use of Engine, and UnloadFREngine after the last one. Both
 * return early when Engine is already in the state they would produce. The module handle and
 * delegates are shared static state: loading sets them, and unloading or a failed load clears
 * them.
 */
using System;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;

namespace RecognizedTextProcessing
{
	[Microsoft.VisualBasic.CompilerServices.StandardModule()]
	public sealed class FREngineLoader
	{
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int GetEngineObject([MarshalAs(UnmanagedType.LPWStr)] string devSN, ref FREngine.Engine engineObj);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int DeinitializeEngine();

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate int DllCanUnloadNow();

		const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x8;

		[DllImport("kernel32", EntryPoint = "LoadLibraryExA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		static extern IntPtr LoadLibraryEx([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpLibFileName, IntPtr hFile, uint dwFlags);

		[DllImport("kernel32", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.VBByRefStr)]ref string procedureName);

		[DllImport("kernel32", EntryPoint = "FreeLibrary", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		static extern bool FreeLibrary(IntPtr hModule);

		static IntPtr dllHandle = IntPtr.Zero;
		static GetEngineObject getEngineObjectFunc = null;
		static DeinitializeEngine deinitializeEngineFunc = null;
		static DllCanUnloadNow dllCanUnloadNowFunc = null;
		static public FREngine.Engine Engine;
		static public void LoadFREngine()
		{
			// Repeat calls after a successful load return at once, so the engine is created only
			// once.
			if (Engine != null)
				return;

            // Switches to the DLL folder so the bare file name below resolves there; Left(..., 2)
            // takes the drive part, e.g. a folder of C:\Bin gives C:.
            Microsoft.VisualBasic.FileSystem.ChDrive(Microsoft.VisualBasic.Strings.Left(VBSamplesConfig.GetFreDllFolder(), 2));
			Microsoft.VisualBasic.FileSystem.ChDir(VBSamplesConfig.GetFreDllFolder());
			string devSN = VBSamplesConfig.GetFreDeveloperSN();

			string s = "FREngine.dll";
			dllHandle = LoadLibraryEx(ref s, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);

			try
			{
				IntPtr getEngineObjectFuncPtr = IntPtr.Zero;
				IntPtr deinitializeEngineFuncPtr = IntPtr.Zero;
				IntPtr dllCanUnloadNowFuncPtr = IntPtr.Zero;

				// Each export is looked up by name, and a missing one aborts the load through the
				// catch below.
				s = "GetEngineObject";
				getEngineObjectFuncPtr = GetProcAddress(dllHandle, ref s);
				if (getEngineObjectFuncPtr == IntPtr.Zero)
					throw new Exception("Can't find GetEngineObject function");
				s = "DeinitializeEngine";
				deinitializeEngineFuncPtr = GetProcAddress(dllHandle, ref s);
				if (deinitializeEngineFuncPtr == IntPtr.Zero)
					throw new Exception("Can't find DeinitializeEngine function");
				s = "DllCanUnloadNow";
				dllCanUnloadNowFuncPtr = GetProcAddress(dllHandle, ref s);
				if (dllCanUnloadNowFuncPtr == IntPtr.Zero)
					throw new Exception("Can't find DllCanUnloadNow function");
	
				getEngineObjectFunc = Marshal.GetDelegateForFunctionPointer(getEngineObjectFuncPtr, typeof(GetEngineObject)) as GetEngineObject;
				deinitializeEngineFunc = Marshal.GetDelegateForFunctionPointer(deinitializeEngineFuncPtr, typeof (DeinitializeEngine)) as DeinitializeEngine;
				dllCanUnloadNowFunc = Marshal.GetDelegateForFunctionPointer(dllCanUnloadNowFuncPtr, typeof (DllCanUnloadNow)) as DllCanUnloadNow;

				// Passes the developer serial number and receives the Engine by reference; a
				// failing HRESULT becomes an exception on the next line.
				int Result = getEngineObjectFunc(devSN, ref Engine);
				Marshal.ThrowExceptionForHR(Result);
			}
			catch (Exception)
			{
				// Resets everything to the unloaded state so a later call can try again. The
				// collect, wait, collect sequence lets finalizers of COM wrappers still holding
				// engine objects run before the module is freed. The exception is then rethrown.
				Engine = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
				GC.Collect();

				FreeLibrary(dllHandle);
				dllHandle = IntPtr.Zero;
				getEngineObjectFunc = null;
				deinitializeEngineFunc = null;
				dllCanUnloadNowFunc = null;

				throw;
			}
		}

        static public void UnloadFREngine()
        {
            int result;

            if (Engine == null)
                return;
            

            // Dropping the static reference before deinitializing lets the collections below
            // reclaim the engine wrapper.
            Engine = null;

            result = deinitializeEngineFunc();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            // DllCanUnloadNow returns 0 when the module may be freed, and only then is the library
            // released. This result, not the DeinitializeEngine one, goes to ThrowExceptionForHR,
            // which throws only for failure codes.
            result = dllCanUnloadNowFunc();
            if (result == 0)
                FreeLibrary(dllHandle);
            dllHandle = IntPtr.Zero;
            getEngineObjectFunc = null;
            deinitializeEngineFunc = null;
            dllCanUnloadNowFunc = null;

            Marshal.ThrowExceptionForHR(result);
        }
	}
}
