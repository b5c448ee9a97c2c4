namespace Datensicherung
{
    partial class Lizenz
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            textBoxSchluessel = new TextBox();
            btnUebernehmen = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(29, 20);
            label1.Name = "label1";
            label1.Size = new Size(362, 34);
            label1.TabIndex = 0;
            label1.Text = "Bitte geben Sie Ihren neuen Lizenzschlüssel ein. Er gilt ab dem nächsten Start des Programms.";
            // 
            // textBoxSchluessel
            // 
            textBoxSchluessel.Location = new Point(29, 62);
            textBoxSchluessel.Name = "textBoxSchluessel";
            textBoxSchluessel.Size = new Size(362, 23);
            textBoxSchluessel.TabIndex = 1;
            // 
            // btnUebernehmen
            // 
            btnUebernehmen.Cursor = Cursors.Hand;
            btnUebernehmen.FlatAppearance.MouseDownBackColor = Color.FromArgb(230, 240, 250);
            btnUebernehmen.FlatAppearance.MouseOverBackColor = Color.FromArgb(210, 225, 240);
            btnUebernehmen.FlatStyle = FlatStyle.Flat;
            btnUebernehmen.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnUebernehmen.Location = new Point(226, 99);
            btnUebernehmen.Name = "btnUebernehmen";
            btnUebernehmen.Size = new Size(165, 34);
            btnUebernehmen.TabIndex = 2;
            btnUebernehmen.Text = "Übernehmen";
            btnUebernehmen.UseVisualStyleBackColor = true;
            btnUebernehmen.Click += btnUebernehmen_Click;
            // 
            // Lizenz
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 150);
            Controls.Add(btnUebernehmen);
            Controls.Add(textBoxSchluessel);
            Controls.Add(label1);
            MaximizeBox = false;
            Name = "Lizenz";
            Text = "Lizenz erneuern";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Label label1;
        private TextBox textBoxSchluessel;
        private Button btnUebernehmen;
    }
}
