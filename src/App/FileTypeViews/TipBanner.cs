using System;
using System.Windows.Forms;
using Resources;

namespace App.FileTypeViews
{
  /// <summary>
  /// Banner that shows one of ten rotating items, each pairing a text with an entry of Distribution
  /// and an image from each icon list by the same index.
  /// </summary>
  internal class TipBanner : UserControl
  {
    /// <summary>
    /// Starting at 5 keeps the first pick off item 5.
    /// </summary>
    private int _lastIconIndex = 5;
    private int _index = (-1);
    private readonly Random _random = new Random();

    /// <summary>
    /// Indexed by BannerKind value, so it must keep ten entries in the same order as the enum and
    /// both image lists.
    /// </summary>
    private readonly string[] Distribution = {
      StringTable.GetText119(), StringTable.GetText120(),
      StringTable.GetText121(), StringTable.GetText122(),
      StringTable.GetText123(),
      StringTable.GetText124(),
      StringTable.GetText125(), StringTable.GetText126(),
      StringTable.GetText127(), StringTable.GetText128()
    };

    private readonly BannerItem[] Items = {
      new BannerItem(BannerKind.Slot0, StringTable.GetText134()),
      new BannerItem(BannerKind.Slot1, StringTable.GetString493()),
      new BannerItem(BannerKind.Slot2, StringTable.GetString494()),
      new BannerItem(BannerKind.Slot3, StringTable.GetString495()),
      new BannerItem(BannerKind.Slot4, StringTable.GetString496()),
      new BannerItem(BannerKind.Slot5, StringTable.GetString497()),
      new BannerItem(BannerKind.Slot6, StringTable.GetString498()),
      new BannerItem(BannerKind.Slot7, StringTable.GetString499()),
      new BannerItem(BannerKind.Slot8, StringTable.GetString500()),
      new BannerItem(BannerKind.Slot9, StringTable.GetString501())
    };

    internal TipBanner()
    {
      InitializeComponent();
      UpdateText();

      // The timer is not started in the designer, so the banner only rotates at run time.
      if (!DesignMode) _shortTimer.Start();
    }

    private void UpdateText()
    {
      // Redraws until the pick differs from _lastIconIndex; Random.Next never returns -1, so only
      // the second test can repeat. _lastIconIndex is never updated, so two ticks in a row can
      // show the same item.
      do
      {
        _index = _random.Next(Items.Length);
      } while (_index == (-1) || _index == _lastIconIndex);

      var item = Items[_index];
      // The enum value doubles as the index into Distribution and both image lists; an item whose
      // kind exceeds 9 would throw here or below.
      var kindIndex = (int)item.kind;
      var distName = Distribution[kindIndex];
      _distributionLabel.Text = item.text;
      _versionLabel.Text = StringTable.GetString502() + distName + StringTable.GetString503();
      _srcLink.Text = StringTable.GetString504() + distName;
      _itemPictureBox.Image = _iconList.Images[kindIndex];
      _icon.Image = _iconListVert.Images[kindIndex];
    }

    private void ChangeIconTimer_Tick(object sender, EventArgs e)
    {
      UpdateText();
    }

    private void LinkLabel_LinkClicked(object sender,
      LinkLabelLinkClickedEventArgs e) => OpenLink();

    private void ItemPictureBox_Click(object sender, EventArgs e)
    {
      OpenLink();
    }

    private void IconPictureBox_Click(object sender, EventArgs e) =>
      OpenLink();

    private void OpenLink()
    {
      try
      {
        // The link target is built from the label text that UpdateText sets. Failures to start a
        // handler are swallowed so a click never breaks the form.
        System.Diagnostics.Process.Start(StringTable.GetString505() + _srcLink.Text);
      }
      catch (Exception)
      { }
    }

