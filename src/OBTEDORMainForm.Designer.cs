namespace OBTEDOR
{
    using System.ComponentModel;

    public partial class OBTEDORMainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBTEDORMainForm));
            this.panelMyDevicesHeader = new System.Windows.Forms.Panel();
            this.labelMessage = new System.Windows.Forms.Label();
            this.listenBmp = new System.Windows.Forms.PictureBox();
            this.notifyIconOBTEDOR = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.disableNotificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.launchManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSettingsTooltip = new System.Windows.Forms.Label();
            this.pictureBoxVerticalDevider = new System.Windows.Forms.PictureBox();
            this.pictureBoxShield = new System.Windows.Forms.PictureBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelTitle2 = new System.Windows.Forms.Label();
            this.BeatAudio = new System.Windows.Forms.PictureBox();
            this.pictureBoxHeaderVertDivider = new System.Windows.Forms.PictureBox();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.buttonMinimize = new System.Windows.Forms.Button();
            this.pictureBoxShow = new System.Windows.Forms.PictureBox();
            this.pictureBoxHideDetect = new System.Windows.Forms.PictureBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.pictureBoxHPIcon = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.pictureBoxSettings = new System.Windows.Forms.PictureBox();
            this.toolTipAssistantIconLabel = new System.Windows.Forms.Label();
            this.KleerNetLogo = new System.Windows.Forms.PictureBox();
            this.CreateGroup = new System.Windows.Forms.PictureBox();
            this.toolTipCreateGroupIconLabel = new System.Windows.Forms.Label();
            this.assistantMasterDevicesControl1 = new AssistantMasterDevicesControl();
            this.detectedDevicesControl = new DetectedDevicesControl();
            this.myDevicesControl = new MyDevicesControl();
            this.pictureBoxHPIcon2 = new System.Windows.Forms.PictureBox();
            this.panelMyDevicesHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listenBmp)).BeginInit();
            this.notifyIconContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerticalDevider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShield)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeatAudio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeaderVertDivider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHideDetect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHPIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KleerNetLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreateGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHPIcon2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMyDevicesHeader
            // 
            this.panelMyDevicesHeader.BackColor = System.Drawing.Color.Transparent;
            this.panelMyDevicesHeader.Controls.Add(this.labelMessage);
            this.panelMyDevicesHeader.Controls.Add(this.listenBmp);
            this.panelMyDevicesHeader.Location = new System.Drawing.Point(249, 32);
            this.panelMyDevicesHeader.Name = "panelMyDevicesHeader";
            this.panelMyDevicesHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelMyDevicesHeader.Size = new System.Drawing.Size(494, 81);
            this.panelMyDevicesHeader.TabIndex = 1;
            this.panelMyDevicesHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMyDevicesHeader_Paint);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelMessage.ForeColor = System.Drawing.Color.White;
            this.labelMessage.Location = new System.Drawing.Point(115, 32);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(229, 21);
            this.labelMessage.TabIndex = 3;
            this.labelMessage.Text = "My Wireless Audio Home";
            // 
            // listenBmp
            // 
            this.listenBmp.Image = global::OBTEDOR.Properties.Resources.listen;
            this.listenBmp.Location = new System.Drawing.Point(17, 32);
            this.listenBmp.Name = "listenBmp";
            this.listenBmp.Size = new System.Drawing.Size(34, 23);
            this.listenBmp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.listenBmp.TabIndex = 2;
            this.listenBmp.TabStop = false;
            // 
            // notifyIconOBTEDOR
            // 
            this.notifyIconOBTEDOR.ContextMenuStrip = this.notifyIconContextMenu;
            this.notifyIconOBTEDOR.Icon = global::OBTEDOR.Properties.Resources.notifyIconHPWBAEnabled;
            this.notifyIconOBTEDOR.Text = "HP Wireless Audio";
            this.notifyIconOBTEDOR.Visible = true;
            this.notifyIconOBTEDOR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconOBTEDOR_MouseClick);
            this.notifyIconOBTEDOR.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconOBTEDOR_MouseDoubleClick);
            // 
            // notifyIconContextMenu
            // 
            this.notifyIconContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.disableNotificationToolStripMenuItem,
            this.launchManagerToolStripMenuItem,
            this.disableManagerToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.notifyIconContextMenu.Name = "notifyIconContextMenu";
            this.notifyIconContextMenu.Size = new System.Drawing.Size(213, 92);
            this.notifyIconContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.notifyIconContextMenu_Opening);
            // 
            // disableNotificationToolStripMenuItem
            // 
            this.disableNotificationToolStripMenuItem.CheckOnClick = true;
            this.disableNotificationToolStripMenuItem.Name = "disableNotificationToolStripMenuItem";
            this.disableNotificationToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.disableNotificationToolStripMenuItem.Text = "Disable Notification";
            this.disableNotificationToolStripMenuItem.Click += new System.EventHandler(this.disableNotificationToolStripMenuItem_Click);
            // 
            // launchManagerToolStripMenuItem
            // 
            this.launchManagerToolStripMenuItem.Name = "launchManagerToolStripMenuItem";
            this.launchManagerToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.launchManagerToolStripMenuItem.Text = "Launch Manager";
            this.launchManagerToolStripMenuItem.Click += new System.EventHandler(this.launchManagerToolStripMenuItem_Click);
            // 
            // disableManagerToolStripMenuItem
            // 
            this.disableManagerToolStripMenuItem.Name = "disableManagerToolStripMenuItem";
            this.disableManagerToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.disableManagerToolStripMenuItem.Text = "Disable HP Wireless Audio";
            this.disableManagerToolStripMenuItem.Click += new System.EventHandler(this.disableManagerToolStripMenuItem_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // labelSettingsTooltip
            // 
            this.labelSettingsTooltip.AutoSize = true;
            this.labelSettingsTooltip.BackColor = System.Drawing.Color.White;
            this.labelSettingsTooltip.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelSettingsTooltip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.labelSettingsTooltip.Location = new System.Drawing.Point(692, 389);
            this.labelSettingsTooltip.MinimumSize = new System.Drawing.Size(55, 20);
            this.labelSettingsTooltip.Name = "labelSettingsTooltip";
            this.labelSettingsTooltip.Size = new System.Drawing.Size(55, 20);
            this.labelSettingsTooltip.TabIndex = 9;
            this.labelSettingsTooltip.Text = "label1";
            this.labelSettingsTooltip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSettingsTooltip.Visible = false;
            // 
            // pictureBoxVerticalDevider
            // 
            this.pictureBoxVerticalDevider.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxVerticalDevider.BackgroundImage = global::OBTEDOR.Properties.Resources.vert_div;
            this.pictureBoxVerticalDevider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxVerticalDevider.Location = new System.Drawing.Point(215, 0);
            this.pictureBoxVerticalDevider.Name = "pictureBoxVerticalDevider";
            this.pictureBoxVerticalDevider.Size = new System.Drawing.Size(2, 456);
            this.pictureBoxVerticalDevider.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxVerticalDevider.TabIndex = 4;
            this.pictureBoxVerticalDevider.TabStop = false;
            // 
            // pictureBoxShield
            // 
            this.pictureBoxShield.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxShield.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxShield.Image = global::OBTEDOR.Properties.Resources.WAA_normal;
            this.pictureBoxShield.InitialImage = null;
            this.pictureBoxShield.Location = new System.Drawing.Point(701, 411);
            this.pictureBoxShield.Name = "pictureBoxShield";
            this.pictureBoxShield.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxShield.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxShield.TabIndex = 7;
            this.pictureBoxShield.TabStop = false;
            this.pictureBoxShield.Click += new System.EventHandler(this.pictureBoxShield_Click);
            this.pictureBoxShield.MouseLeave += new System.EventHandler(this.pictureBoxShield_MouseLeave);
            this.pictureBoxShield.MouseHover += new System.EventHandler(this.pictureBoxShield_MouseHover);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Transparent;
            this.panelHeader.BackgroundImage = global::OBTEDOR.Properties.Resources.bg;
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHeader.Controls.Add(this.pictureBoxHPIcon2);
            this.panelHeader.Controls.Add(this.labelTitle2);
            this.panelHeader.Controls.Add(this.BeatAudio);
            this.panelHeader.Controls.Add(this.pictureBoxHeaderVertDivider);
            this.panelHeader.Controls.Add(this.pictureBoxHelp);
            this.panelHeader.Controls.Add(this.buttonMinimize);
            this.panelHeader.Controls.Add(this.pictureBoxShow);
            this.panelHeader.Controls.Add(this.pictureBoxHideDetect);
            this.panelHeader.Controls.Add(this.buttonClose);
            this.panelHeader.Controls.Add(this.pictureBoxHPIcon);
            this.panelHeader.Controls.Add(this.labelTitle);
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelHeader.Size = new System.Drawing.Size(HANMAINFORM_WIDTH, 32);
            this.panelHeader.TabIndex = 0;
            this.panelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Header_MouseDown);
            this.panelHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Header_MouseMove);
            // 
            // labelTitle2
            // 
            this.labelTitle2.AutoSize = true;
            this.labelTitle2.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle2.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle2.ForeColor = System.Drawing.Color.White;
            this.labelTitle2.Location = new System.Drawing.Point(559, 7);
            this.labelTitle2.Name = "labelTitle2";
            this.labelTitle2.Size = new System.Drawing.Size(34, 16);
            this.labelTitle2.TabIndex = 11;
            this.labelTitle2.Text = "Test";
            this.labelTitle2.Visible = false;
            // 
            // BeatAudio
            // 
            this.BeatAudio.Image = global::OBTEDOR.Properties.Resources.Beats_audio1;
            this.BeatAudio.Location = new System.Drawing.Point(475, 9);
            this.BeatAudio.Name = "BeatAudio";
            this.BeatAudio.Size = new System.Drawing.Size(84, 14);
            this.BeatAudio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BeatAudio.TabIndex = 10;
            this.BeatAudio.TabStop = false;
            this.BeatAudio.Visible = false;
            this.BeatAudio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Header_MouseDown);
            this.BeatAudio.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Header_MouseMove);
            // 
            // pictureBoxHeaderVertDivider
            // 
            this.pictureBoxHeaderVertDivider.BackgroundImage = global::OBTEDOR.Properties.Resources.vert_div;
            this.pictureBoxHeaderVertDivider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxHeaderVertDivider.Image = global::OBTEDOR.Properties.Resources.venrt_div;
            this.pictureBoxHeaderVertDivider.Location = new System.Drawing.Point(728, 7);
            this.pictureBoxHeaderVertDivider.Name = "pictureBoxHeaderVertDivider";
            this.pictureBoxHeaderVertDivider.Size = new System.Drawing.Size(1, 18);
            this.pictureBoxHeaderVertDivider.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxHeaderVertDivider.TabIndex = 9;
            this.pictureBoxHeaderVertDivider.TabStop = false;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Image = global::OBTEDOR.Properties.Resources.help;
            this.pictureBoxHelp.Location = new System.Drawing.Point(699, 8);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(14, 14);
            this.pictureBoxHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxHelp.TabIndex = 8;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // buttonMinimize
            // 
            this.buttonMinimize.AutoSize = true;
            this.buttonMinimize.BackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonMinimize.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonMinimize.FlatAppearance.BorderSize = 0;
            this.buttonMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimize.ForeColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.Image = global::OBTEDOR.Properties.Resources.minimize;
            this.buttonMinimize.Location = new System.Drawing.Point(736, 8);
            this.buttonMinimize.Name = "buttonMinimize";
            this.buttonMinimize.Size = new System.Drawing.Size(20, 20);
            this.buttonMinimize.TabIndex = 2;
            this.buttonMinimize.TabStop = false;
            this.buttonMinimize.UseVisualStyleBackColor = false;
            this.buttonMinimize.Click += new System.EventHandler(this.buttonMinimize_Click);
            // 
            // pictureBoxShow
            // 
            this.pictureBoxShow.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxShow.Image = global::OBTEDOR.Properties.Resources.show;
            this.pictureBoxShow.Location = new System.Drawing.Point(227, 8);
            this.pictureBoxShow.Name = "pictureBoxShow";
            this.pictureBoxShow.Size = new System.Drawing.Size(13, 16);
            this.pictureBoxShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxShow.TabIndex = 4;
            this.pictureBoxShow.TabStop = false;
            this.pictureBoxShow.Visible = false;
            this.pictureBoxShow.Click += new System.EventHandler(this.pictureBoxShow_Click);
            // 
            // pictureBoxHideDetect
            // 
            this.pictureBoxHideDetect.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxHideDetect.BackgroundImage = global::OBTEDOR.Properties.Resources.hide;
            this.pictureBoxHideDetect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxHideDetect.Location = new System.Drawing.Point(195, 11);
            this.pictureBoxHideDetect.Name = "pictureBoxHideDetect";
            this.pictureBoxHideDetect.Size = new System.Drawing.Size(15, 11);
            this.pictureBoxHideDetect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxHideDetect.TabIndex = 3;
            this.pictureBoxHideDetect.TabStop = false;
            this.pictureBoxHideDetect.Click += new System.EventHandler(this.pictureBoxHideDetect_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Image = global::OBTEDOR.Properties.Resources.close;
            this.buttonClose.Location = new System.Drawing.Point(760, 6);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(20, 21);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.TabStop = false;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // pictureBoxHPIcon
            // 
            this.pictureBoxHPIcon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxHPIcon.Image = global::OBTEDOR.Properties.Resources.HP;
            this.pictureBoxHPIcon.Location = new System.Drawing.Point(388, 6);
            this.pictureBoxHPIcon.Name = "pictureBoxHPIcon";
            this.pictureBoxHPIcon.Size = new System.Drawing.Size(20, 19);
            this.pictureBoxHPIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxHPIcon.TabIndex = 5;
            this.pictureBoxHPIcon.TabStop = false;
            this.pictureBoxHPIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Header_MouseDown);
            this.pictureBoxHPIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Header_MouseMove);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(413, 7);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(34, 16);
            this.labelTitle.TabIndex = 6;
            this.labelTitle.Text = "Test";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Header_MouseDown);
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Header_MouseMove);
            // 
            // pictureBoxSettings
            // 
            this.pictureBoxSettings.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxSettings.Image = global::OBTEDOR.Properties.Resources.settings_normal;
            this.pictureBoxSettings.Location = new System.Drawing.Point(741, 411);
            this.pictureBoxSettings.Name = "pictureBoxSettings";
            this.pictureBoxSettings.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxSettings.TabIndex = 6;
            this.pictureBoxSettings.TabStop = false;
            this.pictureBoxSettings.Click += new System.EventHandler(this.pictureBoxSettings_Click);
            this.pictureBoxSettings.MouseLeave += new System.EventHandler(this.pictureBoxSettings_MouseLeave);
            this.pictureBoxSettings.MouseHover += new System.EventHandler(this.pictureBoxSettings_MouseHover);
            // 
            // toolTipAssistantIconLabel
            // 
            this.toolTipAssistantIconLabel.AutoSize = true;
            this.toolTipAssistantIconLabel.BackColor = System.Drawing.Color.White;
            this.toolTipAssistantIconLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolTipAssistantIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.toolTipAssistantIconLabel.Location = new System.Drawing.Point(635, 389);
            this.toolTipAssistantIconLabel.MinimumSize = new System.Drawing.Size(55, 20);
            this.toolTipAssistantIconLabel.Name = "toolTipAssistantIconLabel";
            this.toolTipAssistantIconLabel.Size = new System.Drawing.Size(55, 20);
            this.toolTipAssistantIconLabel.TabIndex = 10;
            this.toolTipAssistantIconLabel.Text = "label2";
            this.toolTipAssistantIconLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipAssistantIconLabel.Visible = false;
            // 
            // KleerNetLogo
            // 
            this.KleerNetLogo.BackColor = System.Drawing.Color.Transparent;
            this.KleerNetLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.KleerNetLogo.Image = global::OBTEDOR.Properties.Resources.KleerNet;
            this.KleerNetLogo.InitialImage = null;
            this.KleerNetLogo.Location = new System.Drawing.Point(231, 433);
            this.KleerNetLogo.Name = "KleerNetLogo";
            this.KleerNetLogo.Size = new System.Drawing.Size(60, 13);
            this.KleerNetLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.KleerNetLogo.TabIndex = 11;
            this.KleerNetLogo.TabStop = false;
            // 
            // CreateGroup
            // 
            this.CreateGroup.BackColor = System.Drawing.Color.Transparent;
            this.CreateGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CreateGroup.Image = global::OBTEDOR.Properties.Resources.create_group_disabled;
            this.CreateGroup.InitialImage = null;
            this.CreateGroup.Location = new System.Drawing.Point(645, 411);
            this.CreateGroup.Name = "CreateGroup";
            this.CreateGroup.Size = new System.Drawing.Size(40, 40);
            this.CreateGroup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.CreateGroup.TabIndex = 12;
            this.CreateGroup.TabStop = false;
            this.CreateGroup.Click += new System.EventHandler(this.labelCreateGroup_Click);
            this.CreateGroup.MouseLeave += new System.EventHandler(this.CreateGroup_MouseLeave);
            this.CreateGroup.MouseHover += new System.EventHandler(this.CreateGroup_MouseHover);
            // 
            // toolTipCreateGroupIconLabel
            // 
            this.toolTipCreateGroupIconLabel.AutoSize = true;
            this.toolTipCreateGroupIconLabel.BackColor = System.Drawing.Color.White;
            this.toolTipCreateGroupIconLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolTipCreateGroupIconLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.toolTipCreateGroupIconLabel.Location = new System.Drawing.Point(619, 389);
            this.toolTipCreateGroupIconLabel.MinimumSize = new System.Drawing.Size(55, 20);
            this.toolTipCreateGroupIconLabel.Name = "toolTipCreateGroupIconLabel";
            this.toolTipCreateGroupIconLabel.Size = new System.Drawing.Size(55, 20);
            this.toolTipCreateGroupIconLabel.TabIndex = 13;
            this.toolTipCreateGroupIconLabel.Text = "label3";
            this.toolTipCreateGroupIconLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipCreateGroupIconLabel.Visible = false;
            // 
            // assistantMasterDevicesControl1
            // 
            this.assistantMasterDevicesControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.assistantMasterDevicesControl1.Location = new System.Drawing.Point(0, 32);
            this.assistantMasterDevicesControl1.Margin = new System.Windows.Forms.Padding(4);
            this.assistantMasterDevicesControl1.Name = "assistantMasterDevicesControl1";
            this.assistantMasterDevicesControl1.Size = new System.Drawing.Size(215, 424);
            this.assistantMasterDevicesControl1.TabIndex = 8;
            // 
            // detectedDevicesControl
            // 
            this.detectedDevicesControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.detectedDevicesControl.Location = new System.Drawing.Point(30, 32);
            this.detectedDevicesControl.Margin = new System.Windows.Forms.Padding(4);
            this.detectedDevicesControl.Name = "detectedDevicesControl";
            this.detectedDevicesControl.Size = new System.Drawing.Size(185, 424);
            this.detectedDevicesControl.TabIndex = 5;
            // 
            // myDevicesControl
            // 
            this.myDevicesControl.BackColor = System.Drawing.Color.Transparent;
            this.myDevicesControl.Location = new System.Drawing.Point(249, 119);
            this.myDevicesControl.Margin = new System.Windows.Forms.Padding(4);
            this.myDevicesControl.Name = "myDevicesControl";
            this.myDevicesControl.Size = new System.Drawing.Size(494, 280);
            this.myDevicesControl.TabIndex = 2;
            // 
            // pictureBoxHPIcon2
            // 
            this.pictureBoxHPIcon2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxHPIcon2.Image = global::OBTEDOR.Properties.Resources.HP;
            this.pictureBoxHPIcon2.Location = new System.Drawing.Point(449, 6);
            this.pictureBoxHPIcon2.Name = "pictureBoxHPIcon2";
            this.pictureBoxHPIcon2.Size = new System.Drawing.Size(20, 19);
            this.pictureBoxHPIcon2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxHPIcon2.TabIndex = 12;
            this.pictureBoxHPIcon2.TabStop = false;
            this.pictureBoxHPIcon2.Visible = false;
            // 
            // OBTEDORMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.ClientSize = new System.Drawing.Size(HANMAINFORM_WIDTH, 456);
            this.Controls.Add(this.toolTipCreateGroupIconLabel);
            this.Controls.Add(this.CreateGroup);
            this.Controls.Add(this.KleerNetLogo);
            this.Controls.Add(this.pictureBoxVerticalDevider);
            this.Controls.Add(this.toolTipAssistantIconLabel);
            this.Controls.Add(this.assistantMasterDevicesControl1);
            this.Controls.Add(this.labelSettingsTooltip);
            this.Controls.Add(this.detectedDevicesControl);
            this.Controls.Add(this.pictureBoxShield);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelMyDevicesHeader);
            this.Controls.Add(this.pictureBoxSettings);
            this.Controls.Add(this.myDevicesControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OBTEDORMainForm";
            this.Text = "HP Wireless Audio Manager";
            this.Deactivate += new System.EventHandler(this.OBTEDORMainForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OBTEDORMainForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.OBTEDORMainForm_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OBTEDORMainForm_Paint);
            this.Leave += new System.EventHandler(this.OBTEDORMainForm_Leave);
            this.MouseHover += new System.EventHandler(this.OBTEDORMainForm_MouseHover);
            this.Resize += new System.EventHandler(this.OBTEDORMainForm_Resize);
            this.panelMyDevicesHeader.ResumeLayout(false);
            this.panelMyDevicesHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listenBmp)).EndInit();
            this.notifyIconContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerticalDevider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShield)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeatAudio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeaderVertDivider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHideDetect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHPIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KleerNetLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CreateGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHPIcon2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonMinimize;
        private System.Windows.Forms.PictureBox pictureBoxHideDetect;
        private System.Windows.Forms.PictureBox pictureBoxShow;
        private System.Windows.Forms.PictureBox pictureBoxHPIcon;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.PictureBox pictureBoxVerticalDevider;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private System.Windows.Forms.PictureBox pictureBoxHeaderVertDivider;
        public MyDevicesControl myDevicesControl;
        private System.Windows.Forms.Panel panelMyDevicesHeader;
        private System.Windows.Forms.PictureBox listenBmp;
        private System.Windows.Forms.Label labelMessage;
        public DetectedDevicesControl detectedDevicesControl;
        public System.Windows.Forms.NotifyIcon notifyIconOBTEDOR;
        private System.Windows.Forms.ContextMenuStrip notifyIconContextMenu;
        private System.Windows.Forms.PictureBox BeatAudio;
        private System.Windows.Forms.PictureBox pictureBoxSettings;
        private System.Windows.Forms.PictureBox pictureBoxShield;
        private AssistantMasterDevicesControl assistantMasterDevicesControl1;
        private System.Windows.Forms.Label labelSettingsTooltip;
        private System.Windows.Forms.Label labelTitle2;
        public System.Windows.Forms.ToolStripMenuItem disableNotificationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem launchManagerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem disableManagerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.Label toolTipAssistantIconLabel;
        private System.Windows.Forms.PictureBox KleerNetLogo;
        public System.Windows.Forms.PictureBox CreateGroup;
        private System.Windows.Forms.Label toolTipCreateGroupIconLabel;
        private System.Windows.Forms.PictureBox pictureBoxHPIcon2;
    }
}
