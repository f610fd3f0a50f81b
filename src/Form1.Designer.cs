namespace DalvaVel
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.flipHorizontallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipVerticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetEnvelopeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyEnvelopeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteEnvelopeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ditherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noDitherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.floydSteinbergToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oversamplingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noOversamplingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.trimLeadingSilenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trimTrailingSilenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addEchoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addReverbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addOverdriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFlangerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addChordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBitcrusherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnLoadfile = new System.Windows.Forms.Button();
            this.btnSaveExportFile = new System.Windows.Forms.Button();
            this.btnMutate = new System.Windows.Forms.Button();
            this.btnRandomizer = new System.Windows.Forms.Button();
            this.lblQuality = new System.Windows.Forms.Label();
            this.cmbQuality = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new DalvaVel.MyTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabEffects = new System.Windows.Forms.TabPage();
            this.btnChannel1 = new System.Windows.Forms.Button();
            this.btnChannel2 = new System.Windows.Forms.Button();
            this.btnChannel3 = new System.Windows.Forms.Button();
            this.btnChannel4 = new System.Windows.Forms.Button();
            this.btnChannel5 = new System.Windows.Forms.Button();
            this.btnChannel6 = new System.Windows.Forms.Button();
            this.btnChannel7 = new System.Windows.Forms.Button();
            this.btnChannel8 = new System.Windows.Forms.Button();
            this.chkMute = new System.Windows.Forms.CheckBox();
            this.chkCh2 = new System.Windows.Forms.CheckBox();
            this.chkCh3 = new System.Windows.Forms.CheckBox();
            this.chkCh4 = new System.Windows.Forms.CheckBox();
            this.chkCh5 = new System.Windows.Forms.CheckBox();
            this.chkCh6 = new System.Windows.Forms.CheckBox();
            this.chkCh7 = new System.Windows.Forms.CheckBox();
            this.chkCh8 = new System.Windows.Forms.CheckBox();
            this.lblCopy = new System.Windows.Forms.Label();
            this.cmbCopy = new System.Windows.Forms.ComboBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.grpLength = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLensec = new DalvaVel.LabelBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDelsec = new DalvaVel.LabelBox();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrMFreq = new DalvaVel.ConvenientTrackbar();
            this.label6 = new System.Windows.Forms.Label();
            this.ctrMVol = new DalvaVel.ConvenientTrackbar();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbWave = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.trkOffset = new System.Windows.Forms.TrackBar();
            this.txtOffs = new DalvaVel.LabelBox();
            this.grpFM = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ctrFmFreq = new DalvaVel.ConvenientTrackbar();
            this.label10 = new System.Windows.Forms.Label();
            this.ctrFmAmp = new DalvaVel.ConvenientTrackbar();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbFwave = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.trkPitchoff = new System.Windows.Forms.TrackBar();
            this.txtPitchOff = new DalvaVel.LabelBox();
            this.grpAM = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ctrAmFreq = new DalvaVel.ConvenientTrackbar();
            this.label14 = new System.Windows.Forms.Label();
            this.ctrAmAmp = new DalvaVel.ConvenientTrackbar();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbVwave = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.trkVoloff = new System.Windows.Forms.TrackBar();
            this.txtVoloff = new DalvaVel.LabelBox();
            this.lblEnvelope = new System.Windows.Forms.Label();
            this.panEnvelope = new DalvaVel.DoubleBufferedPanel();
            this.btnVolumeenv = new System.Windows.Forms.Button();
            this.btnPitchenv = new System.Windows.Forms.Button();
            this.btnWaveenv = new System.Windows.Forms.Button();
            this.btnFreqAmpEnv = new System.Windows.Forms.Button();
            this.btnFreqFreqEnv = new System.Windows.Forms.Button();
            this.btnFreqWave = new System.Windows.Forms.Button();
            this.btnVolAmpEnv = new System.Windows.Forms.Button();
            this.btnVolFreqEnv = new System.Windows.Forms.Button();
            this.btnVolWave = new System.Windows.Forms.Button();
            this.btnAddPoint = new System.Windows.Forms.Button();
            this.btnRemovePoint = new System.Windows.Forms.Button();
            this.chkCurve = new System.Windows.Forms.CheckBox();
            this.chkEnvLink = new System.Windows.Forms.CheckBox();
            this.chkApplyEffectsToAllChannels = new System.Windows.Forms.CheckBox();
            this.btnAddEffect = new DalvaVel.MenuButton();
            this.pnlEffects = new System.Windows.Forms.Panel();
            this.panel1 = new DalvaVel.DoubleBufferedPanel();
            this.tmrTrack = new System.Windows.Forms.Timer(this.components);
            this.tmrStop = new System.Windows.Forms.Timer(this.components);
            this.cmsAddEffect = new System.Windows.Forms.ContextMenuStrip(this.components);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+N";
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+O";
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.btnLoadfile_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // saveExportToolStripMenuItem
            // 
            this.saveExportToolStripMenuItem.Name = "saveExportToolStripMenuItem";
            this.saveExportToolStripMenuItem.Text = "Save and export...";
            this.saveExportToolStripMenuItem.Click += new System.EventHandler(this.btnSaveExportFile_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Text = "Export WAV...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveExportToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Z";
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Y";
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // flipHorizontallyToolStripMenuItem
            // 
            this.flipHorizontallyToolStripMenuItem.Name = "flipHorizontallyToolStripMenuItem";
            this.flipHorizontallyToolStripMenuItem.Text = "Flip envelope horizontally";
            this.flipHorizontallyToolStripMenuItem.Click += new System.EventHandler(this.flipHorizontallyToolStripMenuItem_Click);
            // 
            // flipVerticallyToolStripMenuItem
            // 
            this.flipVerticallyToolStripMenuItem.Name = "flipVerticallyToolStripMenuItem";
            this.flipVerticallyToolStripMenuItem.Text = "Flip envelope vertically";
            this.flipVerticallyToolStripMenuItem.Click += new System.EventHandler(this.flipVerticallyToolStripMenuItem_Click);
            // 
            // resetEnvelopeToolStripMenuItem
            // 
            this.resetEnvelopeToolStripMenuItem.Name = "resetEnvelopeToolStripMenuItem";
            this.resetEnvelopeToolStripMenuItem.Text = "Reset envelope";
            this.resetEnvelopeToolStripMenuItem.Click += new System.EventHandler(this.resetEnvelopeToolStripMenuItem_Click);
            // 
            // copyEnvelopeToolStripMenuItem
            // 
            this.copyEnvelopeToolStripMenuItem.Name = "copyEnvelopeToolStripMenuItem";
            this.copyEnvelopeToolStripMenuItem.Text = "Copy envelope";
            this.copyEnvelopeToolStripMenuItem.Click += new System.EventHandler(this.copyEnvelopeToolStripMenuItem_Click);
            // 
            // pasteEnvelopeToolStripMenuItem
            // 
            this.pasteEnvelopeToolStripMenuItem.Name = "pasteEnvelopeToolStripMenuItem";
            this.pasteEnvelopeToolStripMenuItem.Text = "Paste envelope";
            this.pasteEnvelopeToolStripMenuItem.Click += new System.EventHandler(this.pasteEnvelopeToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator2,
            this.flipHorizontallyToolStripMenuItem,
            this.flipVerticallyToolStripMenuItem,
            this.resetEnvelopeToolStripMenuItem,
            this.copyEnvelopeToolStripMenuItem,
            this.pasteEnvelopeToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Tag = "Bullet";
            this.toolStripMenuItem3.Text = "22050 Hz, 8 bit";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.qualityMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Tag = "Bullet";
            this.toolStripMenuItem4.Text = "22050 Hz, 16 bit";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.qualityMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Tag = "Bullet";
            this.toolStripMenuItem5.Text = "44100 Hz, 8 bit";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.qualityMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Tag = "Bullet";
            this.toolStripMenuItem6.Text = "44100 Hz, 16 bit";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.qualityMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // noDitherToolStripMenuItem
            // 
            this.noDitherToolStripMenuItem.Name = "noDitherToolStripMenuItem";
            this.noDitherToolStripMenuItem.Tag = "Bullet";
            this.noDitherToolStripMenuItem.Text = "No dither";
            this.noDitherToolStripMenuItem.Click += new System.EventHandler(this.ditherMenuItem_Click);
            // 
            // floydSteinbergToolStripMenuItem
            // 
            this.floydSteinbergToolStripMenuItem.Name = "floydSteinbergToolStripMenuItem";
            this.floydSteinbergToolStripMenuItem.Tag = "Bullet";
            this.floydSteinbergToolStripMenuItem.Text = "Floyd-Steinberg";
            this.floydSteinbergToolStripMenuItem.Click += new System.EventHandler(this.ditherMenuItem_Click);
            // 
            // noiseToolStripMenuItem
            // 
            this.noiseToolStripMenuItem.Name = "noiseToolStripMenuItem";
            this.noiseToolStripMenuItem.Tag = "Bullet";
            this.noiseToolStripMenuItem.Text = "Noise";
            this.noiseToolStripMenuItem.Click += new System.EventHandler(this.ditherMenuItem_Click);
            // 
            // ditherToolStripMenuItem
            // 
            this.ditherToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noDitherToolStripMenuItem,
            this.floydSteinbergToolStripMenuItem,
            this.noiseToolStripMenuItem});
            this.ditherToolStripMenuItem.Name = "ditherToolStripMenuItem";
            this.ditherToolStripMenuItem.Text = "Dither";
            // 
            // noOversamplingToolStripMenuItem
            // 
            this.noOversamplingToolStripMenuItem.Name = "noOversamplingToolStripMenuItem";
            this.noOversamplingToolStripMenuItem.Tag = "Bullet";
            this.noOversamplingToolStripMenuItem.Text = "No oversampling";
            this.noOversamplingToolStripMenuItem.Click += new System.EventHandler(this.oversamplingMenuItem_Click);
            // 
            // lowToolStripMenuItem
            // 
            this.lowToolStripMenuItem.Name = "lowToolStripMenuItem";
            this.lowToolStripMenuItem.Tag = "Bullet";
            this.lowToolStripMenuItem.Text = "Low";
            this.lowToolStripMenuItem.Click += new System.EventHandler(this.oversamplingMenuItem_Click);
            // 
            // mediumToolStripMenuItem
            // 
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Tag = "Bullet";
            this.mediumToolStripMenuItem.Text = "Medium";
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.oversamplingMenuItem_Click);
            // 
            // highToolStripMenuItem
            // 
            this.highToolStripMenuItem.Name = "highToolStripMenuItem";
            this.highToolStripMenuItem.Tag = "Bullet";
            this.highToolStripMenuItem.Text = "High";
            this.highToolStripMenuItem.Click += new System.EventHandler(this.oversamplingMenuItem_Click);
            // 
            // oversamplingToolStripMenuItem
            // 
            this.oversamplingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noOversamplingToolStripMenuItem,
            this.lowToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.highToolStripMenuItem});
            this.oversamplingToolStripMenuItem.Name = "oversamplingToolStripMenuItem";
            this.oversamplingToolStripMenuItem.Text = "Oversampling";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // trimLeadingSilenceToolStripMenuItem
            // 
            this.trimLeadingSilenceToolStripMenuItem.Name = "trimLeadingSilenceToolStripMenuItem";
            this.trimLeadingSilenceToolStripMenuItem.CheckOnClick = true;
            this.trimLeadingSilenceToolStripMenuItem.Text = "Trim leading silence";
            // 
            // trimTrailingSilenceToolStripMenuItem
            // 
            this.trimTrailingSilenceToolStripMenuItem.Name = "trimTrailingSilenceToolStripMenuItem";
            this.trimTrailingSilenceToolStripMenuItem.CheckOnClick = true;
            this.trimTrailingSilenceToolStripMenuItem.Text = "Trim trailing silence";
            // 
            // qualityToolStripMenuItem
            // 
            this.qualityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator3,
            this.ditherToolStripMenuItem,
            this.oversamplingToolStripMenuItem,
            this.toolStripSeparator4,
            this.trimLeadingSilenceToolStripMenuItem,
            this.trimTrailingSilenceToolStripMenuItem});
            this.qualityToolStripMenuItem.Name = "qualityToolStripMenuItem";
            this.qualityToolStripMenuItem.Text = "&Quality";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.qualityToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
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
            // btnPlay
            // 
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Location = new System.Drawing.Point(6, 30);
            this.btnPlay.Size = new System.Drawing.Size(75, 23);
            this.btnPlay.TabIndex = 1;
            this.btnPlay.Text = "Play";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnStop
            // 
            this.btnStop.Name = "btnStop";
            this.btnStop.Location = new System.Drawing.Point(85, 30);
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Enabled = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnReset
            // 
            this.btnReset.Name = "btnReset";
            this.btnReset.Location = new System.Drawing.Point(176, 30);
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "New";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnLoadfile
            // 
            this.btnLoadfile.Name = "btnLoadfile";
            this.btnLoadfile.Location = new System.Drawing.Point(255, 30);
            this.btnLoadfile.Size = new System.Drawing.Size(75, 23);
            this.btnLoadfile.TabIndex = 4;
            this.btnLoadfile.Text = "Open...";
            this.btnLoadfile.UseVisualStyleBackColor = true;
            this.btnLoadfile.Click += new System.EventHandler(this.btnLoadfile_Click);
            // 
            // btnSaveExportFile
            // 
            this.btnSaveExportFile.Name = "btnSaveExportFile";
            this.btnSaveExportFile.Location = new System.Drawing.Point(334, 30);
            this.btnSaveExportFile.Size = new System.Drawing.Size(120, 23);
            this.btnSaveExportFile.TabIndex = 5;
            this.btnSaveExportFile.Text = "Save and export...";
            this.btnSaveExportFile.UseVisualStyleBackColor = true;
            this.btnSaveExportFile.Click += new System.EventHandler(this.btnSaveExportFile_Click);
            // 
            // btnMutate
            // 
            this.btnMutate.Name = "btnMutate";
            this.btnMutate.Location = new System.Drawing.Point(470, 30);
            this.btnMutate.Size = new System.Drawing.Size(90, 23);
            this.btnMutate.TabIndex = 6;
            this.btnMutate.Text = "Mutate...";
            this.btnMutate.UseVisualStyleBackColor = true;
            this.btnMutate.Click += new System.EventHandler(this.btnMutate_Click);
            // 
            // btnRandomizer
            // 
            this.btnRandomizer.Name = "btnRandomizer";
            this.btnRandomizer.Location = new System.Drawing.Point(564, 30);
            this.btnRandomizer.Size = new System.Drawing.Size(100, 23);
            this.btnRandomizer.TabIndex = 7;
            this.btnRandomizer.Text = "Randomizer...";
            this.btnRandomizer.UseVisualStyleBackColor = true;
            this.btnRandomizer.Click += new System.EventHandler(this.btnRandomizer_Click);
            // 
            // lblQuality
            // 
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Location = new System.Drawing.Point(700, 35);
            this.lblQuality.AutoSize = true;
            this.lblQuality.Text = "Quality:";
            // 
            // cmbQuality
            // 
            this.cmbQuality.Name = "cmbQuality";
            this.cmbQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuality.FormattingEnabled = true;
            this.cmbQuality.Location = new System.Drawing.Point(750, 31);
            this.cmbQuality.Size = new System.Drawing.Size(150, 21);
            this.cmbQuality.TabIndex = 8;
            this.cmbQuality.SelectedIndexChanged += new System.EventHandler(this.cmbQuality_SelectedIndexChanged);
            this.cmbQuality.Items.AddRange(new object[] {
            "22050 Hz, 8 bit",
            "22050 Hz, 16 bit",
            "44100 Hz, 8 bit",
            "44100 Hz, 16 bit"});
            // 
            // tabControl1
            // 
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(6, 60);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(988, 560);
            this.tabControl1.TabIndex = 9;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(980, 534);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Channel";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabEffects
            // 
            this.tabEffects.Name = "tabEffects";
            this.tabEffects.Location = new System.Drawing.Point(4, 22);
            this.tabEffects.Padding = new System.Windows.Forms.Padding(3);
            this.tabEffects.Size = new System.Drawing.Size(980, 534);
            this.tabEffects.TabIndex = 1;
            this.tabEffects.Text = "Effects";
            this.tabEffects.UseVisualStyleBackColor = true;
            // 
            // btnChannel1
            // 
            this.btnChannel1.Name = "btnChannel1";
            this.btnChannel1.Location = new System.Drawing.Point(6, 6);
            this.btnChannel1.Size = new System.Drawing.Size(54, 23);
            this.btnChannel1.TabIndex = 10;
            this.btnChannel1.Text = "Ch 1";
            this.btnChannel1.UseVisualStyleBackColor = true;
            this.btnChannel1.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // btnChannel2
            // 
            this.btnChannel2.Name = "btnChannel2";
            this.btnChannel2.Location = new System.Drawing.Point(64, 6);
            this.btnChannel2.Size = new System.Drawing.Size(54, 23);
            this.btnChannel2.TabIndex = 11;
            this.btnChannel2.Text = "Ch 2";
            this.btnChannel2.UseVisualStyleBackColor = true;
            this.btnChannel2.Click += new System.EventHandler(this.btnChannel2_Click);
            // 
            // btnChannel3
            // 
            this.btnChannel3.Name = "btnChannel3";
            this.btnChannel3.Location = new System.Drawing.Point(122, 6);
            this.btnChannel3.Size = new System.Drawing.Size(54, 23);
            this.btnChannel3.TabIndex = 12;
            this.btnChannel3.Text = "Ch 3";
            this.btnChannel3.UseVisualStyleBackColor = true;
            this.btnChannel3.Click += new System.EventHandler(this.btnChannel3_Click);
            // 
            // btnChannel4
            // 
            this.btnChannel4.Name = "btnChannel4";
            this.btnChannel4.Location = new System.Drawing.Point(180, 6);
            this.btnChannel4.Size = new System.Drawing.Size(54, 23);
            this.btnChannel4.TabIndex = 13;
            this.btnChannel4.Text = "Ch 4";
            this.btnChannel4.UseVisualStyleBackColor = true;
            this.btnChannel4.Click += new System.EventHandler(this.btnChannel4_Click);
            // 
            // btnChannel5
            // 
            this.btnChannel5.Name = "btnChannel5";
            this.btnChannel5.Location = new System.Drawing.Point(238, 6);
            this.btnChannel5.Size = new System.Drawing.Size(54, 23);
            this.btnChannel5.TabIndex = 14;
            this.btnChannel5.Text = "Ch 5";
            this.btnChannel5.UseVisualStyleBackColor = true;
            this.btnChannel5.Click += new System.EventHandler(this.btnChannel5_Click);
            // 
            // btnChannel6
            // 
            this.btnChannel6.Name = "btnChannel6";
            this.btnChannel6.Location = new System.Drawing.Point(296, 6);
            this.btnChannel6.Size = new System.Drawing.Size(54, 23);
            this.btnChannel6.TabIndex = 15;
            this.btnChannel6.Text = "Ch 6";
            this.btnChannel6.UseVisualStyleBackColor = true;
            this.btnChannel6.Click += new System.EventHandler(this.btnChannel6_Click);
            // 
            // btnChannel7
            // 
            this.btnChannel7.Name = "btnChannel7";
            this.btnChannel7.Location = new System.Drawing.Point(354, 6);
            this.btnChannel7.Size = new System.Drawing.Size(54, 23);
            this.btnChannel7.TabIndex = 16;
            this.btnChannel7.Text = "Ch 7";
            this.btnChannel7.UseVisualStyleBackColor = true;
            this.btnChannel7.Click += new System.EventHandler(this.btnChannel7_Click);
            // 
            // btnChannel8
            // 
            this.btnChannel8.Name = "btnChannel8";
            this.btnChannel8.Location = new System.Drawing.Point(412, 6);
            this.btnChannel8.Size = new System.Drawing.Size(54, 23);
            this.btnChannel8.TabIndex = 17;
            this.btnChannel8.Text = "Ch 8";
            this.btnChannel8.UseVisualStyleBackColor = true;
            this.btnChannel8.Click += new System.EventHandler(this.btnChannel8_Click);
            // 
            // chkMute
            // 
            this.chkMute.Name = "chkMute";
            this.chkMute.AutoSize = true;
            this.chkMute.Location = new System.Drawing.Point(24, 32);
            this.chkMute.TabIndex = 18;
            this.chkMute.Text = "";
            this.chkMute.UseVisualStyleBackColor = true;
            this.chkMute.CheckedChanged += new System.EventHandler(this.chkMute_CheckedChanged);
            // 
            // chkCh2
            // 
            this.chkCh2.Name = "chkCh2";
            this.chkCh2.AutoSize = true;
            this.chkCh2.Location = new System.Drawing.Point(82, 32);
            this.chkCh2.TabIndex = 19;
            this.chkCh2.Text = "";
            this.chkCh2.UseVisualStyleBackColor = true;
            this.chkCh2.CheckedChanged += new System.EventHandler(this.chkCh2_CheckedChanged);
            // 
            // chkCh3
            // 
            this.chkCh3.Name = "chkCh3";
            this.chkCh3.AutoSize = true;
            this.chkCh3.Location = new System.Drawing.Point(140, 32);
            this.chkCh3.TabIndex = 20;
            this.chkCh3.Text = "";
            this.chkCh3.UseVisualStyleBackColor = true;
            this.chkCh3.CheckedChanged += new System.EventHandler(this.chkCh3_CheckedChanged);
            // 
            // chkCh4
            // 
            this.chkCh4.Name = "chkCh4";
            this.chkCh4.AutoSize = true;
            this.chkCh4.Location = new System.Drawing.Point(198, 32);
            this.chkCh4.TabIndex = 21;
            this.chkCh4.Text = "";
            this.chkCh4.UseVisualStyleBackColor = true;
            this.chkCh4.CheckedChanged += new System.EventHandler(this.chkCh4_CheckedChanged);
            // 
            // chkCh5
            // 
            this.chkCh5.Name = "chkCh5";
            this.chkCh5.AutoSize = true;
            this.chkCh5.Location = new System.Drawing.Point(256, 32);
            this.chkCh5.TabIndex = 22;
            this.chkCh5.Text = "";
            this.chkCh5.UseVisualStyleBackColor = true;
            this.chkCh5.CheckedChanged += new System.EventHandler(this.chkCh5_CheckedChanged);
            // 
            // chkCh6
            // 
            this.chkCh6.Name = "chkCh6";
            this.chkCh6.AutoSize = true;
            this.chkCh6.Location = new System.Drawing.Point(314, 32);
            this.chkCh6.TabIndex = 23;
            this.chkCh6.Text = "";
            this.chkCh6.UseVisualStyleBackColor = true;
            this.chkCh6.CheckedChanged += new System.EventHandler(this.chkCh6_CheckedChanged);
            // 
            // chkCh7
            // 
            this.chkCh7.Name = "chkCh7";
            this.chkCh7.AutoSize = true;
            this.chkCh7.Location = new System.Drawing.Point(372, 32);
            this.chkCh7.TabIndex = 24;
            this.chkCh7.Text = "";
            this.chkCh7.UseVisualStyleBackColor = true;
            this.chkCh7.CheckedChanged += new System.EventHandler(this.chkCh7_CheckedChanged);
            // 
            // chkCh8
            // 
            this.chkCh8.Name = "chkCh8";
            this.chkCh8.AutoSize = true;
            this.chkCh8.Location = new System.Drawing.Point(430, 32);
            this.chkCh8.TabIndex = 25;
            this.chkCh8.Text = "";
            this.chkCh8.UseVisualStyleBackColor = true;
            this.chkCh8.CheckedChanged += new System.EventHandler(this.chkCh8_CheckedChanged);
            // 
            // lblCopy
            // 
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Location = new System.Drawing.Point(490, 11);
            this.lblCopy.AutoSize = true;
            this.lblCopy.Text = "Copy Channel 1 to:";
            // 
            // cmbCopy
            // 
            this.cmbCopy.Name = "cmbCopy";
            this.cmbCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopy.FormattingEnabled = true;
            this.cmbCopy.Location = new System.Drawing.Point(600, 7);
            this.cmbCopy.Size = new System.Drawing.Size(90, 21);
            this.cmbCopy.TabIndex = 26;
            this.cmbCopy.Items.AddRange(new object[] {
            "Channel 1",
            "Channel 2",
            "Channel 3",
            "Channel 4",
            "Channel 5",
            "Channel 6",
            "Channel 7",
            "Channel 8"});
            // 
            // btnCopy
            // 
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Location = new System.Drawing.Point(696, 6);
            this.btnCopy.Size = new System.Drawing.Size(60, 23);
            this.btnCopy.TabIndex = 27;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // grpLength
            // 
            this.grpLength.Name = "grpLength";
            this.grpLength.Location = new System.Drawing.Point(6, 54);
            this.grpLength.Size = new System.Drawing.Size(470, 76);
            this.grpLength.TabIndex = 28;
            this.grpLength.TabStop = false;
            this.grpLength.Text = "Length and delay";
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Text = "Length:";
            // 
            // txtLength
            // 
            this.txtLength.Name = "txtLength";
            this.txtLength.Location = new System.Drawing.Point(70, 19);
            this.txtLength.Size = new System.Drawing.Size(100, 20);
            this.txtLength.TabIndex = 29;
            this.txtLength.Text = "22050";
            this.txtLength.Leave += new System.EventHandler(this.txtLength_Leave);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(174, 22);
            this.label2.AutoSize = true;
            this.label2.Text = "samples";
            // 
            // txtLensec
            // 
            this.txtLensec.Name = "txtLensec";
            this.txtLensec.BackColor = System.Drawing.SystemColors.Control;
            this.txtLensec.Decimals = ((uint)(3u));
            this.txtLensec.Location = new System.Drawing.Point(250, 19);
            this.txtLensec.MaxLengthDefault = 10;
            this.txtLensec.MaxValue = new decimal(new int[] {
            760871,
            0,
            0,
            196608});
            this.txtLensec.Size = new System.Drawing.Size(80, 20);
            this.txtLensec.SolidText = "0";
            this.txtLensec.TabIndex = 30;
            this.txtLensec.Text = "0";
            this.txtLensec.Unit = "s";
            this.txtLensec.Enter += new System.EventHandler(this.txtLensec_Enter);
            this.txtLensec.Leave += new System.EventHandler(this.txtLensec_Leave);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(6, 48);
            this.label3.Size = new System.Drawing.Size(60, 17);
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Text = "Delay:";
            // 
            // txtDelay
            // 
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Location = new System.Drawing.Point(70, 45);
            this.txtDelay.Size = new System.Drawing.Size(100, 20);
            this.txtDelay.TabIndex = 31;
            this.txtDelay.Text = "0";
            this.txtDelay.Leave += new System.EventHandler(this.txtDelay_Leave);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(174, 48);
            this.label4.AutoSize = true;
            this.label4.Text = "samples";
            // 
            // txtDelsec
            // 
            this.txtDelsec.Name = "txtDelsec";
            this.txtDelsec.BackColor = System.Drawing.SystemColors.Control;
            this.txtDelsec.Decimals = ((uint)(3u));
            this.txtDelsec.Location = new System.Drawing.Point(250, 45);
            this.txtDelsec.MaxLengthDefault = 10;
            this.txtDelsec.MaxValue = new decimal(new int[] {
            760871,
            0,
            0,
            196608});
            this.txtDelsec.Size = new System.Drawing.Size(80, 20);
            this.txtDelsec.SolidText = "0";
            this.txtDelsec.TabIndex = 32;
            this.txtDelsec.Text = "0";
            this.txtDelsec.Unit = "s";
            this.txtDelsec.Enter += new System.EventHandler(this.txtDelsec_Enter);
            this.txtDelsec.Leave += new System.EventHandler(this.txtDelsec_Leave);
            // 
            // grpMain
            // 
            this.grpMain.Name = "grpMain";
            this.grpMain.Location = new System.Drawing.Point(6, 134);
            this.grpMain.Size = new System.Drawing.Size(470, 118);
            this.grpMain.TabIndex = 33;
            this.grpMain.TabStop = false;
            this.grpMain.Text = "Main wave";
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(6, 26);
            this.label5.Size = new System.Drawing.Size(70, 17);
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label5.Text = "Frequency:";
            // 
            // ctrMFreq
            // 
            this.ctrMFreq.Name = "ctrMFreq";
            this.ctrMFreq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrMFreq.DecimalPlaces = ((uint)(2u));
            this.ctrMFreq.LargeChange = 20000;
            this.ctrMFreq.Location = new System.Drawing.Point(78, 16);
            this.ctrMFreq.MaxSliderValue = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.ctrMFreq.MaxValue = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.ctrMFreq.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrMFreq.Size = new System.Drawing.Size(386, 29);
            this.ctrMFreq.LabelWidth = 58;
            this.ctrMFreq.TabIndex = 34;
            this.ctrMFreq.TickFrequency = 20000;
            this.ctrMFreq.Unit = "Hz";
            this.ctrMFreq.Value = new decimal(new int[] {
            440,
            0,
            0,
            0});
            this.ctrMFreq.UndoSuggested += new System.EventHandler(this.ctr_UndoSuggested);
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(6, 56);
            this.label6.Size = new System.Drawing.Size(70, 17);
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label6.Text = "Volume:";
            // 
            // ctrMVol
            // 
            this.ctrMVol.Name = "ctrMVol";
            this.ctrMVol.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrMVol.DecimalPlaces = ((uint)(2u));
            this.ctrMVol.LargeChange = 1000;
            this.ctrMVol.Location = new System.Drawing.Point(78, 46);
            this.ctrMVol.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrMVol.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrMVol.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrMVol.Size = new System.Drawing.Size(386, 29);
            this.ctrMVol.LabelWidth = 58;
            this.ctrMVol.TabIndex = 35;
            this.ctrMVol.TickFrequency = 1000;
            this.ctrMVol.Unit = "%";
            this.ctrMVol.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ctrMVol.UndoSuggested += new System.EventHandler(this.ctr_UndoSuggested);
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(6, 86);
            this.label7.Size = new System.Drawing.Size(70, 17);
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label7.Text = "Wave:";
            // 
            // cmbWave
            // 
            this.cmbWave.Name = "cmbWave";
            this.cmbWave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWave.FormattingEnabled = true;
            this.cmbWave.Location = new System.Drawing.Point(80, 83);
            this.cmbWave.Size = new System.Drawing.Size(100, 21);
            this.cmbWave.TabIndex = 36;
            this.cmbWave.SelectedIndexChanged += new System.EventHandler(this.cmbWave_SelectedIndexChanged);
            this.cmbWave.Items.AddRange(new object[] {
            "Sine",
            "Triangle",
            "Saw Up",
            "Saw Down",
            "Square",
            "Noise",
            "Noise2",
            "Custom"});
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(190, 86);
            this.label8.Size = new System.Drawing.Size(50, 17);
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label8.Text = "Offset:";
            // 
            // trkOffset
            // 
            this.trkOffset.Name = "trkOffset";
            this.trkOffset.AutoSize = false;
            this.trkOffset.LargeChange = 45;
            this.trkOffset.Location = new System.Drawing.Point(240, 80);
            this.trkOffset.Maximum = 360;
            this.trkOffset.Size = new System.Drawing.Size(160, 30);
            this.trkOffset.TabIndex = 37;
            this.trkOffset.TickFrequency = 45;
            this.trkOffset.Scroll += new System.EventHandler(this.trkOffset_Scroll);
            // 
            // txtOffs
            // 
            this.txtOffs.Name = "txtOffs";
            this.txtOffs.BackColor = System.Drawing.SystemColors.Control;
            this.txtOffs.Decimals = ((uint)(0u));
            this.txtOffs.Location = new System.Drawing.Point(404, 83);
            this.txtOffs.MaxLengthDefault = 10;
            this.txtOffs.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.txtOffs.Size = new System.Drawing.Size(56, 20);
            this.txtOffs.SolidText = "0";
            this.txtOffs.TabIndex = 38;
            this.txtOffs.Text = "0";
            this.txtOffs.Unit = "°";
            this.txtOffs.Leave += new System.EventHandler(this.txtOffs_Leave);
            // 
            // grpFM
            // 
            this.grpFM.Name = "grpFM";
            this.grpFM.Location = new System.Drawing.Point(6, 256);
            this.grpFM.Size = new System.Drawing.Size(470, 118);
            this.grpFM.TabIndex = 39;
            this.grpFM.TabStop = false;
            this.grpFM.Text = "Frequency modulation";
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(6, 26);
            this.label9.Size = new System.Drawing.Size(70, 17);
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label9.Text = "Frequency:";
            // 
            // ctrFmFreq
            // 
            this.ctrFmFreq.Name = "ctrFmFreq";
            this.ctrFmFreq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrFmFreq.DecimalPlaces = ((uint)(2u));
            this.ctrFmFreq.LargeChange = 1000;
            this.ctrFmFreq.Location = new System.Drawing.Point(78, 16);
            this.ctrFmFreq.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrFmFreq.MaxValue = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.ctrFmFreq.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrFmFreq.Size = new System.Drawing.Size(386, 29);
            this.ctrFmFreq.LabelWidth = 58;
            this.ctrFmFreq.TabIndex = 40;
            this.ctrFmFreq.TickFrequency = 1000;
            this.ctrFmFreq.Unit = "Hz";
            this.ctrFmFreq.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrFmFreq.UndoSuggested += new System.EventHandler(this.ctr_UndoSuggested);
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(6, 56);
            this.label10.Size = new System.Drawing.Size(70, 17);
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label10.Text = "Amount:";
            // 
            // ctrFmAmp
            // 
            this.ctrFmAmp.Name = "ctrFmAmp";
            this.ctrFmAmp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrFmAmp.DecimalPlaces = ((uint)(2u));
            this.ctrFmAmp.LargeChange = 1000;
            this.ctrFmAmp.Location = new System.Drawing.Point(78, 46);
            this.ctrFmAmp.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrFmAmp.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrFmAmp.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrFmAmp.Size = new System.Drawing.Size(386, 29);
            this.ctrFmAmp.LabelWidth = 58;
            this.ctrFmAmp.TabIndex = 41;
            this.ctrFmAmp.TickFrequency = 1000;
            this.ctrFmAmp.Unit = "%";
            this.ctrFmAmp.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrFmAmp.UndoSuggested += new System.EventHandler(this.ctr_UndoSuggested);
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(6, 86);
            this.label11.Size = new System.Drawing.Size(70, 17);
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label11.Text = "Wave:";
            // 
            // cmbFwave
            // 
            this.cmbFwave.Name = "cmbFwave";
            this.cmbFwave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFwave.FormattingEnabled = true;
            this.cmbFwave.Location = new System.Drawing.Point(80, 83);
            this.cmbFwave.Size = new System.Drawing.Size(100, 21);
            this.cmbFwave.TabIndex = 42;
            this.cmbFwave.SelectedIndexChanged += new System.EventHandler(this.cmbWave_SelectedIndexChanged);
            this.cmbFwave.Items.AddRange(new object[] {
            "Sine",
            "Triangle",
            "Saw Up",
            "Saw Down",
            "Square",
            "Noise",
            "Noise2",
            "Custom"});
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(190, 86);
            this.label12.Size = new System.Drawing.Size(50, 17);
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label12.Text = "Offset:";
            // 
            // trkPitchoff
            // 
            this.trkPitchoff.Name = "trkPitchoff";
            this.trkPitchoff.AutoSize = false;
            this.trkPitchoff.LargeChange = 45;
            this.trkPitchoff.Location = new System.Drawing.Point(240, 80);
            this.trkPitchoff.Maximum = 360;
            this.trkPitchoff.Size = new System.Drawing.Size(160, 30);
            this.trkPitchoff.TabIndex = 43;
            this.trkPitchoff.TickFrequency = 45;
            this.trkPitchoff.Scroll += new System.EventHandler(this.trkOffset_Scroll);
            // 
            // txtPitchOff
            // 
            this.txtPitchOff.Name = "txtPitchOff";
            this.txtPitchOff.BackColor = System.Drawing.SystemColors.Control;
            this.txtPitchOff.Decimals = ((uint)(0u));
            this.txtPitchOff.Location = new System.Drawing.Point(404, 83);
            this.txtPitchOff.MaxLengthDefault = 10;
            this.txtPitchOff.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.txtPitchOff.Size = new System.Drawing.Size(56, 20);
            this.txtPitchOff.SolidText = "0";
            this.txtPitchOff.TabIndex = 44;
            this.txtPitchOff.Text = "0";
            this.txtPitchOff.Unit = "°";
            this.txtPitchOff.Leave += new System.EventHandler(this.txtPitchOff_Leave);
            // 
            // grpAM
            // 
            this.grpAM.Name = "grpAM";
            this.grpAM.Location = new System.Drawing.Point(6, 378);
            this.grpAM.Size = new System.Drawing.Size(470, 118);
            this.grpAM.TabIndex = 45;
            this.grpAM.TabStop = false;
            this.grpAM.Text = "Volume modulation";
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(6, 26);
            this.label13.Size = new System.Drawing.Size(70, 17);
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label13.Text = "Frequency:";
            // 
            // ctrAmFreq
            // 
            this.ctrAmFreq.Name = "ctrAmFreq";
            this.ctrAmFreq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrAmFreq.DecimalPlaces = ((uint)(2u));
            this.ctrAmFreq.LargeChange = 1000;
            this.ctrAmFreq.Location = new System.Drawing.Point(78, 16);
            this.ctrAmFreq.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrAmFreq.MaxValue = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.ctrAmFreq.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrAmFreq.Size = new System.Drawing.Size(386, 29);
            this.ctrAmFreq.LabelWidth = 58;
            this.ctrAmFreq.TabIndex = 46;
            this.ctrAmFreq.TickFrequency = 1000;
            this.ctrAmFreq.Unit = "Hz";
            this.ctrAmFreq.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrAmFreq.UndoSuggested += new System.EventHandler(this.ctr_UndoSuggested);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(6, 56);
            this.label14.Size = new System.Drawing.Size(70, 17);
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label14.Text = "Amount:";
            // 
            // ctrAmAmp
            // 
            this.ctrAmAmp.Name = "ctrAmAmp";
            this.ctrAmAmp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrAmAmp.DecimalPlaces = ((uint)(2u));
            this.ctrAmAmp.LargeChange = 1000;
            this.ctrAmAmp.Location = new System.Drawing.Point(78, 46);
            this.ctrAmAmp.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrAmAmp.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrAmAmp.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrAmAmp.Size = new System.Drawing.Size(386, 29);
            this.ctrAmAmp.LabelWidth = 58;
            this.ctrAmAmp.TabIndex = 47;
            this.ctrAmAmp.TickFrequency = 1000;
            this.ctrAmAmp.Unit = "%";
            this.ctrAmAmp.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrAmAmp.UndoSuggested += new System.EventHandler(this.ctr_UndoSuggested);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(6, 86);
            this.label15.Size = new System.Drawing.Size(70, 17);
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label15.Text = "Wave:";
            // 
            // cmbVwave
            // 
            this.cmbVwave.Name = "cmbVwave";
            this.cmbVwave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVwave.FormattingEnabled = true;
            this.cmbVwave.Location = new System.Drawing.Point(80, 83);
            this.cmbVwave.Size = new System.Drawing.Size(100, 21);
            this.cmbVwave.TabIndex = 48;
            this.cmbVwave.SelectedIndexChanged += new System.EventHandler(this.cmbWave_SelectedIndexChanged);
            this.cmbVwave.Items.AddRange(new object[] {
            "Sine",
            "Triangle",
            "Saw Up",
            "Saw Down",
            "Square",
            "Noise",
            "Noise2",
            "Custom"});
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(190, 86);
            this.label16.Size = new System.Drawing.Size(50, 17);
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label16.Text = "Offset:";
            // 
            // trkVoloff
            // 
            this.trkVoloff.Name = "trkVoloff";
            this.trkVoloff.AutoSize = false;
            this.trkVoloff.LargeChange = 45;
            this.trkVoloff.Location = new System.Drawing.Point(240, 80);
            this.trkVoloff.Maximum = 360;
            this.trkVoloff.Size = new System.Drawing.Size(160, 30);
            this.trkVoloff.TabIndex = 49;
            this.trkVoloff.TickFrequency = 45;
            this.trkVoloff.Scroll += new System.EventHandler(this.trkOffset_Scroll);
            // 
            // txtVoloff
            // 
            this.txtVoloff.Name = "txtVoloff";
            this.txtVoloff.BackColor = System.Drawing.SystemColors.Control;
            this.txtVoloff.Decimals = ((uint)(0u));
            this.txtVoloff.Location = new System.Drawing.Point(404, 83);
            this.txtVoloff.MaxLengthDefault = 10;
            this.txtVoloff.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.txtVoloff.Size = new System.Drawing.Size(56, 20);
            this.txtVoloff.SolidText = "0";
            this.txtVoloff.TabIndex = 50;
            this.txtVoloff.Text = "0";
            this.txtVoloff.Unit = "°";
            this.txtVoloff.Leave += new System.EventHandler(this.txtVoloff_Leave);
            // 
            // lblEnvelope
            // 
            this.lblEnvelope.Name = "lblEnvelope";
            this.lblEnvelope.Location = new System.Drawing.Point(486, 40);
            this.lblEnvelope.AutoSize = true;
            this.lblEnvelope.Text = "Envelope: Main Volume";
            // 
            // panEnvelope
            // 
            this.panEnvelope.Name = "panEnvelope";
            this.panEnvelope.BackColor = System.Drawing.Color.White;
            this.panEnvelope.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panEnvelope.Location = new System.Drawing.Point(486, 58);
            this.panEnvelope.Size = new System.Drawing.Size(486, 330);
            this.panEnvelope.TabIndex = 51;
            this.panEnvelope.Paint += new System.Windows.Forms.PaintEventHandler(this.panEnvelope_Paint);
            this.panEnvelope.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panEnvelope_MouseDown);
            this.panEnvelope.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panEnvelope_MouseMove);
            this.panEnvelope.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panEnvelope_MouseUp);
            // 
            // btnVolumeenv
            // 
            this.btnVolumeenv.Name = "btnVolumeenv";
            this.btnVolumeenv.Location = new System.Drawing.Point(486, 394);
            this.btnVolumeenv.Size = new System.Drawing.Size(118, 23);
            this.btnVolumeenv.TabIndex = 52;
            this.btnVolumeenv.Text = "Volume";
            this.btnVolumeenv.UseVisualStyleBackColor = true;
            this.btnVolumeenv.Tag = DalvaVel.Channel.EnvelopeType.Volume;
            this.btnVolumeenv.Click += new System.EventHandler(this.btnEnvelope_Click);
            // 
            // btnPitchenv
            // 
            this.btnPitchenv.Name = "btnPitchenv";
            this.btnPitchenv.Location = new System.Drawing.Point(608, 394);
            this.btnPitchenv.Size = new System.Drawing.Size(118, 23);
            this.btnPitchenv.TabIndex = 53;
            this.btnPitchenv.Text = "Frequency";
            this.btnPitchenv.UseVisualStyleBackColor = true;
            this.btnPitchenv.Tag = DalvaVel.Channel.EnvelopeType.Pitch;
            this.btnPitchenv.Click += new System.EventHandler(this.btnEnvelope_Click);
            // 
            // btnWaveenv
            // 
            this.btnWaveenv.Name = "btnWaveenv";
            this.btnWaveenv.Location = new System.Drawing.Point(730, 394);
            this.btnWaveenv.Size = new System.Drawing.Size(118, 23);
            this.btnWaveenv.TabIndex = 54;
            this.btnWaveenv.Text = "Main wave";
            this.btnWaveenv.UseVisualStyleBackColor = true;
            this.btnWaveenv.Tag = DalvaVel.Channel.EnvelopeType.Wave;
            this.btnWaveenv.Click += new System.EventHandler(this.btnEnvelope_Click);
            // 
            // btnFreqAmpEnv
            // 
            this.btnFreqAmpEnv.Name = "btnFreqAmpEnv";
            this.btnFreqAmpEnv.Location = new System.Drawing.Point(486, 421);
            this.btnFreqAmpEnv.Size = new System.Drawing.Size(118, 23);
            this.btnFreqAmpEnv.TabIndex = 55;
            this.btnFreqAmpEnv.Text = "FM amount";
            this.btnFreqAmpEnv.UseVisualStyleBackColor = true;
            this.btnFreqAmpEnv.Tag = DalvaVel.Channel.EnvelopeType.FreqAmp;
            this.btnFreqAmpEnv.Click += new System.EventHandler(this.btnEnvelope_Click);
            // 
            // btnFreqFreqEnv
            // 
            this.btnFreqFreqEnv.Name = "btnFreqFreqEnv";
            this.btnFreqFreqEnv.Location = new System.Drawing.Point(608, 421);
            this.btnFreqFreqEnv.Size = new System.Drawing.Size(118, 23);
            this.btnFreqFreqEnv.TabIndex = 56;
            this.btnFreqFreqEnv.Text = "FM frequency";
            this.btnFreqFreqEnv.UseVisualStyleBackColor = true;
            this.btnFreqFreqEnv.Tag = DalvaVel.Channel.EnvelopeType.FreqFreq;
            this.btnFreqFreqEnv.Click += new System.EventHandler(this.btnEnvelope_Click);
            // 
            // btnFreqWave
            // 
            this.btnFreqWave.Name = "btnFreqWave";
            this.btnFreqWave.Location = new System.Drawing.Point(730, 421);
            this.btnFreqWave.Size = new System.Drawing.Size(118, 23);
            this.btnFreqWave.TabIndex = 57;
            this.btnFreqWave.Text = "FM wave";
            this.btnFreqWave.UseVisualStyleBackColor = true;
            this.btnFreqWave.Tag = DalvaVel.Channel.EnvelopeType.PitchWave;
            this.btnFreqWave.Click += new System.EventHandler(this.btnEnvelope_Click);
            // 
            // btnVolAmpEnv
            // 
            this.btnVolAmpEnv.Name = "btnVolAmpEnv";
            this.btnVolAmpEnv.Location = new System.Drawing.Point(486, 448);
            this.btnVolAmpEnv.Size = new System.Drawing.Size(118, 23);
            this.btnVolAmpEnv.TabIndex = 58;
            this.btnVolAmpEnv.Text = "AM amount";
            this.btnVolAmpEnv.UseVisualStyleBackColor = true;
            this.btnVolAmpEnv.Tag = DalvaVel.Channel.EnvelopeType.VolAmp;
            this.btnVolAmpEnv.Click += new System.EventHandler(this.btnEnvelope_Click);
            // 
            // btnVolFreqEnv
            // 
            this.btnVolFreqEnv.Name = "btnVolFreqEnv";
            this.btnVolFreqEnv.Location = new System.Drawing.Point(608, 448);
            this.btnVolFreqEnv.Size = new System.Drawing.Size(118, 23);
            this.btnVolFreqEnv.TabIndex = 59;
            this.btnVolFreqEnv.Text = "AM frequency";
            this.btnVolFreqEnv.UseVisualStyleBackColor = true;
            this.btnVolFreqEnv.Tag = DalvaVel.Channel.EnvelopeType.VolFreq;
            this.btnVolFreqEnv.Click += new System.EventHandler(this.btnEnvelope_Click);
            // 
            // btnVolWave
            // 
            this.btnVolWave.Name = "btnVolWave";
            this.btnVolWave.Location = new System.Drawing.Point(730, 448);
            this.btnVolWave.Size = new System.Drawing.Size(118, 23);
            this.btnVolWave.TabIndex = 60;
            this.btnVolWave.Text = "AM wave";
            this.btnVolWave.UseVisualStyleBackColor = true;
            this.btnVolWave.Tag = DalvaVel.Channel.EnvelopeType.VolWave;
            this.btnVolWave.Click += new System.EventHandler(this.btnEnvelope_Click);
            // 
            // btnAddPoint
            // 
            this.btnAddPoint.Name = "btnAddPoint";
            this.btnAddPoint.Location = new System.Drawing.Point(856, 394);
            this.btnAddPoint.Size = new System.Drawing.Size(56, 23);
            this.btnAddPoint.TabIndex = 61;
            this.btnAddPoint.Text = "+";
            this.btnAddPoint.UseVisualStyleBackColor = true;
            this.btnAddPoint.Click += new System.EventHandler(this.btnAddPoint_Click);
            // 
            // btnRemovePoint
            // 
            this.btnRemovePoint.Name = "btnRemovePoint";
            this.btnRemovePoint.Location = new System.Drawing.Point(916, 394);
            this.btnRemovePoint.Size = new System.Drawing.Size(56, 23);
            this.btnRemovePoint.TabIndex = 62;
            this.btnRemovePoint.Text = "-";
            this.btnRemovePoint.UseVisualStyleBackColor = true;
            this.btnRemovePoint.Click += new System.EventHandler(this.btnRemovePoint_Click);
            // 
            // chkCurve
            // 
            this.chkCurve.Name = "chkCurve";
            this.chkCurve.AutoSize = true;
            this.chkCurve.Location = new System.Drawing.Point(856, 424);
            this.chkCurve.TabIndex = 63;
            this.chkCurve.Text = "Curve";
            this.chkCurve.UseVisualStyleBackColor = true;
            this.chkCurve.Click += new System.EventHandler(this.chkCurve_Click);
            // 
            // chkEnvLink
            // 
            this.chkEnvLink.Name = "chkEnvLink";
            this.chkEnvLink.AutoSize = true;
            this.chkEnvLink.Location = new System.Drawing.Point(856, 448);
            this.chkEnvLink.TabIndex = 64;
            this.chkEnvLink.Text = "Link ends";
            this.chkEnvLink.UseVisualStyleBackColor = true;
            this.chkEnvLink.Click += new System.EventHandler(this.chkEnvLink_Click);
            // 
            // chkApplyEffectsToAllChannels
            // 
            this.chkApplyEffectsToAllChannels.Name = "chkApplyEffectsToAllChannels";
            this.chkApplyEffectsToAllChannels.AutoSize = true;
            this.chkApplyEffectsToAllChannels.Location = new System.Drawing.Point(6, 10);
            this.chkApplyEffectsToAllChannels.TabIndex = 65;
            this.chkApplyEffectsToAllChannels.Text = "Apply effects to all channels";
            this.chkApplyEffectsToAllChannels.UseVisualStyleBackColor = true;
            this.chkApplyEffectsToAllChannels.Checked = true;
            this.chkApplyEffectsToAllChannels.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkApplyEffectsToAllChannels.CheckedChanged += new System.EventHandler(this.chkApplyEffectsToAllChannels_CheckedChanged);
            this.chkApplyEffectsToAllChannels.Click += new System.EventHandler(this.chkApplyEffectsToAllChannels_Click);
            // 
            // btnAddEffect
            // 
            this.btnAddEffect.Name = "btnAddEffect";
            this.btnAddEffect.Location = new System.Drawing.Point(250, 6);
            this.btnAddEffect.Menu = this.cmsAddEffect;
            this.btnAddEffect.Size = new System.Drawing.Size(100, 23);
            this.btnAddEffect.TabIndex = 66;
            this.btnAddEffect.Text = "Add effect";
            this.btnAddEffect.UseVisualStyleBackColor = true;
            // 
            // pnlEffects
            // 
            this.pnlEffects.Name = "pnlEffects";
            this.pnlEffects.AllowDrop = true;
            this.pnlEffects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEffects.AutoScroll = true;
            this.pnlEffects.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlEffects.Location = new System.Drawing.Point(6, 36);
            this.pnlEffects.Size = new System.Drawing.Size(966, 492);
            this.pnlEffects.TabIndex = 67;
            this.pnlEffects.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlEffects_DragDrop);
            this.pnlEffects.DragOver += new System.Windows.Forms.DragEventHandler(this.pnlEffects_DragOver);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(6, 624);
            this.panel1.Size = new System.Drawing.Size(988, 110);
            this.panel1.TabIndex = 68;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabEffects);
            this.tabPage1.Controls.Add(this.btnChannel1);
            this.tabPage1.Controls.Add(this.btnChannel2);
            this.tabPage1.Controls.Add(this.btnChannel3);
            this.tabPage1.Controls.Add(this.btnChannel4);
            this.tabPage1.Controls.Add(this.btnChannel5);
            this.tabPage1.Controls.Add(this.btnChannel6);
            this.tabPage1.Controls.Add(this.btnChannel7);
            this.tabPage1.Controls.Add(this.btnChannel8);
            this.tabPage1.Controls.Add(this.chkMute);
            this.tabPage1.Controls.Add(this.chkCh2);
            this.tabPage1.Controls.Add(this.chkCh3);
            this.tabPage1.Controls.Add(this.chkCh4);
            this.tabPage1.Controls.Add(this.chkCh5);
            this.tabPage1.Controls.Add(this.chkCh6);
            this.tabPage1.Controls.Add(this.chkCh7);
            this.tabPage1.Controls.Add(this.chkCh8);
            this.tabPage1.Controls.Add(this.lblCopy);
            this.tabPage1.Controls.Add(this.cmbCopy);
            this.tabPage1.Controls.Add(this.btnCopy);
            this.tabPage1.Controls.Add(this.grpLength);
            this.tabPage1.Controls.Add(this.grpMain);
            this.tabPage1.Controls.Add(this.grpFM);
            this.tabPage1.Controls.Add(this.grpAM);
            this.tabPage1.Controls.Add(this.lblEnvelope);
            this.tabPage1.Controls.Add(this.panEnvelope);
            this.tabPage1.Controls.Add(this.btnVolumeenv);
            this.tabPage1.Controls.Add(this.btnPitchenv);
            this.tabPage1.Controls.Add(this.btnWaveenv);
            this.tabPage1.Controls.Add(this.btnFreqAmpEnv);
            this.tabPage1.Controls.Add(this.btnFreqFreqEnv);
            this.tabPage1.Controls.Add(this.btnFreqWave);
            this.tabPage1.Controls.Add(this.btnVolAmpEnv);
            this.tabPage1.Controls.Add(this.btnVolFreqEnv);
            this.tabPage1.Controls.Add(this.btnVolWave);
            this.tabPage1.Controls.Add(this.btnAddPoint);
            this.tabPage1.Controls.Add(this.btnRemovePoint);
            this.tabPage1.Controls.Add(this.chkCurve);
            this.tabPage1.Controls.Add(this.chkEnvLink);
            this.grpLength.Controls.Add(this.label1);
            this.grpLength.Controls.Add(this.txtLength);
            this.grpLength.Controls.Add(this.label2);
            this.grpLength.Controls.Add(this.txtLensec);
            this.grpLength.Controls.Add(this.label3);
            this.grpLength.Controls.Add(this.txtDelay);
            this.grpLength.Controls.Add(this.label4);
            this.grpLength.Controls.Add(this.txtDelsec);
            this.grpMain.Controls.Add(this.label5);
            this.grpMain.Controls.Add(this.ctrMFreq);
            this.grpMain.Controls.Add(this.label6);
            this.grpMain.Controls.Add(this.ctrMVol);
            this.grpMain.Controls.Add(this.label7);
            this.grpMain.Controls.Add(this.cmbWave);
            this.grpMain.Controls.Add(this.label8);
            this.grpMain.Controls.Add(this.trkOffset);
            this.grpMain.Controls.Add(this.txtOffs);
            this.grpFM.Controls.Add(this.label9);
            this.grpFM.Controls.Add(this.ctrFmFreq);
            this.grpFM.Controls.Add(this.label10);
            this.grpFM.Controls.Add(this.ctrFmAmp);
            this.grpFM.Controls.Add(this.label11);
            this.grpFM.Controls.Add(this.cmbFwave);
            this.grpFM.Controls.Add(this.label12);
            this.grpFM.Controls.Add(this.trkPitchoff);
            this.grpFM.Controls.Add(this.txtPitchOff);
            this.grpAM.Controls.Add(this.label13);
            this.grpAM.Controls.Add(this.ctrAmFreq);
            this.grpAM.Controls.Add(this.label14);
            this.grpAM.Controls.Add(this.ctrAmAmp);
            this.grpAM.Controls.Add(this.label15);
            this.grpAM.Controls.Add(this.cmbVwave);
            this.grpAM.Controls.Add(this.label16);
            this.grpAM.Controls.Add(this.trkVoloff);
            this.grpAM.Controls.Add(this.txtVoloff);
            this.tabEffects.Controls.Add(this.chkApplyEffectsToAllChannels);
            this.tabEffects.Controls.Add(this.btnAddEffect);
            this.tabEffects.Controls.Add(this.pnlEffects);
            // 
            // tmrTrack
            // 
            this.tmrTrack.Interval = 500;
            this.tmrTrack.Tick += new System.EventHandler(this.tmrTrack_Tick);
            // 
            // tmrStop
            // 
            this.tmrStop.Tick += new System.EventHandler(this.tmrStop_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 740);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnLoadfile);
            this.Controls.Add(this.btnSaveExportFile);
            this.Controls.Add(this.btnMutate);
            this.Controls.Add(this.btnRandomizer);
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.cmbQuality);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Untitled - DalvaVel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem flipHorizontallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipVerticallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetEnvelopeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyEnvelopeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteEnvelopeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qualityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ditherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noDitherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem floydSteinbergToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oversamplingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noOversamplingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem trimLeadingSilenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trimTrailingSilenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addEchoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addReverbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addOverdriveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFlangerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addChordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addBitcrusherToolStripMenuItem;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnLoadfile;
        private System.Windows.Forms.Button btnSaveExportFile;
        private System.Windows.Forms.Button btnMutate;
        private System.Windows.Forms.Button btnRandomizer;
        private System.Windows.Forms.Label lblQuality;
        private System.Windows.Forms.ComboBox cmbQuality;
        private DalvaVel.MyTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabEffects;
        private System.Windows.Forms.Button btnChannel1;
        private System.Windows.Forms.Button btnChannel2;
        private System.Windows.Forms.Button btnChannel3;
        private System.Windows.Forms.Button btnChannel4;
        private System.Windows.Forms.Button btnChannel5;
        private System.Windows.Forms.Button btnChannel6;
        private System.Windows.Forms.Button btnChannel7;
        private System.Windows.Forms.Button btnChannel8;
        private System.Windows.Forms.CheckBox chkMute;
        private System.Windows.Forms.CheckBox chkCh2;
        private System.Windows.Forms.CheckBox chkCh3;
        private System.Windows.Forms.CheckBox chkCh4;
        private System.Windows.Forms.CheckBox chkCh5;
        private System.Windows.Forms.CheckBox chkCh6;
        private System.Windows.Forms.CheckBox chkCh7;
        private System.Windows.Forms.CheckBox chkCh8;
        private System.Windows.Forms.Label lblCopy;
        private System.Windows.Forms.ComboBox cmbCopy;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.GroupBox grpLength;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLength;
        private System.Windows.Forms.Label label2;
        private DalvaVel.LabelBox txtLensec;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDelay;
        private System.Windows.Forms.Label label4;
        private DalvaVel.LabelBox txtDelsec;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Label label5;
        private DalvaVel.ConvenientTrackbar ctrMFreq;
        private System.Windows.Forms.Label label6;
        private DalvaVel.ConvenientTrackbar ctrMVol;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbWave;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar trkOffset;
        private DalvaVel.LabelBox txtOffs;
        private System.Windows.Forms.GroupBox grpFM;
        private System.Windows.Forms.Label label9;
        private DalvaVel.ConvenientTrackbar ctrFmFreq;
        private System.Windows.Forms.Label label10;
        private DalvaVel.ConvenientTrackbar ctrFmAmp;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbFwave;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TrackBar trkPitchoff;
        private DalvaVel.LabelBox txtPitchOff;
        private System.Windows.Forms.GroupBox grpAM;
        private System.Windows.Forms.Label label13;
        private DalvaVel.ConvenientTrackbar ctrAmFreq;
        private System.Windows.Forms.Label label14;
        private DalvaVel.ConvenientTrackbar ctrAmAmp;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbVwave;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TrackBar trkVoloff;
        private DalvaVel.LabelBox txtVoloff;
        private System.Windows.Forms.Label lblEnvelope;
        private DalvaVel.DoubleBufferedPanel panEnvelope;
        private System.Windows.Forms.Button btnVolumeenv;
        private System.Windows.Forms.Button btnPitchenv;
        private System.Windows.Forms.Button btnWaveenv;
        private System.Windows.Forms.Button btnFreqAmpEnv;
        private System.Windows.Forms.Button btnFreqFreqEnv;
        private System.Windows.Forms.Button btnFreqWave;
        private System.Windows.Forms.Button btnVolAmpEnv;
        private System.Windows.Forms.Button btnVolFreqEnv;
        private System.Windows.Forms.Button btnVolWave;
        private System.Windows.Forms.Button btnAddPoint;
        private System.Windows.Forms.Button btnRemovePoint;
        private System.Windows.Forms.CheckBox chkCurve;
        private System.Windows.Forms.CheckBox chkEnvLink;
        private System.Windows.Forms.CheckBox chkApplyEffectsToAllChannels;
        private DalvaVel.MenuButton btnAddEffect;
        private System.Windows.Forms.Panel pnlEffects;
        private DalvaVel.DoubleBufferedPanel panel1;
        private System.Windows.Forms.Timer tmrTrack;
        private System.Windows.Forms.Timer tmrStop;
        private System.Windows.Forms.ContextMenuStrip cmsAddEffect;
    }
}
