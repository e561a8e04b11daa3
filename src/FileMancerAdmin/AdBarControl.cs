/*
 * Shows one rotating entry from a fixed table of captions, where each entry's category picks its
 * icon, its tooltip text and the target opened on click. ShowNextAd draws a random table index,
 * skips entries in the hidden category, and updates the picture, the label and both tooltips. The
 * constructor calls it once, and the timer calls it again every ten minutes outside design mode.
 * currentAdIndex is the shared state: ShowNextAd writes it and the click handler reads it to
 * choose the target to start. The category value is also an index into the image list and the
 * filename array, so all three must keep the same order of ten.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Resources;
using System.Diagnostics;

namespace FileMancerAdmin
{
    //
    // Encapsulates the ad control.
    //
    public class AdBarControl : UserControl
    {
        /// <summary>
        /// The values 0 to 9 are used directly as indexes into il_AdImages and categoryToFilename,
        /// so adding a category needs an image and a filename at the same position.
        /// </summary>
        private enum AdCategory
        {
            Group0 = 0,
            Group1 = 1,
            Group2 = 2,
            Group3 = 3,
            Group4 = 4,
            Group5 = 5,
            Group6 = 6,
            Group7 = 7,
            Group8 = 8,
            Group9 = 9
        }

        /// <summary>
        /// Pairs a caption with the category that decides its icon, tooltip and click target.
        /// </summary>
        private class AdEntry
        {
            internal AdCategory Category;
            internal string Caption;

            internal AdEntry(AdCategory category, string caption) { this.Category = category; this.Caption = caption; }
        }

        // Category that is never shown.
        private const AdCategory HiddenCategory = AdCategory.Group5;

        // Filenames of each ad category:
        private readonly string[] categoryToFilename = new[]
        {
            StringTable.GetText119(),
            StringTable.GetText120(),
            StringTable.GetText121(), StringTable.GetText122(), StringTable.GetText123(), StringTable.GetText124(), StringTable.GetText125(),
            StringTable.GetText126(), StringTable.GetText127(), StringTable.GetText128()
         };
        /// <summary>
        /// The table holds 119 entries: Group0 11, Group1 11, Group2 16, Group3 19, Group4 6,
        /// Group5 7, Group6 6, Group7 12, Group9 6, and Group8 25 across two runs. Every entry is
        /// drawn with equal weight, so a category shows in proportion to its count. For example,
        /// Group8 covers 25 of the 112 entries that can be shown.
        /// </summary>
        private readonly AdEntry[] ads = new[]
        {
            new AdEntry(AdCategory.Group0, StringTable.GetText129()),
            new AdEntry(AdCategory.Group0, StringTable.GetText130()),
            new AdEntry(AdCategory.Group0, StringTable.GetText131()),
            new AdEntry(AdCategory.Group0, StringTable.GetText132()),
            new AdEntry(AdCategory.Group0, StringTable.GetText133()),
            new AdEntry(AdCategory.Group0, StringTable.GetText134()),
            new AdEntry(AdCategory.Group0, StringTable.GetText135()),
            new AdEntry(AdCategory.Group0, StringTable.GetText136()),
            new AdEntry(AdCategory.Group0, StringTable.GetText137()),
            new AdEntry(AdCategory.Group0, StringTable.GetText138()),
            new AdEntry(AdCategory.Group0, StringTable.GetText139()),
            new AdEntry(AdCategory.Group1, StringTable.GetText140()),
            new AdEntry(AdCategory.Group1, StringTable.GetText141()),
            new AdEntry(AdCategory.Group1, StringTable.GetText142()),
            new AdEntry(AdCategory.Group1, StringTable.GetText143()),
            new AdEntry(AdCategory.Group1, StringTable.GetText144()),
            new AdEntry(AdCategory.Group1, StringTable.GetText145()),
            new AdEntry(AdCategory.Group1, StringTable.GetText146()),
            new AdEntry(AdCategory.Group1, StringTable.GetText147()),
            new AdEntry(AdCategory.Group1, StringTable.GetText148()),
            new AdEntry(AdCategory.Group1, StringTable.GetText149()),
            new AdEntry(AdCategory.Group1, StringTable.GetText150()),
            new AdEntry(AdCategory.Group2, StringTable.GetText151()),
            new AdEntry(AdCategory.Group2, StringTable.GetText152()),
            new AdEntry(AdCategory.Group2, StringTable.GetText153()),
            new AdEntry(AdCategory.Group2, StringTable.GetText154()),
            new AdEntry(AdCategory.Group2, StringTable.GetText155()),
            new AdEntry(AdCategory.Group2, StringTable.GetText156()),
            new AdEntry(AdCategory.Group2, StringTable.GetText157()),
            new AdEntry(AdCategory.Group2, StringTable.GetText158()),
            new AdEntry(AdCategory.Group2, StringTable.GetText159()),
            new AdEntry(AdCategory.Group2, StringTable.GetText160()),
            new AdEntry(AdCategory.Group2, StringTable.GetText161()),
            new AdEntry(AdCategory.Group2, StringTable.GetText162()),
            new AdEntry(AdCategory.Group2, StringTable.GetText163()),
            new AdEntry(AdCategory.Group2, StringTable.GetText164()),
            new AdEntry(AdCategory.Group2, StringTable.GetText165()),
            new AdEntry(AdCategory.Group2, StringTable.GetText166()),
            new AdEntry(AdCategory.Group3, StringTable.GetText167()),
            new AdEntry(AdCategory.Group3, StringTable.GetText168()),
            new AdEntry(AdCategory.Group3, StringTable.GetText169()),
            new AdEntry(AdCategory.Group3, StringTable.GetText170()),
            new AdEntry(AdCategory.Group3, StringTable.GetText171()),
            new AdEntry(AdCategory.Group3, StringTable.GetText172()),
            new AdEntry(AdCategory.Group3, StringTable.GetText173()),
            new AdEntry(AdCategory.Group3, StringTable.GetText174()),
            new AdEntry(AdCategory.Group3, StringTable.GetText175()),
            new AdEntry(AdCategory.Group3, StringTable.GetText176()),
            new AdEntry(AdCategory.Group3, StringTable.GetText177()),
            new AdEntry(AdCategory.Group3, StringTable.GetText178()),
            new AdEntry(AdCategory.Group3, StringTable.GetText179()),
            new AdEntry(AdCategory.Group3, StringTable.GetText180()),
            new AdEntry(AdCategory.Group3, StringTable.GetText181()),
            new AdEntry(AdCategory.Group3, StringTable.GetText182()),
            new AdEntry(AdCategory.Group3, StringTable.GetText183()),
            new AdEntry(AdCategory.Group3, StringTable.GetText184()),
            new AdEntry(AdCategory.Group3, StringTable.GetText185()),
            new AdEntry(AdCategory.Group4, StringTable.GetText186()),
            new AdEntry(AdCategory.Group4, StringTable.GetText187()),
            new AdEntry(AdCategory.Group4, StringTable.GetText188()),
            new AdEntry(AdCategory.Group4, StringTable.GetText189()),
            new AdEntry(AdCategory.Group4, StringTable.GetText190()),
            new AdEntry(AdCategory.Group4, StringTable.GetText191()),
            new AdEntry(AdCategory.Group5, StringTable.GetText192()),
            new AdEntry(AdCategory.Group5, StringTable.GetText193()),
            new AdEntry(AdCategory.Group5, StringTable.GetText194()),
            new AdEntry(AdCategory.Group5, StringTable.GetText195()),
            new AdEntry(AdCategory.Group5, StringTable.GetText196()),
            new AdEntry(AdCategory.Group5, StringTable.GetText197()),
            new AdEntry(AdCategory.Group5, StringTable.GetText198()),
            new AdEntry(AdCategory.Group6, StringTable.GetText199()),
            new AdEntry(AdCategory.Group6, StringTable.GetText200()),
            new AdEntry(AdCategory.Group6, StringTable.GetText201()),
            new AdEntry(AdCategory.Group6, StringTable.GetText202()),
            new AdEntry(AdCategory.Group6, StringTable.GetText203()),
            new AdEntry(AdCategory.Group6, StringTable.GetText204()),
            new AdEntry(AdCategory.Group7, StringTable.GetText205()),
            new AdEntry(AdCategory.Group7, StringTable.GetText206()),
            new AdEntry(AdCategory.Group7, StringTable.GetText207()),
            new AdEntry(AdCategory.Group7, StringTable.GetText208()),
            new AdEntry(AdCategory.Group7, StringTable.GetText209()),
            new AdEntry(AdCategory.Group7, StringTable.GetText210()),
            new AdEntry(AdCategory.Group7, StringTable.GetText211()),
            new AdEntry(AdCategory.Group7, StringTable.GetText212()),
            new AdEntry(AdCategory.Group7, StringTable.GetText213()),
            new AdEntry(AdCategory.Group7, StringTable.GetText214()),
            new AdEntry(AdCategory.Group7, StringTable.GetText215()),
            new AdEntry(AdCategory.Group7, StringTable.GetText216()),
            new AdEntry(AdCategory.Group8, StringTable.GetText217()),
            new AdEntry(AdCategory.Group8, StringTable.GetText218()),
            new AdEntry(AdCategory.Group8, StringTable.GetText219()),
            new AdEntry(AdCategory.Group8, StringTable.GetText220()),
            new AdEntry(AdCategory.Group8, StringTable.GetText221()),
            new AdEntry(AdCategory.Group8, StringTable.GetText222()),
            new AdEntry(AdCategory.Group8, StringTable.GetText223()),
            new AdEntry(AdCategory.Group8, StringTable.GetText224()),
            new AdEntry(AdCategory.Group8, StringTable.GetText225()),
            new AdEntry(AdCategory.Group8, StringTable.GetText226()),
            new AdEntry(AdCategory.Group8, StringTable.GetText227()),
            new AdEntry(AdCategory.Group8, StringTable.GetText228()),
            new AdEntry(AdCategory.Group8, StringTable.GetText229()),
            new AdEntry(AdCategory.Group8, StringTable.GetText230()),
            new AdEntry(AdCategory.Group8, StringTable.GetText231()),
            new AdEntry(AdCategory.Group8, StringTable.GetText232()),
            new AdEntry(AdCategory.Group9, StringTable.GetText233()),
            new AdEntry(AdCategory.Group9, StringTable.GetText234()),
            new AdEntry(AdCategory.Group9, StringTable.GetText235()),
            new AdEntry(AdCategory.Group9, StringTable.GetText236()),
            new AdEntry(AdCategory.Group9, StringTable.GetText237()),
            new AdEntry(AdCategory.Group9, StringTable.GetText238()),
            new AdEntry(AdCategory.Group8, StringTable.GetText239()),
            new AdEntry(AdCategory.Group8, StringTable.GetText240()),
            new AdEntry(AdCategory.Group8, StringTable.GetText241()),
            new AdEntry(AdCategory.Group8, StringTable.GetText242()),
            new AdEntry(AdCategory.Group8, StringTable.GetText243()),
            new AdEntry(AdCategory.Group8, StringTable.GetText244()),
            new AdEntry(AdCategory.Group8, StringTable.GetText245()),
            new AdEntry(AdCategory.Group8, StringTable.GetText246()),
            new AdEntry(AdCategory.Group8, StringTable.GetText247())
        };

        //
        // Fields.
        //
        private int currentAdIndex = -1;
        /// <summary>
        /// A single generator serves the whole lifetime of the control; draws do not depend on the
        /// entry shown before, so the same entry can come up twice in a row.
        /// </summary>
        private Random rng = new Random();

        // Designer fields.
        private IContainer components;
        private Label lbl_Message;
        private ToolTip tt;
        private PictureBox pic_ImageWithMessage;
        private ImageList il_AdImages;
        /// <summary>
        /// Drives ShowNextAd_Handler; it is created inside components, so disposing the control
        /// disposes the timer too.
        /// </summary>
        private Timer tmr_NextAd;

        //
        // Constructor.
        //
        internal AdBarControl()
        {
            // InitializeComponent must run first because ShowNextAd writes to the label, picture
            // and tooltips that it creates. Picking the first entry here also gives currentAdIndex
            // a valid value before any click can arrive.
            InitializeComponent();
            ShowNextAd();
        }

        //
        // Internal methods.
        //
        private void ShowNextAd()
        {
            // Pick the next ad.
            do
            {
                // rng.Next(ads.Length) returns 0 to 118, so the index always falls inside the
                // table. A draw that lands in Group5, 7 times in 119, is discarded and drawn
                // again.
                currentAdIndex = rng.Next(ads.Length);
            } while (currentAdIndex == -1 || ads[currentAdIndex].Category == HiddenCategory);
            AdEntry ad = ads[currentAdIndex];

            // Display the next ad.
            this.pic_ImageWithMessage.Image = this.il_AdImages.Images[(int)ad.Category];
            this.lbl_Message.Text = ad.Caption;
            // The tooltip is built from two fixed pieces placed around the category's filename.
            // For example, a Group3 entry uses categoryToFilename[3].
            string message = StringTable.GetText248() + this.categoryToFilename[(int)ad.Category] + StringTable.GetText249();
            this.tt.SetToolTip(this.lbl_Message, message);
            // Both controls get the same text, which replaces the tooltip set in
            // InitializeComponent.
            this.tt.SetToolTip(this.pic_ImageWithMessage, message);
        }

        //
        // Event handlers.
        //
        private void ShowNextAd_Handler(object sender, EventArgs e)
        {
            // The entry only changes at run time; in design mode a tick leaves it as it is.
            if (!this.DesignMode)
            {
                this.ShowNextAd();
            }
        }
        private void AdClicked_Handler(object sender, EventArgs e)
        {
            // The constructor has already run ShowNextAd, so currentAdIndex is never -1 by the
            // time a click arrives.
            AdEntry ad = this.ads[currentAdIndex];
            // The target is a fixed prefix joined to the filename of the current entry's category;
            // the caption plays no part in it.
            string filename = StringTable.GetText250() + this.categoryToFilename[(int)ad.Category];
            try
            {
                // Any exception thrown while starting the target is caught and dropped, so a
                // target that cannot be opened leaves the control as it was.
                Process.Start(filename);
            }
            catch (Exception) { }
        }

        //
        // Designer code.
        //
        protected override void Dispose(bool disposing)
        {
            // components owns the image list, the tooltip and the timer, so disposing it also
            // stops the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label and the picture share AdClicked_Handler, so a click on either one opens the
        /// same target. The starting label text and the shared starting tooltip are overwritten by
        /// the constructor's ShowNextAd call. The image list is loaded from the resource stream,
        /// and its positions 0 to 9 must match AdCategory. The timer starts enabled with an
        /// interval of 600000 ms, which is ten minutes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdBarControl));
            this.lbl_Message = new Label();
            this.pic_ImageWithMessage = new PictureBox();
            this.il_AdImages = new ImageList(this.components);
            this.tt = new ToolTip(this.components);
            this.tmr_NextAd = new Timer(this.components);
            ((ISupportInitialize)this.pic_ImageWithMessage).BeginInit();
            this.SuspendLayout();
            //
            // lbl_Message
            //
            this.lbl_Message.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_Message.AutoEllipsis = true;
            this.lbl_Message.BackColor = SystemColors.Info;
            this.lbl_Message.BorderStyle = BorderStyle.FixedSingle;
            this.lbl_Message.Cursor = Cursors.Hand;
            this.lbl_Message.ForeColor = SystemColors.HotTrack;
            this.lbl_Message.Location = new Point(37, 2);
            this.lbl_Message.Name = StringTable.GetText251();
            this.lbl_Message.Padding = new Padding(3, 0, 0, 0);
            this.lbl_Message.Size = new Size(480, 33);
            this.lbl_Message.TabIndex = 3;
            this.lbl_Message.Text = StringTable.GetText165();
            this.lbl_Message.TextAlign = ContentAlignment.MiddleLeft;
            this.tt.SetToolTip(this.lbl_Message, StringTable.GetText252());
            this.lbl_Message.Click += new EventHandler(this.AdClicked_Handler);
            //
            // pic_ImageWithMessage
            //
            this.pic_ImageWithMessage.Cursor = Cursors.Hand;
            this.pic_ImageWithMessage.Image = (Image)resources.GetObject(StringTable.GetText253());
            this.pic_ImageWithMessage.InitialImage = null;
            this.pic_ImageWithMessage.Location = new Point(2, 2);
            this.pic_ImageWithMessage.Margin = new Padding(0);
            this.pic_ImageWithMessage.Name = StringTable.GetText254();
            this.pic_ImageWithMessage.Size = new Size(33, 32);
            this.pic_ImageWithMessage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic_ImageWithMessage.TabIndex = 2;
            this.pic_ImageWithMessage.TabStop = false;
            this.tt.SetToolTip(this.pic_ImageWithMessage, StringTable.GetText252());
            this.pic_ImageWithMessage.Click += new EventHandler(this.AdClicked_Handler);
            //
            // il_AdImages
            //
            this.il_AdImages.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetText255());
            this.il_AdImages.TransparentColor = Color.Transparent;
            this.il_AdImages.Images.SetKeyName(0, StringTable.GetText256());
            this.il_AdImages.Images.SetKeyName(1, StringTable.GetText257());
            this.il_AdImages.Images.SetKeyName(2, StringTable.GetText258());
            this.il_AdImages.Images.SetKeyName(3, StringTable.GetText259());
            this.il_AdImages.Images.SetKeyName(4, StringTable.GetText260());
            this.il_AdImages.Images.SetKeyName(5, StringTable.GetText261());
            this.il_AdImages.Images.SetKeyName(6, StringTable.GetText262());
            this.il_AdImages.Images.SetKeyName(7, StringTable.GetText263());
            this.il_AdImages.Images.SetKeyName(8, StringTable.GetText264());
            this.il_AdImages.Images.SetKeyName(9, StringTable.GetText265());
            //
            // tmr_NextAd
            //
            this.tmr_NextAd.Enabled = true;
            this.tmr_NextAd.Interval = 600000;
            this.tmr_NextAd.Tick += new EventHandler(this.ShowNextAd_Handler);
            //
            // AdBarControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.pic_ImageWithMessage);
            this.Name = StringTable.GetText266();
            this.Size = new Size(518, 36);
            ((ISupportInitialize)this.pic_ImageWithMessage).EndInit();
            this.ResumeLayout(false);
        }
    }
}
