using System.Collections.Generic;
using Microsoft.Win32;

using FREngine;

namespace Classification
{
	public class PretrainedDocType
	{
		public string Name { get; set; }
		public List<string> FilePaths { get; set; }
	}
	public class UserDocType
	{
		public string Name { get; set; }
		public string FolderPath { get; set; }
	}
	/// <summary>
	/// Training sets only Mode, so DirToClassify stays null in that case.
	/// </summary>
	public class ProcessingData
	{
		public ProcessingMode Mode;
		public string DirToClassify;
	}
}
