using System;
using System.Drawing;
using System.Windows.Forms;

namespace DriverSetup
{
    /// <summary>
    /// A vertical scroll bar drawn from images: the channel in ChannelColor, an arrow at each end
    /// and the thumb (middle image stretched, bottom image at its lower end) where Value lies
    /// between Minimum and Maximum. Only what the user does raises Scroll; setting Maximum or
    /// Value from code just repaints the bar.
    /// </summary>
    public class CustomScrollbar : UserControl
    {
        private int m_Minimum = 0;
        private int m_Maximum = 100;
        private int m_Value = 0;
        private bool m_bDrag = false;//正在拖动滑块
        private int m_DragOffset = 0;//鼠标到滑块顶端的距离

        public new event EventHandler Scroll;

        public Color ChannelColor { get; set; }
        public Image UpArrowImage { get; set; }
        public Image DownArrowImage { get; set; }
        public Image ThumbMiddleImage { get; set; }
        public Image ThumbBottomImage { get; set; }
        public int SmallChange { get; set; }
        public int LargeChange { get; set; }

        public CustomScrollbar()
        {
            SmallChange = 1;
            LargeChange = 10;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Minimum
        {
            get { return m_Minimum; }
            set { m_Minimum = value; Value = m_Value; }
        }

        public int Maximum
        {
            get { return m_Maximum; }
            set
            {
                // ReadyInstallForm sets this on every paint, so an unchanged value repaints nothing.
                if (m_Maximum == value)
                    return;
                m_Maximum = value;
                Value = m_Value;
            }
        }

        public int Value
        {
            get { return m_Value; }
            set
            {
                m_Value = Math.Max(m_Minimum, Math.Min(m_Maximum, value));
                Invalidate();
            }
        }

        private static int ImageHeight(Image image)
        {
            return image == null ? 0 : image.Height;
        }

        private int ChannelHeight
        {
            get { return Height - ImageHeight(UpArrowImage) - ImageHeight(DownArrowImage); }
        }

        /// <summary>
        /// The thumb takes the share of one page (LargeChange) in the whole range, but never less
        /// than its bottom image and 10 px.
        /// </summary>
        private int ThumbHeight
        {
            get
            {
                int h = ChannelHeight * LargeChange / Math.Max(1, m_Maximum - m_Minimum + LargeChange);
                return Math.Min(ChannelHeight, Math.Max(h, ImageHeight(ThumbBottomImage) + 10));
            }
        }

        private int ThumbTop
        {
            get
            {
                int range = m_Maximum - m_Minimum;
                int track = ChannelHeight - ThumbHeight;
                return ImageHeight(UpArrowImage) + (range > 0 ? track * (m_Value - m_Minimum) / range : 0);
            }
        }

        /// <summary>
        /// Moves to value for the user, within Minimum..Maximum, and raises Scroll if it moved.
        /// </summary>
        private void ScrollTo(int value)
        {
            int old = m_Value;
            Value = value;
            if (m_Value != old && Scroll != null)
                Scroll(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush channel = new SolidBrush(ChannelColor))
                g.FillRectangle(channel, 0, 0, Width, Height);
            int up = ImageHeight(UpArrowImage);
            int down = ImageHeight(DownArrowImage);
            int bottom = ImageHeight(ThumbBottomImage);
            int top = ThumbTop;
            int height = ThumbHeight;
            if (UpArrowImage != null)
                g.DrawImage(UpArrowImage, new Rectangle(0, 0, Width, up));
            if (DownArrowImage != null)
                g.DrawImage(DownArrowImage, new Rectangle(0, Height - down, Width, down));
            if (ThumbMiddleImage != null)
                g.DrawImage(ThumbMiddleImage, new Rectangle(0, top, Width, height - bottom));
            if (ThumbBottomImage != null)
                g.DrawImage(ThumbBottomImage, new Rectangle(0, top + height - bottom, Width, bottom));
            base.OnPaint(e);
        }

        /// <summary>
        /// The arrows move by SmallChange, the channel above or below the thumb by LargeChange, and
        /// a press on the thumb starts a drag.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            int top = ThumbTop;
            int height = ThumbHeight;
            if (e.Y < ImageHeight(UpArrowImage))
                ScrollTo(m_Value - SmallChange);
            else if (e.Y >= Height - ImageHeight(DownArrowImage))
                ScrollTo(m_Value + SmallChange);
            else if (e.Y < top)
                ScrollTo(m_Value - LargeChange);
            else if (e.Y >= top + ThumbHeight)
                ScrollTo(m_Value + LargeChange);
            else
            {
                m_bDrag = true;
                m_DragOffset = e.Y - top;
            }
        }

        /// <summary>
        /// While dragging, the thumb's top follows the mouse and Value follows the thumb.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int track = ChannelHeight - ThumbHeight;
            if (m_bDrag && track > 0)
            {
                int pos = e.Y - m_DragOffset - ImageHeight(UpArrowImage);
                ScrollTo(m_Minimum + (int)Math.Round((double)pos * (m_Maximum - m_Minimum) / track));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_bDrag = false;
        }
    }
}
