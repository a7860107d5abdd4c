/*
 * Holds the result of a dialog: whether it was confirmed, the message, and either one selected
 * index or several.
 */
using System;


namespace Quadetro.Phone.ServiceLayers.Platform
{
	public class DialogResult
	{

		public bool isOk { get; set; }
		public int selectedIndex { get; set; }
		public String message { get; set; }
		public int[] selectedIndexes{ get; set; }
	}
}
