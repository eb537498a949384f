using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Desktop.Components.QueuedTextBox
{
	/// <summary>
	/// TextBox that keeps at most MaxCharacters letters or digits and raises GoNextEvent or
	/// GoBackEvent so that a neighbouring box can take focus and any overflow.
	/// </summary>
	public class QueuedTextBox : System.Windows.Forms.TextBox
	{
		private System.ComponentModel.IContainer components = null;
		#region Events
		public event GoNextEventHandler GoNextEvent;
		public event GoBackEventHandler GoBackEvent;
		#endregion
		#region CleanUpCode
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// QueuedTextBox
			// 
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion

		int maxCharacters = 5;
		/// <summary>
		/// This class essentially modifies the standard behavior of the TextBox such that it will
		/// automatically jump to another box once a certain number of charaters are passed in.
		/// It neglects non-alphanumeric characters
		/// </summary>
		public QueuedTextBox()
		{
			InitializeComponent();
			// CharacterCasing.Upper capitalises typed input, so every box holds capitals only.
			TextChanged += new EventHandler(QueuedTextBox_TextChanged);
			CharacterCasing = CharacterCasing.Upper;
			KeyDown+=new KeyEventHandler(QueuedTextBox_KeyDown);
		}

		#region Event Handlers
		private void QueuedTextBox_KeyDown(object sender, KeyEventArgs e) {
			// Left and Down step back, but only from the very start of the box with nothing
			// selected.
			if (e.KeyCode==Keys.Back || e.KeyCode == Keys.Left || e.KeyCode==Keys.Down) {
				if (SelectionLength==0 && SelectionStart==0)
					if (GoBackEvent!=null)
						GoBackEvent(this, new QueuedTextBoxEventArgs(QueuedTextBoxDirection.Backward, ""));
			} else if (e.KeyCode==Keys.Right || e.KeyCode==Keys.Up) {
				// Right and Up move forward only when the caret sits at MaxCharacters, the end of
				// a full box.
				if (SelectionStart==MaxCharacters)
					if (GoNextEvent!=null)
						GoNextEvent(this, new QueuedTextBoxEventArgs(QueuedTextBoxDirection.Forward, ""));
			} else {
				// Once the box is full and nothing is selected, further keys are swallowed.
				// Overwriting selected text is still allowed.
				if (SelectionLength==0 && Text.Length==MaxCharacters)
					e.Handled = true;
			}
			// handle paste : find all alphanumeric characters in clipboard, "paste" insert them into the current text box,
			// then move the remaining characters to the next text box if need be
			if (e.Control && e.KeyCode==Keys.V && Clipboard.ContainsText()) {
				string oldStuff = Text;
				// Clipboard text goes in at the caret, and non-alphanumerics are dropped
				// afterwards.
				oldStuff = oldStuff.Substring(0, SelectionStart) + Clipboard.GetText() + oldStuff.Substring(SelectionStart);
				string goodStuff = "";
				for (int i=0; i<oldStuff.Length; i++)
					if (Char.IsLetterOrDigit(oldStuff[i]))
						goodStuff+=oldStuff[i];
				// With MaxCharacters 5 and a paste that yields "ABC12XY", this box keeps "ABC12"
				// and "XY" is forwarded.
				if (goodStuff.Length>MaxCharacters) {
					Text = goodStuff.Substring(0, MaxCharacters);
					if (GoNextEvent!=null)
						GoNextEvent(this, new QueuedTextBoxEventArgs(QueuedTextBoxDirection.Forward, goodStuff.Substring(MaxCharacters)));
				} else {
					Text = goodStuff;
				}
				// Handling the key stops the default paste, so the text is not inserted a second
				// time.
				e.Handled = true;
				Clipboard.Clear();
			}
		}

		private void QueuedTextBox_TextChanged(object sender, EventArgs e) {
			changed(Text);
		}
		#endregion

		#region EventManagers
		/// <summary>
		/// Filters newText to letters and digits, keeps the first MaxCharacters and forwards the
		/// rest. For example, "AB-12CD34" becomes "AB12C", and "D34" is passed on.
		/// </summary>
		private void changed(string newText) {
			string goodStuff = ""; // this will hold alphanumerica text
			for (int i=0; i<newText.Length; i++)
				if (Char.IsLetterOrDigit(newText[i]))
					goodStuff+= newText[i];
			string extraStuff = ""; // this will hold anything that has to be passed to the next box because of the restriction
			int start = SelectionStart;
			
			if (goodStuff.Length>MaxCharacters) {
				extraStuff = goodStuff.Substring(MaxCharacters);
				Text = goodStuff.Substring(0, MaxCharacters);
			} else {
				Text = goodStuff;
			}
			// This fires whenever the box is full, even when there is no overflow to pass on.
			if (Text.Length==MaxCharacters)
				if (GoNextEvent!=null)
					GoNextEvent(this, new QueuedTextBoxEventArgs(QueuedTextBoxDirection.Forward, extraStuff));
			// Assigning Text moves the caret, so its earlier position is restored.
			SelectionStart = start;
		}

		#endregion

		#region Properties
		/// <summary>
		/// maximum number of characters the textbox is allowed to hold before firing events to some other textbox
		/// </summary>
		public int MaxCharacters {
			get {
				return maxCharacters;
			}
			set {
				// Zero or negative values are ignored. Existing text is not trimmed to a new
				// smaller limit.
				if ((value>0) && (value!=maxCharacters))
				maxCharacters = value;
			}
		}
		#endregion

		#region Interface For User
		/// <summary>
		/// Pass in the data from an event to populate this textbox
		/// </summary>
		public void HandleVisit(object sender, QueuedTextBoxEventArgs e) {
			if (e.Direction == QueuedTextBoxDirection.Forward) {
				Focus();
				// Incoming data is placed ahead of the existing text, and the caret lands just
				// after it.
				changed(e.DataToInsert+Text);
				SelectionStart = e.DataToInsert.Length;
			} else {
				// e.direction == backwards
				Focus();
				SelectionStart = Text.Length;
				
			}
		}
		#endregion
	}
}
