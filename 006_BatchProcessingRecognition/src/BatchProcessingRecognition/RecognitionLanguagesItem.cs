/*
 * A language entry that pairs an internal identifier with a display name. ToString returns the
 * display name that list controls show. Equals matches either another item or a plain string
 * against the internal name.
 */
using System;

namespace BatchProcessingRecognition
{
	public class RecognitionLanguagesItem
	{
		public string ExternalName;
		public string InternalName;

		public RecognitionLanguagesItem(string internalName_, string externalName_)
		{
			InternalName = internalName_;
			ExternalName = externalName_;
		}

		public RecognitionLanguagesItem()
		{
		}

		public override string ToString()
		{
			return ExternalName;
		}
		
		public override bool Equals(object obj)
		{
			if (obj.GetType() == typeof(RecognitionLanguagesItem)) {
				return InternalName.Equals(((RecognitionLanguagesItem)obj).InternalName);
			} else if (obj.GetType() == typeof(String)) {
				return InternalName.Equals(obj);
			}
				
			return base.Equals (obj);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}
