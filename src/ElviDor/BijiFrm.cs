/*
 * Shows a small window where the user reads and edits one text note tied to the identifier passed
 * to the constructor. On Load it asks JFT_Note whether a note exists for that identifier and, if
 * so, fills the text box from it. Save then either updates that note or adds a new one, and
 * records that it now exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using SystemHelpLibrary.BLL;

namespace ElviDor
{
    public partial class BijiFrm : BaseFrm
    {
        /// <summary>
        /// The question whose notes are loaded on Load; set once in the constructor.
        /// </summary>
        private string ResID;
        string cn;
        /// <summary>
        /// Decides whether Save updates or adds; it is filled on Load and set to true after the
        /// first add.
        /// </summary>
        bool  IsExsits;
        private System.ComponentModel.IContainer components = null;
        private PictureBox picBiji;
        private Label lblClose;
        private Label lblSave;
        private TextBox txtNotes;
        private Label lblTitle;

        public BijiFrm(string bianhao)
        {
            InitializeComponent();

            ResID = bianhao;
            // Marks this form for a plain close rather than Exit, which another form uses to quit
            // the application.
            isCloseFrm = StateOfFormClose.Close;

        }

//------------------------------------
        private void lblClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblSave_Click(object sender, EventArgs e)
        {
            if (IsExsits)
            {
                new JFT_Note().Update(ResID, txtNotes.Text);
            }
            else
            {
                new JFT_Note().Add(ResID, txtNotes.Text);
                // Without this, a second Save in the same session would add another note for the
                // same identifier instead of updating it.
                IsExsits = true;
            }
        }

        private void BijiFrm_Load(object sender, EventArgs e)
        {

            IsExsits = new JFT_Note().Exsits(ResID);
            if (IsExsits)
            {
                // GetModel is only reached when Exsits reported a note, so a missing record is not
                // fetched here.
                txtNotes.Text = new JFT_Note().GetModel(ResID).Notes;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BijiFrm));
            this.picBiji = new PictureBox();
            this.lblClose = new Label();
            this.lblSave = new Label();
            this.txtNotes = new TextBox();
            this.lblTitle = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBiji)).BeginInit();
            this.SuspendLayout();
            // picBiji
            this.picBiji.BackColor = Color.Transparent;
            this.picBiji.Image = Properties.Resources.NoteIcon;
            this.picBiji.Location = new Point(2, 2);
            this.picBiji.Name = "picBiji";
            this.picBiji.Size = new Size(30, 30);
            this.picBiji.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picBiji.TabIndex = 0;
            this.picBiji.TabStop = false;
            // lblClose
            this.lblClose.BackColor = Color.Transparent;
            this.lblClose.Font = new Font("", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.Image = ((Image)(resources.GetObject("lblClose.Image")));
            this.lblClose.Location = new Point(351, 267);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new Size(84, 28);
            this.lblClose.TabIndex = 6;
            this.lblClose.Text = "";
            this.lblClose.TextAlign = ContentAlignment.MiddleCenter;
            this.lblClose.Click += new EventHandler(this.lblClose_Click);
            // lblSave
            this.lblSave.BackColor = Color.Transparent;
            this.lblSave.Font = new Font("", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblSave.Image = ((Image)(resources.GetObject("lblSave.Image")));
            this.lblSave.Location = new Point(236, 267);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new Size(83, 28);
            this.lblSave.TabIndex = 7;
            this.lblSave.Text = "";
            this.lblSave.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSave.Click += new EventHandler(this.lblSave_Click);
            // txtNotes
            this.txtNotes.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtNotes.Location = new Point(6, 41);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = ScrollBars.Vertical;
            this.txtNotes.Size = new Size(435, 213);
            this.txtNotes.TabIndex = 5;
            // lblTitle
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(47, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(180, 14);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "";
            // BijiFrm
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.BackgroundImage = Properties.Resources.FormBackground;
            this.ClientSize = new Size(446, 305);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblSave);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.picBiji);
            this.Name = "BijiFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(this.BijiFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBiji)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
