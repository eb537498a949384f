/*
 * Carries a move direction and leftover text between chained boxes; forward moves carry the
 * characters past the limit, which the receiving box puts before its own text.
 */
using System;

namespace Desktop.Components.QueuedTextBox
{
	public class QueuedTextBoxEventArgs : EventArgs
	{
		private QueuedTextBoxDirection direction;
		private string dataToInsert;

		#region Properties
		public string DataToInsert {
			get {
				return dataToInsert;
			}
			set {
				dataToInsert = value;
			}
		}
		public QueuedTextBoxDirection Direction {
			get {
				return direction;
			}
			set {
				direction = value;
			}
		}
		#endregion

		public QueuedTextBoxEventArgs(QueuedTextBoxDirection direction, string dataToInsert)
		{
			Direction = direction;
			// Backward moves and key-driven moves pass an empty string.
			DataToInsert = dataToInsert;
		}
	}
	// information about the direction this object is moving in
	public enum QueuedTextBoxDirection {
		Forward,
		Backward
	}
}
