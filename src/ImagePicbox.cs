/*
 * Swaps a picture box's background between a normal and a selected image as the mouse moves over
 * and leaves it, with a hand cursor while hovered. The image constructor and SetBackground store
 * both images, show the normal one and size the control to it. The container constructor stores no
 * images, so SetBackground supplies them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DriverSetup
{
    public class ImagePicbox : PictureBox
    {
        Image m_NorImage;
        Image m_SelImage;

        private IContainer components;

        public ImagePicbox(Image NorImage, Image SelImage)
        {
            InitializeComponent();
            m_NorImage = NorImage;
            m_SelImage = SelImage;
            BackgroundImage = NorImage;
            // The control takes the normal image's size, so a selected image of another size is
            // not resized to fit.
            this.Size = new System.Drawing.Size(NorImage.Width, NorImage.Height);
        }

        public ImagePicbox(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public void SetBackground(Image NorImage, Image SelImage)
        {
            m_NorImage = NorImage;
            m_SelImage = SelImage;
            BackgroundImage = NorImage;
            this.Size = new System.Drawing.Size(NorImage.Width, NorImage.Height);
        }

        private void ImagePicbox_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove fires on every movement, so this assignment repeats while the pointer
            // stays inside.
            BackgroundImage = m_SelImage;
            Cursor = Cursors.Hand;
        }

        private void ImagePicbox_MouseLeave(object sender, EventArgs e)
        {
            BackgroundImage = m_NorImage;
            Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Registers the hover handlers, so every constructor must call it for the swapping to
        /// work.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // ImagePicbox
            this.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.Margin = new System.Windows.Forms.Padding(0);
            SizeMode = PictureBoxSizeMode.AutoSize;
            this.MouseLeave +=new EventHandler(ImagePicbox_MouseLeave);
            this.MouseMove += new MouseEventHandler(ImagePicbox_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