    private void FileMancerPictureBox_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start(StringTable.GetString506());
      }
      catch (Exception)
      { }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && Components != null)
        Components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer Components;

    private PictureBox _fileMancerPictureBox;
    private PictureBox _icon;
    private LinkLabel _srcLink;
    private Label _versionLabel;
    private Label _titleLabel;
    private Label _distributionLabel;
    private PictureBox _itemPictureBox;
    private Label _updateLabel;
    private Panel _topSep;
    private ImageList _iconList;
    private ImageList _iconListVert;
    private Timer _shortTimer;

    private void InitializeComponent()
    {
      Components = new System.ComponentModel.Container();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(TipBanner));
      _fileMancerPictureBox = new PictureBox();
      _icon = new PictureBox();
      _srcLink = new LinkLabel();
      _versionLabel = new Label();
      _titleLabel = new Label();
      _distributionLabel = new Label();
      _itemPictureBox = new PictureBox();
      _updateLabel = new Label();
      _topSep = new Panel();
      _iconList = new ImageList(Components);
      _iconListVert = new ImageList(Components);
      _shortTimer = new Timer(Components);
      ((System.ComponentModel.ISupportInitialize)_fileMancerPictureBox).BeginInit();
      ((System.ComponentModel.ISupportInitialize)_icon).BeginInit();
      ((System.ComponentModel.ISupportInitialize)_itemPictureBox).BeginInit();
      SuspendLayout();
      // 
      // _fileMancerPictureBox
      // 
      _fileMancerPictureBox.Cursor = Cursors.Hand;
      _fileMancerPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString507());
      _fileMancerPictureBox.Location = new System.Drawing.Point(348, 49);
      _fileMancerPictureBox.Name = StringTable.GetString508();
      _fileMancerPictureBox.Size = new System.Drawing.Size(143, 32);
      _fileMancerPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
      _fileMancerPictureBox.TabIndex = 52;
      _fileMancerPictureBox.TabStop = false;
      _fileMancerPictureBox.Click += FileMancerPictureBox_Click;
      // 
      // _icon
      // 
      _icon.Cursor = Cursors.Hand;
      _icon.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString509());
      _icon.Location = new System.Drawing.Point(143, 44);
      _icon.Name = StringTable.GetString510();
      _icon.Size = new System.Drawing.Size(164, 43);
      _icon.SizeMode = PictureBoxSizeMode.StretchImage;
      _icon.TabIndex = 51;
      _icon.TabStop = false;
      _icon.Click += IconPictureBox_Click;
      // 
      // _srcLink
      // 
      _srcLink.AutoSize = true;
      _srcLink.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      _srcLink.Location = new System.Drawing.Point(279, 154);
      _srcLink.Name = StringTable.GetString511();
      _srcLink.Size = new System.Drawing.Size(233, 16);
      _srcLink.TabIndex = 49;
      _srcLink.TabStop = true;
      _srcLink.Text = StringTable.GetString512();
      _srcLink.LinkClicked += LinkLabel_LinkClicked;
      // 
      // _versionLabel
      // 
      _versionLabel.AutoSize = true;
      _versionLabel.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      _versionLabel.Location = new System.Drawing.Point(12, 154);
      _versionLabel.Name = StringTable.GetString513();
      _versionLabel.Size = new System.Drawing.Size(267, 16);
      _versionLabel.TabIndex = 48;
      _versionLabel.Text = StringTable.GetString514();
      // 
      // _titleLabel
      // 
      _titleLabel.AutoSize = true;
      _titleLabel.Font = new System.Drawing.Font(StringTable.GetString515(), 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
      _titleLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
      _titleLabel.Location = new System.Drawing.Point(313, 55);
      _titleLabel.Name = StringTable.GetString516();
      _titleLabel.Size = new System.Drawing.Size(28, 21);
      _titleLabel.TabIndex = 46;
      _titleLabel.Text = StringTable.GetString517();
      // 
      // _distributionLabel
      // 
      _distributionLabel.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      _distributionLabel.Location = new System.Drawing.Point(139, 84);
      _distributionLabel.Margin = new Padding(6, 0, 3, 0);
      _distributionLabel.Name = StringTable.GetString518();
      _distributionLabel.Size = new System.Drawing.Size(449, 50);
      _distributionLabel.TabIndex = 47;
      _distributionLabel.Text = StringTable.GetString519();
      _distributionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _itemPictureBox
      // 
      _itemPictureBox.BackgroundImageLayout = ImageLayout.Center;
      _itemPictureBox.Cursor = Cursors.Hand;
      _itemPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString520());
      _itemPictureBox.Location = new System.Drawing.Point(25, 36);
      _itemPictureBox.Name = StringTable.GetString521();
      _itemPictureBox.Size = new System.Drawing.Size(100, 100);
      _itemPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
      _itemPictureBox.TabIndex = 50;
      _itemPictureBox.TabStop = false;
      _itemPictureBox.Click += ItemPictureBox_Click;
      // 
      // _updateLabel
      // 
      _updateLabel.AutoSize = true;
      _updateLabel.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75F);
      _updateLabel.Location = new System.Drawing.Point(10, 5);
      _updateLabel.Name = StringTable.GetString522();
      _updateLabel.Size = new System.Drawing.Size(318, 16);
      _updateLabel.TabIndex = 45;
      _updateLabel.Text = StringTable.GetString523();
      // 
      // _topSep
      // 
      _topSep.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      _topSep.BorderStyle = BorderStyle.FixedSingle;
      _topSep.ForeColor = System.Drawing.SystemColors.ControlLight;
      _topSep.Location = new System.Drawing.Point(-13, -11);
      _topSep.Name = StringTable.GetString524();
      _topSep.Size = new System.Drawing.Size(618, 1);
      _topSep.TabIndex = 44;
      // 
      // _iconList
      // 
      _iconList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString525());
      _iconList.TransparentColor = System.Drawing.Color.Transparent;
      _iconList.Images.SetKeyName(0, StringTable.GetString526());
      _iconList.Images.SetKeyName(1, StringTable.GetString527());
      _iconList.Images.SetKeyName(2, StringTable.GetText258());
      _iconList.Images.SetKeyName(3, StringTable.GetString528());
      _iconList.Images.SetKeyName(4, StringTable.GetString529());
      _iconList.Images.SetKeyName(5, StringTable.GetString530());
      _iconList.Images.SetKeyName(6, StringTable.GetString531());
      _iconList.Images.SetKeyName(7, StringTable.GetText263());
      _iconList.Images.SetKeyName(8, StringTable.GetString532());
      _iconList.Images.SetKeyName(9, StringTable.GetString533());
      // 
      // _iconListVert
      // 
      _iconListVert.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString534());
      _iconListVert.TransparentColor = System.Drawing.Color.Transparent;
      _iconListVert.Images.SetKeyName(0, StringTable.GetString535());
      _iconListVert.Images.SetKeyName(1, StringTable.GetString536());
      _iconListVert.Images.SetKeyName(2, StringTable.GetString537());
      _iconListVert.Images.SetKeyName(3, StringTable.GetString538());
      _iconListVert.Images.SetKeyName(4, StringTable.GetString539());
      _iconListVert.Images.SetKeyName(5, StringTable.GetString540());
      _iconListVert.Images.SetKeyName(6, StringTable.GetString541());
      _iconListVert.Images.SetKeyName(7, StringTable.GetString542());
      _iconListVert.Images.SetKeyName(8, StringTable.GetString543());
      _iconListVert.Images.SetKeyName(9, StringTable.GetString544());
      // 
      // _shortTimer
      // 
      _shortTimer.Interval = 60000;
      _shortTimer.Tick += ChangeIconTimer_Tick;
      // 
      // TipBanner
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(_fileMancerPictureBox);
      Controls.Add(_icon);
      Controls.Add(_srcLink);
      Controls.Add(_versionLabel);
      Controls.Add(_titleLabel);
      Controls.Add(_distributionLabel);
      Controls.Add(_itemPictureBox);
      Controls.Add(_updateLabel);
      Controls.Add(_topSep);
      Name = StringTable.GetString545();
      Size = new System.Drawing.Size(593, 177);
      ((System.ComponentModel.ISupportInitialize)_fileMancerPictureBox).EndInit();
      ((System.ComponentModel.ISupportInitialize)_icon).EndInit();
      ((System.ComponentModel.ISupportInitialize)_itemPictureBox).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    private class BannerItem
    {
      internal BannerKind kind;
      internal string text;

      internal BannerItem(BannerKind kind, string text)
      {
        this.kind = kind;
        this.text = text;
      }
    }

    internal enum BannerKind
    {
      Slot0 = 0,
      Slot1 = 1,
      Slot2 = 2,
      Slot3 = 3,
      Slot4 = 4,
      Slot5 = 5,
      Slot6 = 6,
      Slot7 = 7,
      Slot8 = 8,
      Slot9 = 9
    }
  }
}
