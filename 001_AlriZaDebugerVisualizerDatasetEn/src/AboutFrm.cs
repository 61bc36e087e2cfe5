/*
 * An About dialog: the designer method builds a fixed-size window of labels, a logo and link
 * labels, OnLoad appends the running assembly's version to the version label, and each link's
 * click handler marks that link visited and passes a target to Process.Start. The OK button is
 * both the accept and the cancel button, so Enter, Escape and a click all close the dialog with
 * DialogResult.OK.
 */
namespace AlriZa.DebugerVisualizer.Dataset.Engine {
    #region Using Directives

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    #endregion

    public class AboutFrm : XtraForm {
        #region Declarations

        private SimpleButton closeCmd;
        private LinkLabel webLink;
        private LinkLabel mailLink;
        private LinkLabel blogLink;
        private Label titleLbl;
        private Label versionLbl;
        private Label expirationLbl;
        private LinkLabel devExpressLbl;
        private LinkLabel forumLbl;
        private LinkLabel checkUpdatesLbl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private LinkLabel silkIconsLbl;
        private LinkLabel titanCreationsLbl;
        private Container components;

        #endregion

        #region Construction

        public AboutFrm() {
            this.InitializeComponent();
        }
        #endregion

        #region Overrides
        protected override void OnLoad(EventArgs e) {
            if (!DesignMode) {
                Assembly assembly = Assembly.GetExecutingAssembly();
                this.versionLbl.Text += " " + assembly.GetName().Version.ToString();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Releases the designer component container only on a managed dispose, then lets the base
        /// form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Layout stays suspended until every control is configured. A LinkArea makes only part of
        /// the text clickable: for devExpressLbl, LinkArea(14, 17) skips "Components by " (14
        /// characters) and links the 17 characters "Developer Express".
        /// </summary>
        private void InitializeComponent() {
            this.closeCmd = new SimpleButton();
            this.webLink = new LinkLabel();
            this.mailLink = new LinkLabel();
            this.blogLink = new LinkLabel();
            this.titleLbl = new Label();
            this.versionLbl = new Label();
            this.expirationLbl = new Label();
            this.devExpressLbl = new LinkLabel();
            this.forumLbl = new LinkLabel();
            this.checkUpdatesLbl = new LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.silkIconsLbl = new LinkLabel();
            this.titanCreationsLbl = new LinkLabel();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // closeCmd
            // 
            this.closeCmd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeCmd.DialogResult = DialogResult.OK;
            this.closeCmd.Location = new Point(330, 213);
            this.closeCmd.Name = "closeCmd";
            this.closeCmd.Size = new Size(75, 23);
            this.closeCmd.TabIndex = 0;
            this.closeCmd.Text = "OK";
            // 
            // webLink
            // 
            this.webLink.AutoSize = true;
            this.webLink.Location = new Point(163, 118);
            this.webLink.Name = "webLink";
            this.webLink.Size = new Size(90, 13);
            this.webLink.TabIndex = 2;
            this.webLink.TabStop = true;
            this.webLink.Text = "www.vendor.example";
            this.webLink.TextAlign = ContentAlignment.MiddleCenter;
            this.webLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.webLink_LinkClicked);
            // 
            // mailLink
            // 
            this.mailLink.AutoSize = true;
            this.mailLink.Location = new Point(161, 134);
            this.mailLink.Name = "mailLink";
            this.mailLink.Size = new Size(94, 13);
            this.mailLink.TabIndex = 3;
            this.mailLink.TabStop = true;
            this.mailLink.Text = "info@vendor.example";
            this.mailLink.TextAlign = ContentAlignment.MiddleCenter;
            this.mailLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mailLink_LinkClicked);
            // 
            // blogLink
            // 
            this.blogLink.AutoSize = true;
            this.blogLink.Location = new Point(195, 150);
            this.blogLink.Name = "blogLink";
            this.blogLink.Size = new Size(27, 13);
            this.blogLink.TabIndex = 4;
            this.blogLink.TabStop = true;
            this.blogLink.Text = "Blog";
            this.blogLink.TextAlign = ContentAlignment.MiddleCenter;
            this.blogLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.blogLink_LinkClicked);
            // 
            // titleLbl
            // 
            this.titleLbl.BackColor = Color.Transparent;
            this.titleLbl.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.titleLbl.Location = new Point(12, 9);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new Size(393, 32);
            this.titleLbl.TabIndex = 5;
            this.titleLbl.Text = "Alriza DataSet Visualizer";
            this.titleLbl.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // versionLbl
            // 
            this.versionLbl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.versionLbl.BackColor = Color.Transparent;
            this.versionLbl.Location = new Point(251, 41);
            this.versionLbl.Name = "versionLbl";
            this.versionLbl.Size = new Size(154, 14);
            this.versionLbl.TabIndex = 6;
            this.versionLbl.Text = "Version";
            this.versionLbl.TextAlign = ContentAlignment.TopRight;
            // 
            // expirationLbl
            // 
            this.expirationLbl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.expirationLbl.BackColor = Color.Transparent;
            this.expirationLbl.ForeColor = Color.FromArgb(192, 0, 0);
            this.expirationLbl.Location = new Point(209, 55);
            this.expirationLbl.Name = "expirationLbl";
            this.expirationLbl.Size = new Size(196, 14);
            this.expirationLbl.TabIndex = 7;
            this.expirationLbl.Text = "No expiration.";
            this.expirationLbl.TextAlign = ContentAlignment.TopRight;
            // 
            // devExpressLbl
            // 
            this.devExpressLbl.AutoSize = true;
            this.devExpressLbl.LinkArea = new LinkArea(14, 17);
            this.devExpressLbl.Location = new Point(11, 202);
            this.devExpressLbl.Name = "devExpressLbl";
            this.devExpressLbl.Size = new Size(178, 18);
            this.devExpressLbl.TabIndex = 8;
            this.devExpressLbl.TabStop = true;
            this.devExpressLbl.Text = "Components by Developer Express";
            this.devExpressLbl.UseCompatibleTextRendering = true;
            this.devExpressLbl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.devExpressLbl_LinkClicked);
            // 
            // forumLbl
            // 
            this.forumLbl.AutoSize = true;
            this.forumLbl.Location = new Point(190, 166);
            this.forumLbl.Name = "forumLbl";
            this.forumLbl.Size = new Size(37, 13);
            this.forumLbl.TabIndex = 9;
            this.forumLbl.TabStop = true;
            this.forumLbl.Text = "Forum";
            this.forumLbl.TextAlign = ContentAlignment.MiddleCenter;
            this.forumLbl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.forumLbl_LinkClicked);
            // 
            // checkUpdatesLbl
            // 
            this.checkUpdatesLbl.AutoSize = true;
            this.checkUpdatesLbl.Location = new Point(161, 180);
            this.checkUpdatesLbl.Name = "checkUpdatesLbl";
            this.checkUpdatesLbl.Size = new Size(95, 13);
            this.checkUpdatesLbl.TabIndex = 10;
            this.checkUpdatesLbl.TabStop = true;
            this.checkUpdatesLbl.Text = "Check for updates";
            this.checkUpdatesLbl.TextAlign = ContentAlignment.MiddleCenter;
            this.checkUpdatesLbl.Visible = false;
            this.checkUpdatesLbl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.checkUpdatesLbl_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.Image = AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.Logo_vNext_transparent;
            this.pictureBox1.Location = new Point(104, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(209, 67);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // silkIconsLbl
            // 
            this.silkIconsLbl.AutoSize = true;
            this.silkIconsLbl.LinkArea = new LinkArea(7, 21);
            this.silkIconsLbl.Location = new Point(12, 218);
            this.silkIconsLbl.Name = "silkIconsLbl";
            this.silkIconsLbl.Size = new Size(159, 18);
            this.silkIconsLbl.TabIndex = 12;
            this.silkIconsLbl.TabStop = true;
            this.silkIconsLbl.Text = "Icons: SilkIcons (FamFamFam)";
            this.silkIconsLbl.UseCompatibleTextRendering = true;
            this.silkIconsLbl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.silkIconsLbl_LinkClicked);
            // 
            // titanCreationsLbl
            // 
            this.titanCreationsLbl.AutoSize = true;
            this.titanCreationsLbl.LinkArea = new LinkArea(2, 21);
            this.titanCreationsLbl.Location = new Point(164, 218);
            this.titanCreationsLbl.Name = "titanCreationsLbl";
            this.titanCreationsLbl.Size = new Size(87, 18);
            this.titanCreationsLbl.TabIndex = 13;
            this.titanCreationsLbl.TabStop = true;
            this.titanCreationsLbl.Text = ", Titan Creations";
            this.titanCreationsLbl.UseCompatibleTextRendering = true;
            this.titanCreationsLbl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.titanCreationsLbl_LinkClicked);
            // 
            // AboutFrm
            // 
            this.AcceptButton = this.closeCmd;
            this.CancelButton = this.closeCmd;
            this.ClientSize = new Size(417, 245);
            this.Controls.Add(this.titanCreationsLbl);
            this.Controls.Add(this.silkIconsLbl);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.webLink);
            this.Controls.Add(this.mailLink);
            this.Controls.Add(this.blogLink);
            this.Controls.Add(this.titleLbl);
            this.Controls.Add(this.versionLbl);
            this.Controls.Add(this.expirationLbl);
            this.Controls.Add(this.devExpressLbl);
            this.Controls.Add(this.forumLbl);
            this.Controls.Add(this.checkUpdatesLbl);
            this.Controls.Add(this.closeCmd);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About Alriza DataSet Visualizer";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Click Event Handlers

        /// <summary>
        /// The target is built from the label's displayed text, so changing webLink.Text also
        /// changes where the link goes.
        /// </summary>
        private void webLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
            this.webLink.LinkVisited = true;
            Process.Start("http://" + this.webLink.Text);
        }

        /// <summary>
        /// Like the web link, the mail target is the label text with a "mailto:" prefix.
        /// </summary>
        private void mailLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
            this.mailLink.LinkVisited = true;
            Process.Start("mailto:" + this.mailLink.Text);
        }

        private void blogLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
            this.blogLink.LinkVisited = true;
            Process.Start("http://blog.vendor.example/");
        }

        private void devExpressLbl_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
            this.devExpressLbl.LinkVisited = true;
            Process.Start("http://www.devexpress.com/");
        }

        private void forumLbl_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
            this.forumLbl.LinkVisited = true;
            Process.Start("http://forum.vendor.example/forums/5/ShowForum.aspx");
        }

        /// <summary>
        /// checkUpdatesLbl is created hidden, so this handler runs only after that label is made
        /// visible.
        /// </summary>
        private void checkUpdatesLbl_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
            this.checkUpdatesLbl.LinkVisited = true;
            Process.Start("http://www.vendor.example/updates");
        }

        private void silkIconsLbl_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
            this.silkIconsLbl.LinkVisited = true;
            Process.Start("http://www.famfamfam.com/lab/icons/silk/");
        }

        private void titanCreationsLbl_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
            this.titanCreationsLbl.LinkVisited = true;
            Process.Start("http://titancreations.org/");
        }
        #endregion
    }
}
