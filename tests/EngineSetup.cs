using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;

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

		/// <summary>Puts a loader holding the stand-in engine, as a load leaves it, in the owner's engineLoader field.</summary>
		internal static void InstallInLoader(object owner)
		{
			Sample.EngineLoader loader = (Sample.EngineLoader)FormatterServices.GetUninitializedObject(typeof(Sample.EngineLoader));
			typeof(Sample.EngineLoader).GetProperty("Engine").SetValue(loader, new FREngine.Engine());
			owner.GetType().GetField("engineLoader", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, loader);
		}

		/// <summary>Reads a field of the owner's type or of a base type, public or not.</summary>
		internal static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo info = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (info != null)
					return (T)info.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Calls a non-public instance method of the owner.</summary>
		internal static void Call(object owner, string name, params object[] args)
		{
			owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		/// <summary>Closes the open message boxes and adds their messages to the list.</summary>
		internal static void CloseMessageBoxes(List<string> messages)
		{
			foreach (Form open in new ArrayList(Application.OpenForms))
				if (open.GetType().Name == "MessageBoxForm")
				{
					messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
					open.Close();
				}
		}

		/// <summary>
		/// Shows the form as its program starts it and runs its messages, closing each message box it shows,
		/// until the form closes itself (or a minute has passed). Returns the boxes' messages.
		/// </summary>
		internal static List<string> ShowUntilClosed(Form form)
		{
			List<string> messages = new List<string>();
			// A message box runs its own loop, so it is closed from a timer.
			using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
			{
				closer.Tick += (sender, e) => CloseMessageBoxes(messages);
				closer.Start();
				form.Show();
				DateTime end = DateTime.Now.AddMinutes(1);
				while (form.Visible && DateTime.Now < end)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
			}
			return messages;
		}

		private static void SetDelegate(Type loader, string field, string delegateName, int result)
		{
			Type type = loader.GetNestedType(delegateName);
			Func<int> body = () => result;
			loader.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Delegate.CreateDelegate(type, body.Target, body.Method));
		}
	}
}
