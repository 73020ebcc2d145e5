/*
 * Defines a clickable card whose label shows text over an image and whose bottom panel shows a
 * colour; clicks on the label, the panel or the card itself all go through card_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SystemControls
{
    /// <summary>
    /// A question card of ChoiceFrm: the question's number over its image, with a coloured strip
    /// at the bottom.
    /// </summary>
    public class BtnCard : UserControl
    {
        /// <summary>
        /// Raised with this card as sender when the card or its parts are clicked.
        /// </summary>
        public EventHandler btnClick;
        private Label lblText;
        private Panel pnlBottom;

        public string SetText { get => lblText.Text; set => lblText.Text = value; }

        public Image SetImage { get => lblText.Image; set => lblText.Image = value; }

        public Color BottomColor { get => pnlBottom.BackColor; set => pnlBottom.BackColor = value; }

        public bool IsAnswered { get; set; }

        public BtnCard()
        {
            InitializeComponent();
        }

        private void card_Click(object sender, EventArgs e)
        {
            if (btnClick != null)
            {
                // The card, not the part that was clicked, is passed as sender, so handlers see
                // the same object for any click.
                btnClick(this, e);
            }
        }

        private void InitializeComponent()
        {
            this.lblText = new Label();
            this.pnlBottom = new Panel();
            this.SuspendLayout();
            // lblText
            this.lblText.Cursor = Cursors.Hand;
            this.lblText.Dock = DockStyle.Fill;
            this.lblText.Font = new Font("", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblText.Image = ElviDor.Properties.Resources.redbtnnormal;
            this.lblText.Name = "lblText";
            this.lblText.TextAlign = ContentAlignment.MiddleCenter;
            this.lblText.Click += new EventHandler(this.card_Click);
            // pnlBottom
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(34, 4);
            this.pnlBottom.Click += new EventHandler(this.card_Click);
            // BtnCard
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pnlBottom);
            this.Name = "BtnCard";
            this.Size = new Size(34, 40);
            this.Click += new EventHandler(this.card_Click);
            this.ResumeLayout(false);
        }
    }
}
