/*
 * Drives creation of the classification etalon from the training database. Constructing a Trainer
 * copies the database and initializes the trainer. DoWork then builds the etalon at
 * ClassificationTools.DatabaseFilePath. A cancel reverts the database: at once if processing has
 * already stopped, otherwise at the end of DoWork. The static helpers re-initialize the trainer
 * themselves, then read or edit pretrained classes and pages. Failures are kept as readable
 * strings for GetErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FREngine;
using System.Runtime.InteropServices;

namespace Classification
{
	class Trainer : Processor
	{
		/// <summary>
		/// This is the standard COM HRESULT for an unspecified failure. Only this code makes DoWork
		/// expand the trainer's own error list.
		/// </summary>
		private const int E_FAIL = unchecked((int)0x80004005);
		/// <summary>
		/// Set only when cancel is requested while work is still running. DoWork reads it after
		/// training.
		/// </summary>
		private bool isCanceled = false;
		private List<string> errors;

		public Trainer()
		{
			// The database is copied before the trainer is initialized. The cancel paths later
			// call RevertDatabase.
			ClassificationTools.CopyDatabase();
			ClassificationTools.InitializeTrainer();
		}

		public override void CancelProcessing()
		{
			// When processing has already stopped, the revert happens here directly. Otherwise a
			// stop is requested and isCanceled is flagged, so that DoWork reverts once it reaches
			// its end.
			if (IsStopped())
			{
				ClassificationTools.RevertDatabase();
				return;
			}
			else
			{
				StopProcessing();
				isCanceled = true;
			}
		}

		public override void DoWork()
		{
			// If a stop was requested before work began, etalon creation is skipped, but the
			// cancel check below still runs.
			if (!ShouldStop)
			{
				try
				{
					ClassificationTools.Trainer.CreateEtalon(ClassificationTools.DatabaseFilePath);
				}
				catch (COMException ex)
				{
					// Only a COMException is caught. Each failure replaces the list: the exception
					// message comes first, and for E_FAIL one description per trainer error
					// follows it.
					errors = new List<string>();
					errors.Add(ex.Message);
					if (ex.ErrorCode == E_FAIL)
					{
						addErrorsList(ClassificationTools.Trainer.Errors);
					}
				}
			}
			if (isCanceled)
			{
				ClassificationTools.RevertDatabase();
			}
		}

		public override List<string> GetErrors()
		{
			return errors;
		}

		/// <summary>
		/// Empties the list in place. After a failed run, GetErrors then returns an empty list
		/// rather than null.
		/// </summary>
		public void ClearErrors()
		{
			if (errors != null)
			{
				errors.Clear();
			}
		}

		/// <summary>
		/// Gets the classes from pretrained data.
		/// Not for processing.
		/// </summary>
		public static List<string> GetPretrainedClasses()
		{
			// Every static helper calls InitializeTrainer first, so it can be used without a
			// Trainer instance.
			ClassificationTools.InitializeTrainer();
			StringsCollection classesCollection = ClassificationTools.Trainer.ClassNames;
			List<String> classesList = new List<string>();
			foreach (String className in classesCollection)
			{
				classesList.Add(className);
			}
			return classesList;
		}

		/// <summary>
		/// Removes the class from pretrained data.
		/// Not for processing.
		/// </summary>
		/// <param name="className">The name of the deleting class</param>
		public static void DeleteClass(string className)
		{
			ClassificationTools.InitializeTrainer();
			ClassificationTools.Trainer.DeleteClass(className);
		}

		/// <summary>
		/// Removes the pretrained data file from pretrained data.
		/// Not for processing.
		/// </summary>
		/// <param name="imageFilePath">The name of the deleting pretrained data file</param>
		public static void DeleteImageFileFromDatabase(string imageFilePath)
		{
			ClassificationTools.InitializeTrainer();
			ClassificationTools.Trainer.DeleteClassificationPage(imageFilePath);
		}

		/// <summary>
		/// Retrieves file list, that were used for training
		/// Not for processing.
		/// </summary>
		/// <param name="className">Returns list of files for spefified class</param>
		public static List<string> GetImageFilesForClass(string className)
		{
			ClassificationTools.InitializeTrainer();
			StringsCollection pretrainedImageIds = ClassificationTools.Trainer.GetClassificationPageIdsForClass(className);
			List<string> imagesList = new List<string>();
			foreach (String imageId in pretrainedImageIds)
			{
				imagesList.Add(imageId);
			}
			return imagesList;
		}

		private string getErrorDescription(ClassificationTrainerError error)
		{
			// Error types other than the three handled below keep this text.
			string errorDescription = "Undefined error.";
			switch (error.Type)
			{
				case ClassificationTrainerErrorTypeEnum.CTET_ClassTooSmall:
					errorDescription = "There are too few data to create the classification class \"" + error.ClassName + "\". Add more images to that class.";
					break;
				case ClassificationTrainerErrorTypeEnum.CTET_ClassHasPerplexingPages:
					errorDescription = "These images in the class \"" + error.ClassName + "\" are not correlated with the other images in the class:\n";
					// Each page id gets its own tab-indented, quoted line. For pages p1 and p2
					// that gives "\t\"p1\"\n\t\"p2\"\n".
					foreach (var pageName in error.ClassificationPageIds)
					{
						errorDescription += "\t\"" + pageName + "\"\n";
					}
					errorDescription += "The error may occur if you add images, which do not belong to the class.";
					break;
				case ClassificationTrainerErrorTypeEnum.CTET_UncertainClass:
					errorDescription = "The class \"" + error.ClassName + "\" is detected uncertainly. The error occurs because of these types of images in the class have not enough representatives:\n";
					foreach (var pageName in error.ClassificationPageIds)
					{
						errorDescription += "\t\"" + pageName + "\"\n";
					}
					errorDescription += "Try to add more images with similar structure to the class.";
					break;
			}
			return errorDescription;
		}

		private void addErrorsList(ClassificationTrainerErrors trainerErrors)
		{
			// This relies on errors already being created, which DoWork does just before calling
			// it.
			foreach (ClassificationTrainerError error in trainerErrors)
			{
				errors.Add(getErrorDescription(error));
			}
		}
	}
}
