/*
 * A row control for one paired device or one device group. It shows a device picture, an editable
 * name box, a listen checkbox picture, a signal picture and a radio picture that starts hidden,
 * and it keeps the device data in the public prop object. Toggling the checkbox flips prop.listen
 * and pushes the new state to CUHandler.GlobalCUObj and to OBTEDORDatabase, for one device or for
 * every member of a group. A name edited in the text box is committed on Enter to prop, the
 * database and the main form's ToasterPairedDevice list; Escape or loss of focus puts back the
 * text saved in PrevName. Group rows show a label and an edit picture instead, and that picture
 * opens EditGroupForm.
 */
namespace OBTEDOR
{
    using OBTEDOR.Properties;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class MyDeviceItem : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Image checkedImage;
        private Image RadioCheckedImage;
        private Image unCheckedImage;
        private Image RadioUnCheckedImage;
        private Image greenSignal;
        private Image redSignal;
        private Image yellowSignal;
        private Image GreySignal;
        /// <summary>
        /// Holds the name text captured when the box is clicked and again on Enter. Escape and loss
        /// of focus restore the box from it, and it stays null until one of those captures happens.
        /// </summary>
        private string PrevName;
        public MyDevice.Properties prop = new MyDevice.Properties();
        private PictureBox pictureBoxCheckButton;
        private PictureBox pictureBoxAudioDevice;
        private Label labelDeviceName;
        public TextBox textBoxDeviceName;
        private PictureBox pictureBoxSignalStrength;
        private PictureBox pictureBoxEditGroup;
        private PictureBox pictureBoxRadioButton;
        /// <summary>
        /// The owning list; the radio click uses it to uncheck the other rows first.
        /// </summary>
        public MyDevicesControl myDevicesControl;

        public MyDeviceItem(MyDevice.Properties property, MyDevicesControl my_devices_control)
        {
            this.InitializeComponent();
            this.checkedImage = Resources.checkboc_checked;
            this.RadioCheckedImage = Resources.rb_selected;
            this.unCheckedImage = Resources.checkbox_normal;
            this.RadioUnCheckedImage = Resources.rb_unselected;
            this.greenSignal = Resources.green;
            this.redSignal = Resources.red;
            this.yellowSignal = Resources.yellow;
            this.GreySignal = Resources.grey;
            this.myDevicesControl = my_devices_control;
            // Receives the constructor argument directly, because prop still holds the default
            // object at this point. The images above are loaded first, since the listen and signal
            // setters below pick from them.
            this.SetDeviceImage(property);
            this.prop = property;
            this.SetListenImageAsChecked(property.listen);
            this.SetSignalImage(property.signal);
            this.textBoxDeviceName.Visible = false;
            this.SetFriendlyNameLabel(property.friendlyName);
            this.textBoxDeviceName.Show();
            this.textBoxDeviceName.BackColor = Color.FromArgb(90, 90, 90);
            this.prop.deviceType = property.deviceType;
            // Non-group rows hide the edit picture and keep the text box for renaming. Group rows
            // hide the text box, show the label and place the edit picture 9 pixels to the right
            // of the label's right edge.
            if (property.deviceType != MyDevice.DeviceType.Group)
            {
                this.pictureBoxEditGroup.Hide();
            }
            else
            {
                this.prop.groupId = property.groupId;
                this.textBoxDeviceName.Hide();
                this.labelDeviceName.Visible = true;
                this.pictureBoxEditGroup.Location = new Point(this.labelDeviceName.Location.X + this.labelDeviceName.Width + 9, this.labelDeviceName.Location.Y);
            }
            // The radio picture is hidden for every row type, so only
            // raisePictureBoxRadioButtonClick can reach its handler.
            this.pictureBoxRadioButton.Hide();
            Culture.ApplyRTL(this);
        }

        /// <summary>
        /// Forces this single device to listening. The controller state and the stored listen state
        /// are set true, the checkbox image and flag are updated, and the playback device state is
        /// refreshed. It works by deviceId alone, whereas the checkbox click expands a group into
        /// its members.
        /// </summary>
        public void checkRadioButton()
        {
            CUHandler.GlobalCUObj.CUSetDeviceState((uint) this.prop.deviceId, true);
            OBTEDORDatabase.UpdateListenState((uint) this.prop.deviceId, true);
            this.SetListenImageAsChecked(true);
            this.Listen = true;
            this.prop.listen = true;
            CUHandler.GlobalCUObj.CUUpdatePlaybackDeviceState(true);
        }

