using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Threading;
using Classification;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 003 is a WPF program, which Mono cannot run: its jobs are driven here through the classes its windows
	/// call (ClassificationTools, Classifier, Trainer and the background jobs), set up as SetupClassificationTools
	/// sets them. The user data of DataFileManager goes to a temporary folder; the pretrained etalon and the
	/// sample pages are read from the samples folder.
	/// </summary>
	public class ClassificationTests : IDisposable
	{
		private static readonly string sampleImages = Path.Combine(EngineSetup.SamplesFolder, "SampleImages\\Classification\\English");
		private readonly string userData = Path.Combine(Path.GetTempPath(), "classification-tests-" + Guid.NewGuid().ToString("N"));
		private readonly ClassificationTools tools = Processor.ClassificationTools;

		static ClassificationTests()
		{
			// Mono has no WPF. ProcessedImage, which Classifier and Trainer hold in their queue, has a field of
			// WPF's BitmapImage type, so Mono must resolve that type to lay the class out: it is given an empty
			// class of that name. Nothing here creates a BitmapImage (only the window's thumbnails do).
			AssemblyBuilder presentationCore = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("PresentationCore"), AssemblyBuilderAccess.Run);
			presentationCore.DefineDynamicModule("PresentationCore").DefineType("System.Windows.Media.Imaging.BitmapImage", TypeAttributes.Public).CreateType();
			AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => args.Name.StartsWith("PresentationCore,") ? presentationCore : null;
		}

		public ClassificationTests()
		{
			// The stand-in engine where a loaded EngineLoader keeps it, in the shared tools.
			EngineSetup.InstallInLoader(tools);
			typeof(DataFileManager).GetField("userDataRootDirPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(userData, "User"));
			tools.IsCorrectOrientation = false;
		}

		public void Dispose()
		{
			tools.Dispose();
			if (Directory.Exists(userData))
				Directory.Delete(userData, true);
		}

		/// <summary>What SetupClassificationTools does for the English classifier.</summary>
		private void setUp(bool isPredefined)
		{
			tools.Language = "English";
			tools.DatabaseFilePath = DataFileManager.GetDbFilePath("English", isPredefined);
			tools.OutputDir = DataFileManager.GetDatabaseCache("English");
			tools.CopyOfOutputDir = tools.OutputDir + "Temp";
		}

		private static string sample(string name)
		{
			return Path.Combine(sampleImages, name + ".png");
		}

		/// <summary>What AddImageToClass has the worker do for each file the training window adds.</summary>
		private static void addImages(string className, params string[] names)
		{
			foreach (string name in names)
			{
				ImagesAdder adder = new ImagesAdder(className, sample(name), new ManualResetEvent(false));
				adder.Process();
				Assert.Null(adder.GetErrors());
			}
		}

		private static List<string> classesOfTheClassifier()
		{
			ClassesGetter getter = new ClassesGetter();
			getter.Process();
			getter.Dispose();
			Assert.Null(getter.GetErrors());
			return getter.Classes;
		}

		/// <summary>Classifies the folder as StartClassifying has the worker do, and reads the results as the window does.</summary>
		private static Dictionary<string, string> classify(string folder)
		{
			ClassificationCallback.SetCancel(false);
			Classifier classifier = new Classifier(folder);
			classifier.Process();
			Assert.Null(classifier.GetErrors());
			classifier.Dispose();
			Dictionary<string, string> classes = new Dictionary<string, string>();
			for (ProcessedImage image = classifier.GetNextProcessedImage(); image != null; image = classifier.GetNextProcessedImage())
				classes.Add(image.Name, image.DocumentClass);
			return classes;
		}

		[Fact]
		public void ThePretrainedClassifierPutsEachSamplePageInItsKind()
		{
			setUp(true);
			Assert.Equal(new[] { "Article", "Invoice", "Letter" }, classesOfTheClassifier());
			Dictionary<string, string> classes = classify(sampleImages);
			Assert.Equal(9, classes.Count);
			foreach (KeyValuePair<string, string> page in classes)
				Assert.StartsWith(page.Value, page.Key);
		}

		[Fact]
		public void WithOrientationCorrectionAPageOnItsSideIsClassifiedAsUpright()
		{
			setUp(true);
			string folder = Path.Combine(userData, "turned");
			Directory.CreateDirectory(folder);
			using (Bitmap page = new Bitmap(sample("Invoice1").Replace('\\', '/')))
			{
				page.RotateFlip(RotateFlipType.Rotate90FlipNone);
				page.Save(Path.Combine(folder, "Invoice1.png"), ImageFormat.Png);
			}
			Assert.Equal("Article", classify(folder)["Invoice1.png"]);
			tools.IsCorrectOrientation = true;
			Assert.Equal("Invoice", classify(folder)["Invoice1.png"]);
		}

		[Fact]
		public void APdfDocumentInTheFolderIsClassifiedWithTheImages()
		{
			setUp(true);
			string folder = Path.Combine(userData, "pdf");
			Directory.CreateDirectory(folder);
			File.Copy(sample("Article1"), Path.Combine(folder, "Article1.png"));
			FREngine.FRDocument letter = EngineSetup.Field<Sample.EngineLoader>(tools, "engineLoader").Engine.CreateFRDocumentFromImage(sample("Letter3"), null);
			letter.Export(Path.Combine(folder, "Letter3.pdf"), FREngine.FileExportFormatEnum.FEF_PDF, null);
			Dictionary<string, string> classes = classify(folder);
			Assert.Equal("Article", classes["Article1.png"]);
			Assert.Equal("Letter", classes["Letter3.pdf"]);
		}

		[Fact]
		public void TrainingTheUserClassifierMakesAnEtalonThatClassifiesByTheClassesTrained()
		{
			setUp(false);
			Assert.Empty(Trainer.GetPretrainedClasses());
			addImages("Letter", "Letter1", "Letter2");
			addImages("Form", "Invoice1", "Invoice2");
			addImages("Article", "Article1");
			Trainer.DeleteClass("Article");
			Assert.Equal(new[] { "Form", "Letter" }, Trainer.GetPretrainedClasses());
			Assert.Equal(new[] { sample("Letter1"), sample("Letter2") }, Trainer.GetImageFilesForClass("Letter"));

			Trainer trainer = new Trainer();
			trainer.Process();
			trainer.Dispose();
			Assert.Null(trainer.GetErrors());
			Assert.Equal(new[] { "Letter", "Form" }, classesOfTheClassifier());

			string folder = Path.Combine(userData, "unseen");
			Directory.CreateDirectory(folder);
			File.Copy(sample("Letter3"), Path.Combine(folder, "Letter3.png"));
			File.Copy(sample("Invoice3"), Path.Combine(folder, "Invoice3.png"));
			Dictionary<string, string> classes = classify(folder);
			Assert.Equal("Letter", classes["Letter3.png"]);
			Assert.Equal("Form", classes["Invoice3.png"]);
		}

		[Fact]
		public void AClassWithTooFewImagesIsReportedAndNoEtalonIsMade()
		{
			setUp(false);
			addImages("Letter", "Letter1", "Letter2");
			addImages("Form", "Invoice1");
			Trainer.DeleteImageFileFromDatabase(sample("Letter2"));

			Trainer trainer = new Trainer();
			trainer.Process();
			trainer.Dispose();
			List<string> errors = trainer.GetErrors();
			Assert.Equal(3, errors.Count);
			Assert.Contains("too few images", errors[0]);
			Assert.Equal(new[] {
				"There are too few data to create the classification class \"Letter\". Add more images to that class.",
				"There are too few data to create the classification class \"Form\". Add more images to that class.",
			}, errors.Skip(1));
			Assert.False(File.Exists(tools.DatabaseFilePath));
		}

		[Fact]
		public void CancelledTrainingRevertsTheDatabaseToTheCopyTakenWhenTrainingStarted()
		{
			setUp(false);
			addImages("Letter", "Letter1", "Letter2");
			addImages("Form", "Invoice1", "Invoice2");
			// A copy left by an earlier training is replaced.
			new Trainer().Dispose();
			Trainer trainer = new Trainer();
			addImages("Form", "Invoice3");
			trainer.CancelProcessing();
			trainer.Process();
			trainer.Dispose();
			Assert.Equal(new[] { sample("Invoice1"), sample("Invoice2") }, Trainer.GetImageFilesForClass("Form"));
		}
	}
}
