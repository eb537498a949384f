using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCheckbox
{
    /// <summary>
    /// Check box drawn in OnPaint: a box, its mark (red when Red, else green) and the caption.
    /// A click toggles Check and raises ChangeEvent; setting Check in code only repaints.
    /// </summary>
    public class PCheckBox : UserControl
    {
        public delegate void ChangeEventHandler(object sender, EventArgs e);

        public event ChangeEventHandler ChangeEvent;

        private string caption = "";
        private bool check;
        private bool red;

        /// <summary>
        /// The caption keeps its own font: a panel's font (Settings > General has a 1 pt one)
        /// does not reach it.
        /// </summary>
        public PCheckBox()
        {
            Font = new Font("Microsoft Sans Serif", 8.25F);
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Invalidate(); }
        }

        public bool Check
        {
            get { return check; }
            set { check = value; Invalidate(); }
        }

        public bool Red
        {
            get { return red; }
            set { red = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            Check = !Check;
            base.OnClick(e);
            if (ChangeEvent != null)
                ChangeEvent(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(12, Height - 2);
            e.Graphics.FillRectangle(Brushes.White, 0, 1, size, size);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 1, size, size);
            if (check)
                e.Graphics.FillRectangle(red ? Brushes.Red : Brushes.Green, 3, 4, size - 5, size - 5);
            TextRenderer.DrawText(e.Graphics, caption, Font, new Point(size + 4, 0), ForeColor);
        }
    }
}
