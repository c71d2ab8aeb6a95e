using System.Windows.Controls;
using System;
using FREngine;

namespace Classification
{
	class DocTypePanel
	{
		private string _docType;
		private Label _headingLabel;
		private ListBox _imagesListBox;

		/// <summary>
		/// The heading shows the bare class name until the first item is added.
		/// </summary>
		public DocTypePanel(Label heading, ListBox imagesListBox, string docType)
		{
			_docType = docType;
			_headingLabel = heading;
			_imagesListBox = imagesListBox;
			heading.Content = docType;
		}

		public void AddItem(object item)
		{
			// The heading then shows name and count, e.g. "Invoice (3)" after the third item.
			_imagesListBox.Items.Add(item);
			_headingLabel.Content = string.Format("{0} ({1})", _docType, _imagesListBox.Items.Count);
		}

		public void SelectFirstItem()
		{
			_imagesListBox.Focus();
			_imagesListBox.SelectedIndex = 0;
		}
	}
}
