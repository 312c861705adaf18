// Stand-in for the MichyPrima.ManilaDotNetSDK list control: only the members the program uses.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MichyPrima.ManilaDotNetSDK
{
    /// <summary>
    /// Draws its items as rows in YIndex order and scrolls when they don't fit; a click on a row
    /// flips that item's Checked.
    /// </summary>
    public class KListControl : ScrollableControl
    {
        private List<ManilaPanelCheckBoxItem> elementi = new List<ManilaPanelCheckBoxItem>();

        public KListControl()
        {
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
        }

        public int Count
        {
            get { return this.elementi.Count; }
        }

        public ManilaPanelCheckBoxItem this[int index]
        {
            get { return this.elementi[index]; }
        }

        public void AddItem(ManilaPanelCheckBoxItem item)
        {
            this.elementi.Add(item);
            this.Aggiorna();
        }

        public void RemoveItem(ManilaPanelCheckBoxItem item)
        {
            this.elementi.Remove(item);
            this.Aggiorna();
        }

        private List<ManilaPanelCheckBoxItem> Righe()
        {
            List<ManilaPanelCheckBoxItem> righe = new List<ManilaPanelCheckBoxItem>(this.elementi);
            righe.Sort(delegate(ManilaPanelCheckBoxItem a, ManilaPanelCheckBoxItem b) { return a.YIndex.CompareTo(b.YIndex); });
            return righe;
        }

        private void Aggiorna()
        {
            int altezza = 0;
            foreach (ManilaPanelCheckBoxItem item in this.elementi)
                altezza += item.Height;
            this.AutoScrollMinSize = new Size(0, altezza);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int y = this.AutoScrollPosition.Y;
            int larghezza = this.ClientSize.Width;
            foreach (ManilaPanelCheckBoxItem item in this.Righe())
            {
                ControlPaint.DrawCheckBox(e.Graphics, 4, y + 4, 14, 14, item.Checked ? ButtonState.Checked : ButtonState.Normal);
                e.Graphics.DrawString(item.MainText, this.Font, Brushes.Black, 22, y + 4);
                e.Graphics.DrawString(item.SecondaryText, this.Font, Brushes.Gray,
                    new RectangleF(22, y + 6 + this.Font.Height, larghezza - 24, item.Height - this.Font.Height - 8));
                if (item.ShowSeparator)
                    e.Graphics.DrawLine(Pens.Gray, 0, y + item.Height - 1, larghezza, y + item.Height - 1);
                y += item.Height;
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int y = this.AutoScrollPosition.Y;
            foreach (ManilaPanelCheckBoxItem item in this.Righe())
            {
                if (e.Y >= y && e.Y < y + item.Height)
                {
                    item.Checked = !item.Checked;
                    this.Invalidate();
                    break;
                }
                y += item.Height;
            }
            base.OnMouseDown(e);
        }
    }
}