        /// <summary>
        /// Returns text unchanged when its rendered width fits maxWidth. Otherwise it grows a
        /// prefix one character at a time until prefix plus "..." reaches maxWidth, drops the last
        /// added character and appends "...". Example: if "Living Room Sp..." is the first prefix
        /// that reaches the limit, Remove(13) leaves "Living Room S" and the result is "Living Room
        /// S...".
        /// </summary>
        private string getTruncatedString(string text, Font font, int maxWidth)
        {
            string str = string.Empty;
            Size size = TextRenderer.MeasureText(text, font);
            if (size.Width > maxWidth)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    str = str + text.ElementAt<char>(i);
                    if (TextRenderer.MeasureText(str + "...", font).Width >= maxWidth)
                    {
                        str = str.Remove(i);
                        str = str + "...";
                        break;
                    }
                }
                return str;
            }
            return text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyDeviceItem));
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.pictureBoxSignalStrength = new System.Windows.Forms.PictureBox();
            this.pictureBoxAudioDevice = new System.Windows.Forms.PictureBox();
            this.pictureBoxCheckButton = new System.Windows.Forms.PictureBox();
            this.pictureBoxEditGroup = new System.Windows.Forms.PictureBox();
            this.pictureBoxRadioButton = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignalStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAudioDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEditGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRadioButton)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoEllipsis = true;
            this.labelDeviceName.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelDeviceName.ForeColor = System.Drawing.Color.White;
            this.labelDeviceName.Location = new System.Drawing.Point(199, 12);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(120, 18);
            this.labelDeviceName.TabIndex = 2;
            this.labelDeviceName.Text = "label1";
            this.labelDeviceName.Visible = false;
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDeviceName.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxDeviceName.ForeColor = System.Drawing.Color.White;
            this.textBoxDeviceName.Location = new System.Drawing.Point(199, 12);
            this.textBoxDeviceName.Margin = new System.Windows.Forms.Padding(8, 5, 8, 5);
            this.textBoxDeviceName.MaximumSize = new System.Drawing.Size(195, 29);
            this.textBoxDeviceName.MaxLength = 26;
            this.textBoxDeviceName.MinimumSize = new System.Drawing.Size(20, 19);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(195, 19);
            this.textBoxDeviceName.TabIndex = 3;
            this.textBoxDeviceName.TabStop = false;
            this.textBoxDeviceName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxDeviceName.WordWrap = false;
            this.textBoxDeviceName.Click += new System.EventHandler(this.textBoxCheckButton_Click);
            this.textBoxDeviceName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxDeviceName_MouseClick);
            this.textBoxDeviceName.TextChanged += new System.EventHandler(this.textBoxDeviceName_TextChanged);
            this.textBoxDeviceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxDeviceName_KeyPress);
            this.textBoxDeviceName.LostFocus += new System.EventHandler(this.textBoxDeviceName_LostFocus);
            this.textBoxDeviceName.MouseEnter += new System.EventHandler(this.textBoxDeviceName_MouseEnter);
            this.textBoxDeviceName.MouseLeave += new System.EventHandler(this.textBoxDeviceName_MouseLeave);
            this.textBoxDeviceName.MouseHover += new System.EventHandler(this.textBoxDeviceName_MouseHover);
            // 
            // pictureBoxSignalStrength
            // 
            this.pictureBoxSignalStrength.Image = global::OBTEDOR.Properties.Resources.green;
            this.pictureBoxSignalStrength.Location = new System.Drawing.Point(410, 12);
            this.pictureBoxSignalStrength.Name = "pictureBoxSignalStrength";
            this.pictureBoxSignalStrength.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxSignalStrength.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSignalStrength.TabIndex = 4;
            this.pictureBoxSignalStrength.TabStop = false;
            // 
            // pictureBoxAudioDevice
            // 
            this.pictureBoxAudioDevice.Location = new System.Drawing.Point(99, 0);
            this.pictureBoxAudioDevice.Name = "pictureBoxAudioDevice";
            this.pictureBoxAudioDevice.Size = new System.Drawing.Size(75, 50);
            this.pictureBoxAudioDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxAudioDevice.TabIndex = 1;
            this.pictureBoxAudioDevice.TabStop = false;
            // 
            // pictureBoxCheckButton
            // 
            this.pictureBoxCheckButton.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCheckButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxCheckButton.Image = global::OBTEDOR.Properties.Resources.checkbox_normal;
            this.pictureBoxCheckButton.Location = new System.Drawing.Point(20, 12);
            this.pictureBoxCheckButton.Name = "pictureBoxCheckButton";
            this.pictureBoxCheckButton.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxCheckButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCheckButton.TabIndex = 0;
            this.pictureBoxCheckButton.TabStop = false;
            this.pictureBoxCheckButton.Click += new System.EventHandler(this.pictureBoxCheckButton_Click);
            // 
            // pictureBoxEditGroup
            // 
            this.pictureBoxEditGroup.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxEditGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxEditGroup.BackgroundImage")));
            this.pictureBoxEditGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxEditGroup.Location = new System.Drawing.Point(325, 17);
            this.pictureBoxEditGroup.Name = "pictureBoxEditGroup";
            this.pictureBoxEditGroup.Size = new System.Drawing.Size(21, 19);
            this.pictureBoxEditGroup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxEditGroup.TabIndex = 5;
            this.pictureBoxEditGroup.TabStop = false;
            this.pictureBoxEditGroup.Click += new System.EventHandler(this.pictureBoxEditDevice_Click);
            // 
            // pictureBoxRadioButton
            // 
            this.pictureBoxRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxRadioButton.Image = global::OBTEDOR.Properties.Resources.rb_unselected;
            this.pictureBoxRadioButton.Location = new System.Drawing.Point(20, 12);
            this.pictureBoxRadioButton.Name = "pictureBoxRadioButton";
            this.pictureBoxRadioButton.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRadioButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRadioButton.TabIndex = 6;
            this.pictureBoxRadioButton.TabStop = false;
            this.pictureBoxRadioButton.Click += new System.EventHandler(this.pictureBoxRadioButton_Click);
            // 
            // MyDeviceItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBoxRadioButton);
            this.Controls.Add(this.pictureBoxEditGroup);
            this.Controls.Add(this.pictureBoxSignalStrength);
            this.Controls.Add(this.pictureBoxAudioDevice);
            this.Controls.Add(this.pictureBoxCheckButton);
            this.Controls.Add(this.textBoxDeviceName);
            this.Controls.Add(this.labelDeviceName);
            this.Name = "MyDeviceItem";
            this.Size = new System.Drawing.Size(455, 70);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSignalStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAudioDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEditGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRadioButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public int ItemId
        {
            get
            {
                return this.prop.deviceId;
            }
            set
            {
                this.prop.deviceId = value;
            }
        }

        public MyDevice.Signal Signal
        {
            get
            {
                return this.prop.signal;
            }
            set
            {
                this.prop.signal = value;
                this.SetSignalImage(this.prop.signal);
            }
        }

        /// <summary>
        /// This property is write-only. It sets prop.listen and the checkbox image without
        /// notifying the controller or the database.
        /// </summary>
        public bool Listen
        {
            set
            {
                this.prop.listen = value;
                this.SetListenImageAsChecked(this.prop.listen);
            }
        }

        public uint GroupId
        {
            get
            {
                return this.prop.groupId;
            }
        }

        public MyDevice.DeviceType ItemType
        {
            get
            {
                return this.prop.deviceType;
            }
        }

        private void SetListenImageAsChecked(bool bChecked)
        {
            if (bChecked)
            {
                this.pictureBoxCheckButton.Image = this.checkedImage;
            }
            else
            {
                this.pictureBoxCheckButton.Image = this.unCheckedImage;
            }
        }

        /// <summary>
        /// Maps four colours to four images, and any other value clears the picture. Unlike the
        /// detected-item version, it does not write prop.signal; the Signal setter stores the value
        /// before calling it.
        /// </summary>
        private void SetSignalImage(MyDevice.Signal signal)
        {
            Image image = null;
            switch (signal)
            {
                case MyDevice.Signal.green:
                    image = this.greenSignal;
                    break;

                case MyDevice.Signal.red:
                    image = this.redSignal;
                    break;

                case MyDevice.Signal.yellow:
                    image = this.yellowSignal;
                    break;

                case MyDevice.Signal.grey:
                    image = this.GreySignal;
                    break;
            }
            this.pictureBoxSignalStrength.Image = image;
        }

        /// <summary>
        /// Groups always get the built-in group image. Other devices load the file path in
        /// ImageName from disk. When there is no path, the file is missing, or Image.FromFile
        /// throws OutOfMemoryException for data that is not a valid image, it falls back to
        /// MyDevice.LoadImage for the device type.
        /// </summary>
        public void SetDeviceImage(MyDevice.Properties prop)
        {
            try
            {
                if (prop.deviceType == MyDevice.DeviceType.Group)
                {
                    this.pictureBoxAudioDevice.Image = Resources.Group_FINAL;
                }
                else if (prop.ImageName != null)
                {
                    this.pictureBoxAudioDevice.Image = Image.FromFile(prop.ImageName);
                }
                else
                {
                    this.pictureBoxAudioDevice.Image = MyDevice.LoadImage(prop.deviceType);
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                this.pictureBoxAudioDevice.Image = MyDevice.LoadImage(prop.deviceType);
            }
            catch (OutOfMemoryException)
            {
                this.pictureBoxAudioDevice.Image = MyDevice.LoadImage(prop.deviceType);
            }
        }

        private void SetFriendlyNameLabel(string labelText)
        {
            // The text box gets the name truncated to its client width minus 16 pixels, which
            // matches the 16-pixel pad added in TextChanged. The label keeps the full name.
            this.textBoxDeviceName.Text = this.getTruncatedString(labelText, this.textBoxDeviceName.Font, this.textBoxDeviceName.ClientSize.Width - 16);
            this.labelDeviceName.Text = labelText;
        }

        /// <summary>
        /// For a group it reads a 32-slot membership array and applies the opposite of the row's
        /// current listen value to each member; slot i stands for device id i+1, so slot 0 is
        /// device 1. If the list cannot be read, no member changes, but the row's flag and image
        /// still flip. A single device is flipped by deviceId. Playback state is refreshed only
        /// when listening turns on.
        /// </summary>
        private void pictureBoxCheckButton_Click(object sender, EventArgs e)
        {
            if (this.prop.deviceType == MyDevice.DeviceType.Group)
            {
                bool[] deviceList = new bool[32];
                if (OBTEDORGroupDatabase.GetGroupDeviceList((int) this.GroupId, ref deviceList))
                {
                    for (int i = 0; i < 32; i++)
                    {
                        if (deviceList[i])
                        {
                            CUHandler.GlobalCUObj.CUSetDeviceState((uint) (i + 1), !this.prop.listen);
                            OBTEDORDatabase.UpdateListenState((uint) (i + 1), !this.prop.listen);
                        }
                    }
                }
                this.SetListenImageAsChecked(!this.prop.listen);
                this.prop.listen = !this.prop.listen;
            }
            else
            {
                CUHandler.GlobalCUObj.CUSetDeviceState((uint) this.prop.deviceId, !this.prop.listen);
                OBTEDORDatabase.UpdateListenState((uint) this.prop.deviceId, !this.prop.listen);
                this.SetListenImageAsChecked(!this.prop.listen);
                this.prop.listen = !this.prop.listen;
            }
            if (this.prop.listen)
            {
                CUHandler.GlobalCUObj.CUUpdatePlaybackDeviceState(true);
            }
        }

        /// <summary>
        /// Finds the main form four parents up. It fills EditGroupForm with each paired device that
        /// is in this group (checked) or in no group (unchecked), skipping members of other groups
        /// and ids with no paired record. Example: slot 3 is device 4, and it is listed when
        /// deviceList[3] is true or device 4 belongs to no group. If the group list cannot be read,
        /// the form opens empty.
        /// </summary>
        private void pictureBoxEditDevice_Click(object sender, EventArgs e)
        {
            uint index;
            OBTEDORMainForm parent = (OBTEDORMainForm) base.Parent.Parent.Parent.Parent;
            EditGroupForm form = new EditGroupForm(parent, this.prop);
            MyDevice.Properties prop = new MyDevice.Properties();
            CUUsbWrapper.tagUWALibDevSpeakerInfoEx info = new CUUsbWrapper.tagUWALibDevSpeakerInfoEx();
            bool[] deviceList = new bool[32];
            if (OBTEDORGroupDatabase.GetGroupDeviceList((int) this.GroupId, ref deviceList))
            {
                index = 0;
                while (index < 32)
                {
                    if (deviceList[index] || !OBTEDORGroupDatabase.IsDeviceInGroup((uint) (index + 1)))
                    {
                        if (OBTEDORDatabase.GetPairedDevice((uint) (index + 1), ref prop, ref info))
                        {
                            form.AddRow(prop, deviceList[index]);
                        }
                    }
                    index++;
                }
            }
            MainFormSkin skin = new MainFormSkin(parent);
            skin.Show(parent);
            DialogResult result = form.ShowDialog(skin);
            skin.Hide();
            parent.TopMost = true;
            // Only OK copies the form's title into the label and prop.friendlyName.
            switch (result)
            {
                case DialogResult.OK:
                    this.labelDeviceName.Text = form.labelTitleText.Text;
                    this.prop.friendlyName = form.labelTitleText.Text;
                    break;
            }
            // Released once the form's name is read; the skin owns the form, so it goes last.
            form.Dispose();
            skin.Dispose();
            // Repositions the edit picture after a possible rename. Right-to-left keeps its X and
            // only aligns its top with the label. Left-to-right places it 12 pixels past the
            // label's right edge.
            if (Culture.IsRightToLeftCulture())
            {
                this.pictureBoxEditGroup.Location = new Point(this.pictureBoxEditGroup.Location.X, this.labelDeviceName.Top);
            }
            else
            {
                this.pictureBoxEditGroup.Location = new Point(this.labelDeviceName.Location.X + this.labelDeviceName.Width + 12, this.labelDeviceName.Top);
            }
        }

        /// <summary>
        /// Acts only when this row is not already listening. It calls the owning list's
        /// UncheckedAllRows and then sets this row to listening, which gives the row radio-button
        /// behaviour.
        /// </summary>
        private void pictureBoxRadioButton_Click(object sender, EventArgs e)
        {
            Debug.i("[MyDeviceItem] radio button click");
            if (!this.prop.listen)
            {
                uint uncheckedCount = this.myDevicesControl.UncheckedAllRows();
                Debug.i(string.Format("[MyDeviceItem] #of rows unchecked = {0}", uncheckedCount));
                this.checkRadioButton();
            }
        }

        private void textBoxCheckButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter commits the name to prop, to the database by deviceId and to the main form's
        /// ToasterPairedDevice list, and then re-truncates the box for display. Escape restores
        /// PrevName and moves focus to the checkbox picture.
        /// </summary>
        private void textBoxDeviceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // A name not edited may show truncated; the name it stands for is kept.
                if (this.textBoxDeviceName.Text == this.PrevName)
                {
                    this.textBoxDeviceName.Text = this.prop.friendlyName;
                }
                this.textBoxDeviceName.BackColor = Color.FromArgb(90, 90, 90);
                this.PrevName = this.textBoxDeviceName.Text;
                // Setting the text to empty and back raises TextChanged even when the name is
                // unchanged, so the box is resized to fit the committed name.
                this.textBoxDeviceName.Text = "";
                this.textBoxDeviceName.Text = this.PrevName;
                this.pictureBoxCheckButton.Focus();
                this.prop.friendlyName = this.textBoxDeviceName.Text;
                OBTEDORDatabase.UpdateSpeakerName((uint) this.prop.deviceId, this.textBoxDeviceName.Text);
                // Uses the same four-level parent path to the main form as the edit-group handler.
                OBTEDORMainForm parent = (OBTEDORMainForm) base.Parent.Parent.Parent.Parent;
                if (parent != null)
                {
                    parent.ToasterPairedDevice.AddRow(this.prop, false);
                }
                this.textBoxDeviceName.Text = this.getTruncatedString(this.textBoxDeviceName.Text, this.textBoxDeviceName.Font, this.textBoxDeviceName.ClientSize.Width - 16);
            }
            if (e.KeyChar == '\x001b')
            {
                this.textBoxDeviceName.Text = this.PrevName;
                this.pictureBoxCheckButton.Focus();
            }
        }

        /// <summary>
        /// Any loss of focus restores PrevName and the normal grey background, which discards
        /// uncommitted edits.
        /// </summary>
        private void textBoxDeviceName_LostFocus(object sender, EventArgs e)
        {
            this.textBoxDeviceName.Text = this.PrevName;
            this.textBoxDeviceName.BackColor = Color.FromArgb(90, 90, 90);
        }

        /// <summary>
        /// Takes a fresh snapshot on each click. Escape, loss of focus and the Enter check for an
        /// unedited name all compare against it.
        /// </summary>
        private void textBoxDeviceName_MouseClick(object sender, MouseEventArgs e)
        {
            this.PrevName = this.textBoxDeviceName.Text;
        }

        /// <summary>
        /// The edit-mode highlight is applied only while the box is editable.
        /// </summary>
        private void textBoxDeviceName_MouseEnter(object sender, EventArgs e)
        {
            if (!this.textBoxDeviceName.ReadOnly)
            {
                this.textBoxDeviceName.BackColor = ObtedorPaintHelper.createGroupTitleTextBoxEditModeColor;
            }
        }

        private void textBoxDeviceName_MouseHover(object sender, EventArgs e)
        {
            if (!this.textBoxDeviceName.ReadOnly)
            {
                this.textBoxDeviceName.BackColor = ObtedorPaintHelper.createGroupTitleTextBoxEditModeColor;
            }
        }

        /// <summary>
        /// Keeps the highlight while the box has focus, so an edit in progress stays marked after
        /// the pointer leaves.
        /// </summary>
        private void textBoxDeviceName_MouseLeave(object sender, EventArgs e)
        {
            if (!this.textBoxDeviceName.Focused)
            {
                this.textBoxDeviceName.BackColor = Color.FromArgb(90, 90, 90);
            }
        }

        /// <summary>
        /// Fits the box to its text: the measured width plus 16 pixels, capped at the 195-pixel
        /// MaximumSize width. Example: text measuring 120 pixels gives a client width of 136; text
        /// measuring 190 pixels is capped at 195.
        /// </summary>
        private void textBoxDeviceName_TextChanged(object sender, EventArgs e)
        {
            Size size = TextRenderer.MeasureText(this.textBoxDeviceName.Text, this.textBoxDeviceName.Font);
            size.Width += 16;
            if (size.Width > this.textBoxDeviceName.MaximumSize.Width)
            {
                size.Width = this.textBoxDeviceName.MaximumSize.Width;
            }
            this.textBoxDeviceName.ClientSize = new Size(size.Width, size.Height);
        }

        /// <summary>
        /// Does the same as checkRadioButton but with false, and it does not refresh the playback
        /// state.
        /// </summary>
        public void unCheckRadioButton()
        {
            CUHandler.GlobalCUObj.CUSetDeviceState((uint) this.prop.deviceId, false);
            OBTEDORDatabase.UpdateListenState((uint) this.prop.deviceId, false);
            this.SetListenImageAsChecked(false);
            this.Listen = false;
            this.prop.listen = false;
        }

        /// <summary>
        /// Lets other code run the checkbox toggle in code, passing this row as the sender.
        /// </summary>
        public void raisePictureBoxCheckButtonClick()
        {
            this.pictureBoxCheckButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the radio logic in code, which is the only route to it while the radio picture is
        /// hidden.
        /// </summary>
        public void raisePictureBoxRadioButtonClick()
        {
            this.pictureBoxRadioButton_Click(this, EventArgs.Empty);
        }
    }
}
