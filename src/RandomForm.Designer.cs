namespace DalvaVel
{
    partial class RandomForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEffects = new System.Windows.Forms.TabPage();
            this.pnlEffects = new System.Windows.Forms.Panel();
            this.btnAddEffect = new DalvaVel.MenuButton();
            this.btnRandomize = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.cmsAddEffect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addEchoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addReverbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addOverdriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFlangerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addChordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBitcrusherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabEffects.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabEffects);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(404, 520);
            this.tabControl1.TabIndex = 0;
            // 
            // tabEffects
            // 
            this.tabEffects.Controls.Add(this.btnOpen);
            this.tabEffects.Controls.Add(this.btnSave);
            this.tabEffects.Controls.Add(this.btnRandomize);
            this.tabEffects.Controls.Add(this.btnAddEffect);
            this.tabEffects.Controls.Add(this.pnlEffects);
            this.tabEffects.Location = new System.Drawing.Point(4, 22);
            this.tabEffects.Name = "tabEffects";
            this.tabEffects.Padding = new System.Windows.Forms.Padding(3);
            this.tabEffects.Size = new System.Drawing.Size(396, 494);
            this.tabEffects.TabIndex = 0;
            this.tabEffects.Text = "Effects";
            this.tabEffects.UseVisualStyleBackColor = true;
            // 
            // pnlEffects
            // 
            this.pnlEffects.AllowDrop = true;
            this.pnlEffects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEffects.AutoScroll = true;
            this.pnlEffects.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlEffects.Location = new System.Drawing.Point(6, 35);
            this.pnlEffects.Name = "pnlEffects";
            this.pnlEffects.Size = new System.Drawing.Size(384, 453);
            this.pnlEffects.TabIndex = 4;
            this.pnlEffects.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlEffects_DragDrop);
            this.pnlEffects.DragOver += new System.Windows.Forms.DragEventHandler(this.pnlEffects_DragOver);
            // 
            // btnAddEffect
            // 
            this.btnAddEffect.Location = new System.Drawing.Point(6, 6);
            this.btnAddEffect.Menu = this.cmsAddEffect;
            this.btnAddEffect.Name = "btnAddEffect";
            this.btnAddEffect.Size = new System.Drawing.Size(90, 23);
            this.btnAddEffect.TabIndex = 0;
            this.btnAddEffect.Text = "Add effect";
            this.btnAddEffect.UseVisualStyleBackColor = true;
            // 
            // btnRandomize
            // 
            this.btnRandomize.Location = new System.Drawing.Point(102, 6);
            this.btnRandomize.Name = "btnRandomize";
            this.btnRandomize.Size = new System.Drawing.Size(90, 23);
            this.btnRandomize.TabIndex = 1;
            this.btnRandomize.Text = "Randomize!";
            this.btnRandomize.UseVisualStyleBackColor = true;
            this.btnRandomize.Click += new System.EventHandler(this.btnRandomize_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(198, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save...";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(294, 6);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 23);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "Open...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // cmsAddEffect
            // 
            this.cmsAddEffect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addEchoToolStripMenuItem,
            this.addReverbToolStripMenuItem,
            this.addOverdriveToolStripMenuItem,
            this.addFlangerToolStripMenuItem,
            this.addChordToolStripMenuItem,
            this.addBitcrusherToolStripMenuItem});
            this.cmsAddEffect.Name = "cmsAddEffect";
            // 
            // addEchoToolStripMenuItem
            // 
            this.addEchoToolStripMenuItem.Name = "addEchoToolStripMenuItem";
            this.addEchoToolStripMenuItem.Tag = "0";
            this.addEchoToolStripMenuItem.Text = "Echo";
            this.addEchoToolStripMenuItem.Click += new System.EventHandler(this.addEffectMenuItem_Click);
            // 
            // addReverbToolStripMenuItem
            // 
            this.addReverbToolStripMenuItem.Name = "addReverbToolStripMenuItem";
            this.addReverbToolStripMenuItem.Tag = "1";
            this.addReverbToolStripMenuItem.Text = "Reverb";
            this.addReverbToolStripMenuItem.Click += new System.EventHandler(this.addEffectMenuItem_Click);
            // 
            // addOverdriveToolStripMenuItem
            // 
            this.addOverdriveToolStripMenuItem.Name = "addOverdriveToolStripMenuItem";
            this.addOverdriveToolStripMenuItem.Tag = "2";
            this.addOverdriveToolStripMenuItem.Text = "Overdrive";
            this.addOverdriveToolStripMenuItem.Click += new System.EventHandler(this.addEffectMenuItem_Click);
            // 
            // addFlangerToolStripMenuItem
            // 
            this.addFlangerToolStripMenuItem.Name = "addFlangerToolStripMenuItem";
            this.addFlangerToolStripMenuItem.Tag = "3";
            this.addFlangerToolStripMenuItem.Text = "Flanger";
            this.addFlangerToolStripMenuItem.Click += new System.EventHandler(this.addEffectMenuItem_Click);
            // 
            // addChordToolStripMenuItem
            // 
            this.addChordToolStripMenuItem.Name = "addChordToolStripMenuItem";
            this.addChordToolStripMenuItem.Tag = "4";
            this.addChordToolStripMenuItem.Text = "Chord";
            this.addChordToolStripMenuItem.Click += new System.EventHandler(this.addEffectMenuItem_Click);
            // 
            // addBitcrusherToolStripMenuItem
            // 
            this.addBitcrusherToolStripMenuItem.Name = "addBitcrusherToolStripMenuItem";
            this.addBitcrusherToolStripMenuItem.Tag = "5";
            this.addBitcrusherToolStripMenuItem.Text = "Bitcrusher";
            this.addBitcrusherToolStripMenuItem.Click += new System.EventHandler(this.addEffectMenuItem_Click);
            // 
            // RandomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 520);
            this.Controls.Add(this.tabControl1);
            this.MinimizeBox = false;
            this.Name = "RandomForm";
            this.ShowInTaskbar = false;
            this.Text = "Randomizer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RandomForm_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabEffects.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEffects;
        private System.Windows.Forms.Panel pnlEffects;
        private MenuButton btnAddEffect;
        private System.Windows.Forms.Button btnRandomize;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.ContextMenuStrip cmsAddEffect;
        private System.Windows.Forms.ToolStripMenuItem addEchoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addReverbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addOverdriveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFlangerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addChordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addBitcrusherToolStripMenuItem;
    }
}
