/*
 * Pairs an internal and an external language name: ToString returns the external name for list
 * controls, and Equals matches on InternalName against another item or a plain string, which lets
 * list Remove calls find items by internal name.
 */
using System;

namespace MultiProcessingRecognition
{

	public class RecognitionLanguagesItem
	{
		public string ExternalName;
		public string InternalName;

		public RecognitionLanguagesItem( string internalName_, string externalName_ )
		{
			this.InternalName = internalName_;
			this.ExternalName = externalName_; 
		}

		public RecognitionLanguagesItem()
		{}


		public override string ToString()
		{
			return ExternalName;
		}

		public override bool Equals( object obj )
		{
			if( obj.GetType() == typeof( RecognitionLanguagesItem ) )
			{
				return InternalName.Equals( ((RecognitionLanguagesItem)obj).InternalName );
			}
			if( obj.GetType() == typeof( string ) )
			{
				return InternalName.Equals( obj );
			}
			return base.Equals( obj );
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

}
