using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaVel {
    partial class MinMaxTrackBar {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer RepeatTimer;
        private System.Windows.Forms.Timer SaveTimer;

        private MonoNumericUpDown numMinValue;
        private MonoNumericUpDown numMaxValue;
        private DoubleBufferedPanel panTrack;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.RepeatTimer = new System.Windows.Forms.Timer(this.components);
            this.SaveTimer = new System.Windows.Forms.Timer(this.components);
            this.numMinValue = new DalvaVel.MonoNumericUpDown();
            this.numMaxValue = new DalvaVel.MonoNumericUpDown();
            this.panTrack = new DalvaVel.DoubleBufferedPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numMinValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxValue)).BeginInit();
            this.SuspendLayout();
            // 
            // numMinValue
            // 
            this.numMinValue.Location = new System.Drawing.Point(0, 0);
            this.numMinValue.Name = "numMinValue";
            this.numMinValue.Size = new System.Drawing.Size(60, 20);
            this.numMinValue.TabIndex = 2;
            this.numMinValue.TextAlign = HorizontalAlignment.Right;
            this.numMinValue.ValueChanged += new System.EventHandler(this.numMinValue_ValueChanged);
            // 
            // numMaxValue
            // 
            this.numMaxValue.Anchor = ((AnchorStyles)(((AnchorStyles.Top 
            | AnchorStyles.Right))));
            this.numMaxValue.Location = new System.Drawing.Point(264, 0);
            this.numMaxValue.Name = "numMaxValue";
            this.numMaxValue.Size = new System.Drawing.Size(60, 20);
            this.numMaxValue.TabIndex = 3;
            this.numMaxValue.UpDownAlign = LeftRightAlignment.Left;
            this.numMaxValue.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numMaxValue.ValueChanged += new System.EventHandler(this.numMaxValue_ValueChanged);
            // 
            // panTrack
            // 
            this.panTrack.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.panTrack.DoubleBuffered = true;
            this.panTrack.Location = new System.Drawing.Point(62, 0);
            this.panTrack.Name = "panTrack";
            this.panTrack.Size = new System.Drawing.Size(200, 24);
            this.panTrack.TabIndex = 4;
            this.panTrack.Paint += new System.Windows.Forms.PaintEventHandler(this.panTrack_Paint);
            this.panTrack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panTrack_MouseDown);
            this.panTrack.MouseLeave += new System.EventHandler(this.panTrack_MouseLeave);
            this.panTrack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panTrack_MouseMove);
            this.panTrack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panTrack_MouseUp);
            // 
            // MinMaxTrackBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panTrack);
            this.Controls.Add(this.numMaxValue);
            this.Controls.Add(this.numMinValue);
            this.Name = "MinMaxTrackBar";
            this.Size = new System.Drawing.Size(325, 24);
            this.Resize += new System.EventHandler(this.MinMaxTrackBar_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.numMinValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxValue)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
