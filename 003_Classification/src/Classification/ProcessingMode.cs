namespace Classification
{
	/// <summary>
	/// What StartProcessing runs: classification of a folder or training of the user classifier.
	/// </summary>
	public enum ProcessingMode
	{
		Classify,
		Train
	}
}
