/*
 * Runs classification over one directory. The constructor queues the candidate file names from
 * sourceDir. DoWork then hands the whole queue to ClassificationTools.ClassifyFiles and passes
 * itself along. Any exception is caught and reduced to its message.
 */
using System;
using System.Collections.Generic;

using FREngine;

namespace Classification
{
	class Classifier : Processor
	{
		private Queue<string> _filesToLoad;
		private List<string> errors;

		public Classifier(string sourceDir)
		{
			_filesToLoad = new Queue<string>();

			List<string> imagesFileNames = getCandidateFileList(sourceDir);
			foreach (var fileName in imagesFileNames)
			{
				_filesToLoad.Enqueue(fileName);
			}
		}

		public override void DoWork()
		{
			try
			{
				ClassificationTools.ClassifyFiles(_filesToLoad, this);
			}
			catch (Exception ex)
			{
				// The errors list exists only after a failure, so GetErrors returns null when the
				// run succeeds.
				errors = new List<string>();
				errors.Add(ex.Message);
			}
		}

		public override List<string> GetErrors()
		{
			return errors;
		}

		public override void CancelProcessing()
		{
			// The cancel flag is set before the base cancellation runs.
			ClassificationCallback.SetCancel(true);
			base.CancelProcessing();
		}

		/// <summary>
		/// Retrieves the list of classification classes
		/// </summary>
		public static List<string> GetClasses()
		{
			StringsCollection classes = ClassificationTools.GetClasses();
			List<String> classList = new List<string>();
			// Copies the engine collection into a plain list by index, keeping its order.
			for (int i = 0; i < classes.Count; ++i)
			{
				classList.Add(classes[i]);
			}
			return classList;
		}

	}
}
