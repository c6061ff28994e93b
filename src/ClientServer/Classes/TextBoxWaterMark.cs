/*
 * Paints a watermark over an empty TextBox after its own painting, and repaints on focus changes
 * so the watermark hides or shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClientServer
{
    /// <summary>
    /// A TextBox that shows WaterMarkText in WaterMarkColor while it is empty and unfocused.
    /// </summary>
    public class TextBoxWaterMark : TextBox
    {
        public string WaterMarkText { get; set; }

        public Color WaterMarkColor { get; set; } = Color.Gray;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0xF is WM_PAINT; drawing after base.WndProc puts the text on top of the box's own
            // painting.
            if (m.Msg == 0xF && Text.Length == 0 && !Focused)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, WaterMarkText, Font, ClientRectangle, WaterMarkColor, BackColor, TextFormatFlags.Left);
                }
            }
        }

        /// <summary>
        /// Invalidate forces the WM_PAINT in which the watermark is drawn or left out.
        /// </summary>
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }

        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }
}
