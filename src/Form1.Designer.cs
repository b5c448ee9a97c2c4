namespace Datensicherung
{
    partial class Form1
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
            btnPfad = new Button();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            btnPfad4 = new Button();
            textBox3 = new TextBox();
            btnPfad3 = new Button();
            textBox4 = new TextBox();
            btnPfad2 = new Button();
            btnZiel = new Button();
            textBoxSicherung = new TextBox();
            btnGenerieren = new Button();
            textBoxCode = new TextBox();
            btnSichern = new Button();
            pictureBox1 = new PictureBox();
            menuStrip1 = new MenuStrip();
            infoToolStripMenuItem = new ToolStripMenuItem();
            lizenzErneuernToolStripMenuItem = new ToolStripMenuItem();
            label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // btnPfad
            // 
            btnPfad.Cursor = Cursors.Hand;
            btnPfad.FlatAppearance.MouseDownBackColor = Color.FromArgb(230, 240, 250);
            btnPfad.FlatAppearance.MouseOverBackColor = Color.FromArgb(210, 225, 240);
            btnPfad.FlatStyle = FlatStyle.Flat;
            btnPfad.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnPfad.Location = new Point(29, 63);
            btnPfad.Name = "btnPfad";
            btnPfad.Size = new Size(165, 32);
            btnPfad.TabIndex = 0;
            btnPfad.Text = "Pfad wählen";
            btnPfad.UseVisualStyleBackColor = true;
            btnPfad.Click += btnPfad_Click;
            // 
            // textBox1
            // 
            textBox1.Location = new Point(215, 64);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(556, 23);
            textBox1.TabIndex = 1;
            // 
            // textBox2
            // 
            textBox2.Location = new Point(215, 102);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(556, 23);
            textBox2.TabIndex = 3;
            // 
            // btnPfad4
            // 
            btnPfad4.Cursor = Cursors.Hand;
            btnPfad4.FlatAppearance.MouseDownBackColor = Color.FromArgb(230, 240, 250);
            btnPfad4.FlatAppearance.MouseOverBackColor = Color.FromArgb(210, 225, 240);
            btnPfad4.FlatStyle = FlatStyle.Flat;
            btnPfad4.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnPfad4.Location = new Point(29, 180);
            btnPfad4.Name = "btnPfad4";
            btnPfad4.Size = new Size(165, 34);
            btnPfad4.TabIndex = 2;
            btnPfad4.Text = "Pfad wählen";
            btnPfad4.UseVisualStyleBackColor = true;
            btnPfad4.Click += btnPfad4_Click;
            // 
            // textBox3
            // 
            textBox3.Location = new Point(215, 141);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(556, 23);
            textBox3.TabIndex = 5;
            // 
            // btnPfad3
            // 
            btnPfad3.Cursor = Cursors.Hand;
            btnPfad3.FlatAppearance.MouseDownBackColor = Color.FromArgb(230, 240, 250);
            btnPfad3.FlatAppearance.MouseOverBackColor = Color.FromArgb(210, 225, 240);
            btnPfad3.FlatStyle = FlatStyle.Flat;
            btnPfad3.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnPfad3.Location = new Point(29, 141);
            btnPfad3.Name = "btnPfad3";
            btnPfad3.Size = new Size(165, 33);
            btnPfad3.TabIndex = 4;
            btnPfad3.Text = "Pfad wählen";
            btnPfad3.UseVisualStyleBackColor = true;
            btnPfad3.Click += btnPfad3_Click;
            // 
            // textBox4
            // 
            textBox4.Location = new Point(215, 181);
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(556, 23);
            textBox4.TabIndex = 7;
            // 
            // btnPfad2
            // 
            btnPfad2.Cursor = Cursors.Hand;
            btnPfad2.FlatAppearance.MouseDownBackColor = Color.FromArgb(230, 240, 250);
            btnPfad2.FlatAppearance.MouseOverBackColor = Color.FromArgb(210, 225, 240);
            btnPfad2.FlatStyle = FlatStyle.Flat;
            btnPfad2.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnPfad2.Location = new Point(29, 101);
            btnPfad2.Name = "btnPfad2";
            btnPfad2.Size = new Size(165, 34);
            btnPfad2.TabIndex = 6;
            btnPfad2.Text = "Pfad wählen";
            btnPfad2.UseVisualStyleBackColor = true;
            btnPfad2.Click += btnPfad2_Click;
            // 
            // btnZiel
            // 
            btnZiel.Cursor = Cursors.Hand;
            btnZiel.FlatAppearance.MouseDownBackColor = Color.FromArgb(230, 240, 250);
            btnZiel.FlatAppearance.MouseOverBackColor = Color.FromArgb(210, 225, 240);
            btnZiel.FlatStyle = FlatStyle.Flat;
            btnZiel.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnZiel.Location = new Point(29, 244);
            btnZiel.Name = "btnZiel";
            btnZiel.Size = new Size(165, 37);
            btnZiel.TabIndex = 8;
            btnZiel.Text = "Sicherungspfad wählen";
            btnZiel.UseVisualStyleBackColor = true;
            btnZiel.Click += btnZiel_Click;
            // 
            // textBoxSicherung
            // 
            textBoxSicherung.Location = new Point(215, 258);
            textBoxSicherung.Name = "textBoxSicherung";
            textBoxSicherung.Size = new Size(240, 23);
            textBoxSicherung.TabIndex = 9;
            // 
            // btnGenerieren
            // 
            btnGenerieren.Cursor = Cursors.Hand;
            btnGenerieren.FlatAppearance.MouseDownBackColor = Color.FromArgb(230, 240, 250);
            btnGenerieren.FlatAppearance.MouseOverBackColor = Color.FromArgb(210, 225, 240);
            btnGenerieren.FlatStyle = FlatStyle.Flat;
            btnGenerieren.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnGenerieren.Location = new Point(794, 297);
            btnGenerieren.Name = "btnGenerieren";
            btnGenerieren.Size = new Size(165, 41);
            btnGenerieren.TabIndex = 10;
            btnGenerieren.Text = "Generieren";
            btnGenerieren.UseVisualStyleBackColor = true;
            btnGenerieren.Click += btnGenerieren_Click;
            // 
            // textBoxCode
            // 
            textBoxCode.Location = new Point(29, 287);
            textBoxCode.Multiline = true;
            textBoxCode.Name = "textBoxCode";
            textBoxCode.Size = new Size(742, 211);
            textBoxCode.TabIndex = 11;
            // 
            // btnSichern
            // 
            btnSichern.BackColor = Color.FromArgb(255, 192, 192);
            btnSichern.Cursor = Cursors.Hand;
            btnSichern.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            btnSichern.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            btnSichern.FlatStyle = FlatStyle.Flat;
            btnSichern.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSichern.Location = new Point(794, 457);
            btnSichern.Name = "btnSichern";
            btnSichern.Size = new Size(165, 41);
            btnSichern.TabIndex = 13;
            btnSichern.Text = "Jetzt Sichern";
            btnSichern.UseVisualStyleBackColor = false;
            btnSichern.Click += btnSichern_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = SystemColors.ActiveCaptionText;
            pictureBox1.Image = Properties.Resources.logo_ol1;
            pictureBox1.Location = new Point(807, 66);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(152, 59);
            pictureBox1.TabIndex = 14;
            pictureBox1.TabStop = false;
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { infoToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1008, 24);
            menuStrip1.TabIndex = 15;
            menuStrip1.Text = "menuStrip1";
            // 
            // infoToolStripMenuItem
            // 
            infoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { lizenzErneuernToolStripMenuItem });
            infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            infoToolStripMenuItem.Size = new Size(40, 20);
            infoToolStripMenuItem.Text = "Info";
            // 
            // lizenzErneuernToolStripMenuItem
            // 
            lizenzErneuernToolStripMenuItem.Name = "lizenzErneuernToolStripMenuItem";
            lizenzErneuernToolStripMenuItem.Size = new Size(180, 22);
            lizenzErneuernToolStripMenuItem.Text = "Lizenz erneuern";
            lizenzErneuernToolStripMenuItem.Click += lizenzErneuernToolStripMenuItem_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(816, 141);
            label1.Name = "label1";
            label1.Size = new Size(132, 15);
            label1.TabIndex = 16;
            label1.Text = "DORDEZO Datensicherung";
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1008, 561);
            Controls.Add(label1);
            Controls.Add(pictureBox1);
            Controls.Add(btnSichern);
            Controls.Add(textBoxCode);
            Controls.Add(btnGenerieren);
            Controls.Add(textBoxSicherung);
            Controls.Add(btnZiel);
            Controls.Add(textBox4);
            Controls.Add(btnPfad2);
            Controls.Add(textBox3);
            Controls.Add(btnPfad3);
            Controls.Add(textBox2);
            Controls.Add(btnPfad4);
            Controls.Add(textBox1);
            Controls.Add(btnPfad);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            Name = "Form1";
            Text = "DORDEZO Datensicherung";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnPfad;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button btnPfad4;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button btnPfad3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button btnPfad2;
        private System.Windows.Forms.Button btnZiel;
        private System.Windows.Forms.TextBox textBoxSicherung;
        private System.Windows.Forms.Button btnGenerieren;
        private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.Button btnSichern;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripMenuItem lizenzErneuernToolStripMenuItem;
        private Label label1;
    }
}
