using System.Collections.Generic;

namespace Classification
{
	/// <summary>
	/// A job that BackgroundWorker runs on its thread: Process, then GetErrors (null when there were
	/// none), then Dispose.
	/// </summary>
	interface IBackgroundJob
	{
		void Process();
		List<string> GetErrors();
		void Dispose();
	}
}
