/*
 * An owner-drawn ComboBox that paints each entry as an optional image from its ImageList followed
 * by text, together with the item class it understands. OnDrawItem handles three cases. With no
 * index, it draws the combo's own Text. For an ImageComboItem, it draws the optional image, bold
 * text if marked, and the item's own color unless that color is Transparent. Any other object is
 * drawn with its ToString. Text is always offset by the image width, so entries line up whether or
 * not they have an image.
 */
using System.Windows.Forms;
using System.Drawing;

namespace qualelia.Utility.Controls
{
    public class ImageCombo : ComboBox
    {
        private ImageList imgs = new ImageList();

        public ImageCombo()
        {
            // Makes the ComboBox call OnDrawItem for every entry, with all entries the same
            // height.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public ImageList ImageList
        {
            get { return imgs; }
            set { imgs = value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            // An index of -1 means no item is being drawn, for example an empty selection, so the
            // combo's Text is drawn instead.
            if (e.Index < 0)
            {
                e.Graphics.DrawString(
                      this.Text,
                      e.Font,
                      new SolidBrush(e.ForeColor),
                      e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);
            }
            else if (Items[e.Index].GetType() == typeof(ImageComboItem))
            {
                // This branch runs only when the item's runtime type is exactly ImageComboItem. A
                // subclass falls to the last branch and is drawn through ToString.
                var item = (ImageComboItem)Items[e.Index];
                // Transparent is used as the "no color set" value, which is also the item's
                // default, so such items use the combo's foreground.
                var color = item.ForeColor == Color.FromKnownColor(KnownColor.Transparent) ? e.ForeColor : item.ForeColor;
                var font = item.Mark ? new Font(e.Font, FontStyle.Bold) : e.Font;
                // The text is indented in both branches. With 16×16 images, text starts 16 px from
                // the left edge even when ImageIndex is -1 and no image is drawn.
                if (item.ImageIndex != -1)
                {
                    ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
                    e.Graphics.DrawString(
                              item.Text,
                              font,
                              new SolidBrush(color),
                              e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);
                }
                else
                {
                    e.Graphics.DrawString(
                              item.Text,
                              font,
                              new SolidBrush(color),
                              e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);
                }
            }
            else // normal item
            {
                e.Graphics.DrawString(
                      Items[e.Index].ToString(),
                      e.Font,
                      new SolidBrush(e.ForeColor),
                      e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);
            }
            // Raises the DrawItem event after the custom drawing.
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// Represents ComboBox item for ImageCombobox. Contain also index to image in imagelist.
    /// </summary>
    public class ImageComboItem
    {
        /// <summary>
        /// Transparent here tells OnDrawItem to use the combo's own foreground color.
        /// </summary>
        private Color foreColor = Color.FromKnownColor(KnownColor.Transparent);
        /// <summary>
        /// -1 means the item has no image.
        /// </summary>
        private int imageIndex = -1;
        private bool mark;
        private object tag;
        private string text;

        public ImageComboItem() { }

        public ImageComboItem(string text)
        {
            this.text = text;
        }

        public ImageComboItem(string text, int imageIndex)
        {
            this.text = text;
            this.imageIndex = imageIndex;
        }

        public ImageComboItem(string text, int imageIndex, bool mark)
        {
            this.text = text;
            this.imageIndex = imageIndex;
            this.mark = mark;
        }

        public ImageComboItem(string text, int imageIndex, bool mark, Color foreColor)
        {
            this.text = text;
            this.imageIndex = imageIndex;
            this.mark = mark;
            this.foreColor = foreColor;
        }

        /// <summary>
        /// The constructors fill only the fields they take. The rest keep the defaults: no image,
        /// not bold, combo color and no tag.
        /// </summary>
        public ImageComboItem(string text, int imageIndex, bool mark, Color foreColor, object tag)
        {
            this.text = text;
            this.imageIndex = imageIndex;
            this.mark = mark;
            this.foreColor = foreColor;
            this.tag = tag;
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; }
        }

        public bool Mark
        {
            get { return mark; }
            set { mark = value; }
        }

        /// <summary>
        /// Public tag, so you can attach some object information to each combo item.
        /// </summary>
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public string Text{
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// ComboBox uses this as the item's text, for example for its Text when the item is
        /// selected and no DisplayMember is set.
        /// </summary>
        public override string ToString(){
            return text;
        }
    } 
}
