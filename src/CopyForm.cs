/*
 * Shows a dialog where the user picks which channel settings to copy, then passes those choices to
 * the owning Form1. Load stores the check boxes in CheckList in a fixed order. Every group handler
 * and UpdateAll finds boxes by their index in that list, so the order is shared state. Clicking a
 * group box sets its children, and UpdateAll then works out the group and All states from the
 * children. Copy passes twenty flags to CopyChan and closes the form.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalvaVel
{
    public class CopyForm : Form
    {
        /// <summary>
        /// Index order is set in CopyForm_Load: 0 All, 1 Length, 2 Delay, 3 Main with children 4–9,
        /// 10 Freq with children 11–16, and 17 Vol with children 18–23. Adding or reordering a box
        /// shifts every index used below.
        /// </summary>
        private readonly List<CheckBox> CheckList = new List<CheckBox>();
        private readonly Form1 sendform;
        /// <summary>
        /// Both values are read only in CopyForm_Shown for the channel label, so the caller must
        /// set them before the form is shown.
        /// </summary>
        public int chantoread;
        public int chantowrite;
        private IContainer components;
        private Label label1;
        private CheckBox chkAll;
        private CheckBox chkMain;
        private CheckBox chkMainfreq;
        private CheckBox chkMainvol;
        private CheckBox chkMainwave;
        private CheckBox chkMainoffs;
        private CheckBox chkFreq;
        private CheckBox chkLength;
        private CheckBox chkDelay;
        private CheckBox chkFreqfreq;
        private CheckBox chkFreqvol;
        private CheckBox chkFreqwave;
        private CheckBox chkFreqoffs;
        private CheckBox chkVol;
        private CheckBox chkVolamp;
        private CheckBox chkVolfreq;
        private CheckBox chkVolwave;
        private CheckBox chkVoloffs;
        private CheckBox chkEnvvol;
        private CheckBox chkEnvpitch;
        private Button btnCopy;
        private Button btnCancel;
        private Label lblChanguide;
        private CheckBox chkFreqampenv;
        private CheckBox chkFreqfreqenv;
        private CheckBox chkVolampenv;
        private CheckBox chkVolfreqenv;

        public CopyForm(Form1 SendForm)
        {
            sendform = SendForm;
            InitializeComponent();
        }

        /// <summary>
        /// Load runs before Shown, so CheckList is full by the time Shown calls UpdateAll.
        /// </summary>
        private void CopyForm_Load(object sender, System.EventArgs e)
        {
            CheckList.Add(chkAll);
            CheckList.Add(chkLength);
            CheckList.Add(chkDelay);
            CheckList.Add(chkMain);
            CheckList.Add(chkMainfreq);
            CheckList.Add(chkMainvol);
            CheckList.Add(chkMainwave);
            CheckList.Add(chkMainoffs);
            CheckList.Add(chkEnvpitch);
            CheckList.Add(chkEnvvol);
            CheckList.Add(chkFreq);
            CheckList.Add(chkFreqvol);
            CheckList.Add(chkFreqfreq);
            CheckList.Add(chkFreqwave);
            CheckList.Add(chkFreqoffs);
            CheckList.Add(chkFreqampenv);
            CheckList.Add(chkFreqfreqenv);
            CheckList.Add(chkVol);
            CheckList.Add(chkVolamp);
            CheckList.Add(chkVolfreq);
            CheckList.Add(chkVolwave);
            CheckList.Add(chkVoloffs);
            CheckList.Add(chkVolampenv);
            CheckList.Add(chkVolfreqenv);
        }

        private void UpdateAll()
        {
            // Each group first copies its first child's state, then turns Indeterminate if any of
            // its children differs. For example, child 4 checked and child 7 unchecked makes Main
            // Indeterminate.
            var first = CheckList[4].Checked;
            chkMain.CheckState = CheckList[4].CheckState;
            for (var i = 4; i < 10; i++)
                if (first != CheckList[i].Checked)
                {
                    chkMain.CheckState = CheckState.Indeterminate;
                    break;
                }

            first = CheckList[11].Checked;
            chkFreq.CheckState = CheckList[11].CheckState;
            for (var i = 11; i < 17; i++)
                if (first != CheckList[i].Checked)
                {
                    chkFreq.CheckState = CheckState.Indeterminate;
                    break;
                }

            first = CheckList[18].Checked;
            chkVol.CheckState = CheckList[18].CheckState;
            for (var i = 18; i < 24; i++)
                if (first != CheckList[i].Checked)
                {
                    chkVol.CheckState = CheckState.Indeterminate;
                    break;
                }

            // The All check starts at Length (index 1) and also scans the group boxes at 3, 10 and
            // 17, so it comes after them and reads their new states.
            first = CheckList[1].Checked;
            chkAll.CheckState = CheckList[1].CheckState;
            // An Indeterminate box still reports Checked as true, so a mixed group counts as
            // checked here. Its unchecked children still make All Indeterminate.
            for (var i = 2; i < CheckList.Count; i++)
                if (first != CheckList[i].Checked)
                {
                    chkAll.CheckState = CheckState.Indeterminate;
                    break;
                }
        }

        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            // Arguments follow CopyChan's parameter order, which differs from CheckList's order;
            // for example, Freqvol comes before Freqfreq and Envvol before Envpitch. The group and
            // All boxes are not passed.
            sendform.CopyChan(chkLength.Checked, chkDelay.Checked, chkMainfreq.Checked, chkMainvol.Checked,
                chkMainwave.Checked, chkMainoffs.Checked, chkFreqvol.Checked, chkFreqfreq.Checked,
                chkFreqwave.Checked, chkFreqoffs.Checked, chkVolamp.Checked, chkVolfreq.Checked,
                chkVolwave.Checked, chkVoloffs.Checked, chkEnvvol.Checked, chkEnvpitch.Checked,
                chkFreqampenv.Checked, chkFreqfreqenv.Checked, chkVolampenv.Checked,
                chkVolfreqenv.Checked);
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so pressing Escape ends up here too.
            Close();
        }

        private void CopyForm_Shown(object sender, System.EventArgs e)
        {
            // The label shows the source channel above the target channel.
            lblChanguide.Text = "Channel " + chantoread + "\n      V\nChannel " + chantowrite;

            // Every box, groups included, starts checked each time the form is shown. UpdateAll
            // then settles the group states.
            for (var i = 0; i < CheckList.Count; i++) CheckList[i].Checked = true;

            UpdateAll();
        }

        private void chkAll_Click(object sender, System.EventArgs e)
        {
            // The loop starts at 1 to skip chkAll itself. The group boxes at 3, 10 and 17 are set
            // as well before UpdateAll recomputes them.
            for (var i = 1; i < CheckList.Count; i++) CheckList[i].Checked = chkAll.Checked;

            UpdateAll();
        }

        private void chkMain_Click(object sender, System.EventArgs e)
        {
            // By the time Click runs, the box has already toggled itself, so its new Checked value
            // is pushed to children 4–9.
            for (var i = 4; i < 10; i++) CheckList[i].Checked = chkMain.Checked;

            UpdateAll();
        }

        private void chkFreq_Click(object sender, System.EventArgs e)
        {
            for (var i = 11; i < 17; i++) CheckList[i].Checked = chkFreq.Checked;

            UpdateAll();
        }

        private void chkVol_Click(object sender, System.EventArgs e)
        {
            for (var i = 18; i < 24; i++) CheckList[i].Checked = chkVol.Checked;

            UpdateAll();
        }

        private void chkDelay_Click(object sender, System.EventArgs e)
        {
            // Shared Click handler for every leaf box and for the form itself. It only refreshes
            // the group and All states.
            UpdateAll();
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chkMain = new System.Windows.Forms.CheckBox();
            this.chkMainfreq = new System.Windows.Forms.CheckBox();
            this.chkMainvol = new System.Windows.Forms.CheckBox();
            this.chkMainwave = new System.Windows.Forms.CheckBox();
            this.chkMainoffs = new System.Windows.Forms.CheckBox();
            this.chkFreq = new System.Windows.Forms.CheckBox();
            this.chkLength = new System.Windows.Forms.CheckBox();
            this.chkDelay = new System.Windows.Forms.CheckBox();
            this.chkFreqfreq = new System.Windows.Forms.CheckBox();
            this.chkFreqvol = new System.Windows.Forms.CheckBox();
            this.chkFreqwave = new System.Windows.Forms.CheckBox();
            this.chkFreqoffs = new System.Windows.Forms.CheckBox();
            this.chkVol = new System.Windows.Forms.CheckBox();
            this.chkVolamp = new System.Windows.Forms.CheckBox();
            this.chkVolfreq = new System.Windows.Forms.CheckBox();
            this.chkVolwave = new System.Windows.Forms.CheckBox();
            this.chkVoloffs = new System.Windows.Forms.CheckBox();
            this.chkEnvvol = new System.Windows.Forms.CheckBox();
            this.chkEnvpitch = new System.Windows.Forms.CheckBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblChanguide = new System.Windows.Forms.Label();
            this.chkFreqampenv = new System.Windows.Forms.CheckBox();
            this.chkFreqfreqenv = new System.Windows.Forms.CheckBox();
            this.chkVolampenv = new System.Windows.Forms.CheckBox();
            this.chkVolfreqenv = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(186, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 52);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select what you would like to\r\ncopy using the checkboxes\r\nto the left\r\n<-----";
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.chkAll.Location = new System.Drawing.Point(10, 10);
            this.chkAll.Margin = new System.Windows.Forms.Padding(1);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(40, 17);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
            // 
            // chkMain
            // 
            this.chkMain.AutoSize = true;
            this.chkMain.Checked = true;
            this.chkMain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.chkMain.Location = new System.Drawing.Point(34, 73);
            this.chkMain.Margin = new System.Windows.Forms.Padding(1);
            this.chkMain.Name = "chkMain";
            this.chkMain.Size = new System.Drawing.Size(78, 17);
            this.chkMain.TabIndex = 4;
            this.chkMain.Text = "Main wave";
            this.chkMain.UseVisualStyleBackColor = true;
            this.chkMain.Click += new System.EventHandler(this.chkMain_Click);
            // 
            // chkMainfreq
            // 
            this.chkMainfreq.AutoSize = true;
            this.chkMainfreq.Checked = true;
            this.chkMainfreq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMainfreq.Location = new System.Drawing.Point(58, 92);
            this.chkMainfreq.Margin = new System.Windows.Forms.Padding(1);
            this.chkMainfreq.Name = "chkMainfreq";
            this.chkMainfreq.Size = new System.Drawing.Size(76, 17);
            this.chkMainfreq.TabIndex = 5;
            this.chkMainfreq.Text = "Frequency";
            this.chkMainfreq.UseVisualStyleBackColor = true;
            this.chkMainfreq.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkMainvol
            // 
            this.chkMainvol.AutoSize = true;
            this.chkMainvol.Checked = true;
            this.chkMainvol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMainvol.Location = new System.Drawing.Point(58, 108);
            this.chkMainvol.Margin = new System.Windows.Forms.Padding(1);
            this.chkMainvol.Name = "chkMainvol";
            this.chkMainvol.Size = new System.Drawing.Size(61, 17);
            this.chkMainvol.TabIndex = 6;
            this.chkMainvol.Text = "Volume";
            this.chkMainvol.UseVisualStyleBackColor = true;
            this.chkMainvol.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkMainwave
            // 
            this.chkMainwave.AutoSize = true;
            this.chkMainwave.Checked = true;
            this.chkMainwave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMainwave.Location = new System.Drawing.Point(58, 124);
            this.chkMainwave.Margin = new System.Windows.Forms.Padding(1);
            this.chkMainwave.Name = "chkMainwave";
            this.chkMainwave.Size = new System.Drawing.Size(75, 17);
            this.chkMainwave.TabIndex = 7;
            this.chkMainwave.Text = "Waveform";
            this.chkMainwave.UseVisualStyleBackColor = true;
            this.chkMainwave.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkMainoffs
            // 
            this.chkMainoffs.AutoSize = true;
            this.chkMainoffs.Checked = true;
            this.chkMainoffs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMainoffs.Location = new System.Drawing.Point(58, 140);
            this.chkMainoffs.Margin = new System.Windows.Forms.Padding(1);
            this.chkMainoffs.Name = "chkMainoffs";
            this.chkMainoffs.Size = new System.Drawing.Size(54, 17);
            this.chkMainoffs.TabIndex = 8;
            this.chkMainoffs.Text = "Offset";
            this.chkMainoffs.UseVisualStyleBackColor = true;
            this.chkMainoffs.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkFreq
            // 
            this.chkFreq.AutoSize = true;
            this.chkFreq.Checked = true;
            this.chkFreq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.chkFreq.Location = new System.Drawing.Point(34, 192);
            this.chkFreq.Margin = new System.Windows.Forms.Padding(1);
            this.chkFreq.Name = "chkFreq";
            this.chkFreq.Size = new System.Drawing.Size(130, 17);
            this.chkFreq.TabIndex = 11;
            this.chkFreq.Text = "Frequency modulation";
            this.chkFreq.UseVisualStyleBackColor = true;
            this.chkFreq.Click += new System.EventHandler(this.chkFreq_Click);
            // 
            // chkLength
            // 
            this.chkLength.AutoSize = true;
            this.chkLength.Checked = true;
            this.chkLength.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLength.Location = new System.Drawing.Point(34, 31);
            this.chkLength.Margin = new System.Windows.Forms.Padding(1);
            this.chkLength.Name = "chkLength";
            this.chkLength.Size = new System.Drawing.Size(59, 17);
            this.chkLength.TabIndex = 2;
            this.chkLength.Text = "Length";
            this.chkLength.UseVisualStyleBackColor = true;
            this.chkLength.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkDelay
            // 
            this.chkDelay.AutoSize = true;
            this.chkDelay.Checked = true;
            this.chkDelay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDelay.Location = new System.Drawing.Point(34, 52);
            this.chkDelay.Margin = new System.Windows.Forms.Padding(1);
            this.chkDelay.Name = "chkDelay";
            this.chkDelay.Size = new System.Drawing.Size(53, 17);
            this.chkDelay.TabIndex = 3;
            this.chkDelay.Text = "Delay";
            this.chkDelay.UseVisualStyleBackColor = true;
            this.chkDelay.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkFreqfreq
            // 
            this.chkFreqfreq.AutoSize = true;
            this.chkFreqfreq.Checked = true;
            this.chkFreqfreq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreqfreq.Location = new System.Drawing.Point(58, 227);
            this.chkFreqfreq.Margin = new System.Windows.Forms.Padding(1);
            this.chkFreqfreq.Name = "chkFreqfreq";
            this.chkFreqfreq.Size = new System.Drawing.Size(76, 17);
            this.chkFreqfreq.TabIndex = 13;
            this.chkFreqfreq.Text = "Frequency";
            this.chkFreqfreq.UseVisualStyleBackColor = true;
            this.chkFreqfreq.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkFreqvol
            // 
            this.chkFreqvol.AutoSize = true;
            this.chkFreqvol.Checked = true;
            this.chkFreqvol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreqvol.Location = new System.Drawing.Point(58, 211);
            this.chkFreqvol.Margin = new System.Windows.Forms.Padding(1);
            this.chkFreqvol.Name = "chkFreqvol";
            this.chkFreqvol.Size = new System.Drawing.Size(72, 17);
            this.chkFreqvol.TabIndex = 12;
            this.chkFreqvol.Text = "Amplitude";
            this.chkFreqvol.UseVisualStyleBackColor = true;
            this.chkFreqvol.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkFreqwave
            // 
            this.chkFreqwave.AutoSize = true;
            this.chkFreqwave.Checked = true;
            this.chkFreqwave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreqwave.Location = new System.Drawing.Point(58, 243);
            this.chkFreqwave.Margin = new System.Windows.Forms.Padding(1);
            this.chkFreqwave.Name = "chkFreqwave";
            this.chkFreqwave.Size = new System.Drawing.Size(75, 17);
            this.chkFreqwave.TabIndex = 14;
            this.chkFreqwave.Text = "Waveform";
            this.chkFreqwave.UseVisualStyleBackColor = true;
            this.chkFreqwave.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkFreqoffs
            // 
            this.chkFreqoffs.AutoSize = true;
            this.chkFreqoffs.Checked = true;
            this.chkFreqoffs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreqoffs.Location = new System.Drawing.Point(58, 259);
            this.chkFreqoffs.Margin = new System.Windows.Forms.Padding(1);
            this.chkFreqoffs.Name = "chkFreqoffs";
            this.chkFreqoffs.Size = new System.Drawing.Size(54, 17);
            this.chkFreqoffs.TabIndex = 15;
            this.chkFreqoffs.Text = "Offset";
            this.chkFreqoffs.UseVisualStyleBackColor = true;
            this.chkFreqoffs.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkVol
            // 
            this.chkVol.AutoSize = true;
            this.chkVol.Checked = true;
            this.chkVol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.chkVol.Location = new System.Drawing.Point(34, 311);
            this.chkVol.Margin = new System.Windows.Forms.Padding(1);
            this.chkVol.Name = "chkVol";
            this.chkVol.Size = new System.Drawing.Size(115, 17);
            this.chkVol.TabIndex = 18;
            this.chkVol.Text = "Volume modulation";
            this.chkVol.UseVisualStyleBackColor = true;
            this.chkVol.Click += new System.EventHandler(this.chkVol_Click);
            // 
            // chkVolamp
            // 
            this.chkVolamp.AutoSize = true;
            this.chkVolamp.Checked = true;
            this.chkVolamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVolamp.Location = new System.Drawing.Point(58, 330);
            this.chkVolamp.Margin = new System.Windows.Forms.Padding(1);
            this.chkVolamp.Name = "chkVolamp";
            this.chkVolamp.Size = new System.Drawing.Size(72, 17);
            this.chkVolamp.TabIndex = 19;
            this.chkVolamp.Text = "Amplitude";
            this.chkVolamp.UseVisualStyleBackColor = true;
            this.chkVolamp.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkVolfreq
            // 
            this.chkVolfreq.AutoSize = true;
            this.chkVolfreq.Checked = true;
            this.chkVolfreq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVolfreq.Location = new System.Drawing.Point(58, 346);
            this.chkVolfreq.Margin = new System.Windows.Forms.Padding(1);
            this.chkVolfreq.Name = "chkVolfreq";
            this.chkVolfreq.Size = new System.Drawing.Size(76, 17);
            this.chkVolfreq.TabIndex = 20;
            this.chkVolfreq.Text = "Frequency";
            this.chkVolfreq.UseVisualStyleBackColor = true;
            this.chkVolfreq.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkVolwave
            // 
            this.chkVolwave.AutoSize = true;
            this.chkVolwave.Checked = true;
            this.chkVolwave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVolwave.Location = new System.Drawing.Point(58, 362);
            this.chkVolwave.Margin = new System.Windows.Forms.Padding(1);
            this.chkVolwave.Name = "chkVolwave";
            this.chkVolwave.Size = new System.Drawing.Size(75, 17);
            this.chkVolwave.TabIndex = 21;
            this.chkVolwave.Text = "Waveform";
            this.chkVolwave.UseVisualStyleBackColor = true;
            this.chkVolwave.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkVoloffs
            // 
            this.chkVoloffs.AutoSize = true;
            this.chkVoloffs.Checked = true;
            this.chkVoloffs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVoloffs.Location = new System.Drawing.Point(58, 378);
            this.chkVoloffs.Margin = new System.Windows.Forms.Padding(1);
            this.chkVoloffs.Name = "chkVoloffs";
            this.chkVoloffs.Size = new System.Drawing.Size(54, 17);
            this.chkVoloffs.TabIndex = 22;
            this.chkVoloffs.Text = "Offset";
            this.chkVoloffs.UseVisualStyleBackColor = true;
            this.chkVoloffs.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkEnvvol
            // 
            this.chkEnvvol.AutoSize = true;
            this.chkEnvvol.Checked = true;
            this.chkEnvvol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnvvol.Location = new System.Drawing.Point(58, 172);
            this.chkEnvvol.Margin = new System.Windows.Forms.Padding(1);
            this.chkEnvvol.Name = "chkEnvvol";
            this.chkEnvvol.Size = new System.Drawing.Size(108, 17);
            this.chkEnvvol.TabIndex = 10;
            this.chkEnvvol.Text = "Volume envelope";
            this.chkEnvvol.UseVisualStyleBackColor = true;
            this.chkEnvvol.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkEnvpitch
            // 
            this.chkEnvpitch.AutoSize = true;
            this.chkEnvpitch.Checked = true;
            this.chkEnvpitch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnvpitch.Location = new System.Drawing.Point(58, 156);
            this.chkEnvpitch.Margin = new System.Windows.Forms.Padding(1);
            this.chkEnvpitch.Name = "chkEnvpitch";
            this.chkEnvpitch.Size = new System.Drawing.Size(123, 17);
            this.chkEnvpitch.TabIndex = 9;
            this.chkEnvpitch.Text = "Frequency envelope";
            this.chkEnvpitch.UseVisualStyleBackColor = true;
            this.chkEnvpitch.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(256, 372);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 25;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(256, 402);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblChanguide
            // 
            this.lblChanguide.AutoSize = true;
            this.lblChanguide.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblChanguide.Location = new System.Drawing.Point(245, 287);
            this.lblChanguide.Name = "lblChanguide";
            this.lblChanguide.Size = new System.Drawing.Size(86, 60);
            this.lblChanguide.TabIndex = 25;
            this.lblChanguide.Text = "Channel X\r\n      V\r\nChannel Y";
            // 
            // chkFreqampenv
            // 
            this.chkFreqampenv.AutoSize = true;
            this.chkFreqampenv.Checked = true;
            this.chkFreqampenv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreqampenv.Location = new System.Drawing.Point(58, 291);
            this.chkFreqampenv.Margin = new System.Windows.Forms.Padding(1);
            this.chkFreqampenv.Name = "chkFreqampenv";
            this.chkFreqampenv.Size = new System.Drawing.Size(119, 17);
            this.chkFreqampenv.TabIndex = 17;
            this.chkFreqampenv.Text = "Amplitude envelope";
            this.chkFreqampenv.UseVisualStyleBackColor = true;
            this.chkFreqampenv.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkFreqfreqenv
            // 
            this.chkFreqfreqenv.AutoSize = true;
            this.chkFreqfreqenv.Checked = true;
            this.chkFreqfreqenv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreqfreqenv.Location = new System.Drawing.Point(58, 275);
            this.chkFreqfreqenv.Margin = new System.Windows.Forms.Padding(1);
            this.chkFreqfreqenv.Name = "chkFreqfreqenv";
            this.chkFreqfreqenv.Size = new System.Drawing.Size(123, 17);
            this.chkFreqfreqenv.TabIndex = 16;
            this.chkFreqfreqenv.Text = "Frequency envelope";
            this.chkFreqfreqenv.UseVisualStyleBackColor = true;
            this.chkFreqfreqenv.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkVolampenv
            // 
            this.chkVolampenv.AutoSize = true;
            this.chkVolampenv.Checked = true;
            this.chkVolampenv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVolampenv.Location = new System.Drawing.Point(58, 410);
            this.chkVolampenv.Margin = new System.Windows.Forms.Padding(1);
            this.chkVolampenv.Name = "chkVolampenv";
            this.chkVolampenv.Size = new System.Drawing.Size(119, 17);
            this.chkVolampenv.TabIndex = 24;
            this.chkVolampenv.Text = "Amplitude envelope";
            this.chkVolampenv.UseVisualStyleBackColor = true;
            this.chkVolampenv.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // chkVolfreqenv
            // 
            this.chkVolfreqenv.AutoSize = true;
            this.chkVolfreqenv.Checked = true;
            this.chkVolfreqenv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVolfreqenv.Location = new System.Drawing.Point(58, 394);
            this.chkVolfreqenv.Margin = new System.Windows.Forms.Padding(1);
            this.chkVolfreqenv.Name = "chkVolfreqenv";
            this.chkVolfreqenv.Size = new System.Drawing.Size(123, 17);
            this.chkVolfreqenv.TabIndex = 23;
            this.chkVolfreqenv.Text = "Frequency envelope";
            this.chkVolfreqenv.UseVisualStyleBackColor = true;
            this.chkVolfreqenv.Click += new System.EventHandler(this.chkDelay_Click);
            // 
            // CopyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(343, 437);
            this.Controls.Add(this.chkVolfreqenv);
            this.Controls.Add(this.chkVolampenv);
            this.Controls.Add(this.chkFreqfreqenv);
            this.Controls.Add(this.chkFreqampenv);
            this.Controls.Add(this.lblChanguide);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.chkEnvpitch);
            this.Controls.Add(this.chkEnvvol);
            this.Controls.Add(this.chkVoloffs);
            this.Controls.Add(this.chkVolwave);
            this.Controls.Add(this.chkVolfreq);
            this.Controls.Add(this.chkVolamp);
            this.Controls.Add(this.chkVol);
            this.Controls.Add(this.chkFreqoffs);
            this.Controls.Add(this.chkFreqwave);
            this.Controls.Add(this.chkFreqvol);
            this.Controls.Add(this.chkFreqfreq);
            this.Controls.Add(this.chkDelay);
            this.Controls.Add(this.chkLength);
            this.Controls.Add(this.chkFreq);
            this.Controls.Add(this.chkMainoffs);
            this.Controls.Add(this.chkMainwave);
            this.Controls.Add(this.chkMainvol);
            this.Controls.Add(this.chkMainfreq);
            this.Controls.Add(this.chkMain);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Copy";
            this.Load += new System.EventHandler(this.CopyForm_Load);
            this.Shown += new System.EventHandler(this.CopyForm_Shown);
            this.Click += new System.EventHandler(this.chkDelay_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
