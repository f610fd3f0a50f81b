using System;

namespace DalvaVel {
	partial class EffectFlanger {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.ctrSpeed = new DalvaVel.ConvenientTrackbar();
			this.ctrOffset = new DalvaVel.ConvenientTrackbar();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.chkInverted = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ctrStrength = new DalvaVel.ConvenientTrackbar();
			this.SuspendLayout();
			//
			// ctrSpeed
			//
			this.ctrSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ctrSpeed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ctrSpeed.DecimalPlaces = ((uint)(1u));
			this.ctrSpeed.LargeChange = 50;
			this.ctrSpeed.Location = new System.Drawing.Point(78, 27);
			this.ctrSpeed.MaxSliderValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.ctrSpeed.MaxValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.ctrSpeed.MinValue = new decimal(new int[] {
			100,
			0,
			0,
			-2147483648});
			this.ctrSpeed.Name = "ctrSpeed";
			this.ctrSpeed.Size = new System.Drawing.Size(312, 29);
			this.ctrSpeed.TabIndex = 6;
			this.ctrSpeed.TickFrequency = 50;
			this.ctrSpeed.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.ctrSpeed.UndoSuggested += new System.EventHandler(this.ctrSpeed_UndoSuggested);
			//
			// ctrOffset
			//
			this.ctrOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ctrOffset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ctrOffset.DecimalPlaces = ((uint)(1u));
			this.ctrOffset.LargeChange = 50;
			this.ctrOffset.Location = new System.Drawing.Point(78, 60);
			this.ctrOffset.MaxSliderValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.ctrOffset.MaxValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.ctrOffset.MinValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.ctrOffset.Name = "ctrOffset";
			this.ctrOffset.Size = new System.Drawing.Size(312, 29);
			this.ctrOffset.TabIndex = 7;
			this.ctrOffset.TickFrequency = 50;
			this.ctrOffset.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.ctrOffset.UndoSuggested += new System.EventHandler(this.ctrSpeed_UndoSuggested);
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(6, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 111;
			this.label1.Text = "Speed:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(6, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 13);
			this.label2.TabIndex = 111;
			this.label2.Text = "Offset:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// chkInverted
			//
			this.chkInverted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkInverted.AutoSize = true;
			this.chkInverted.Location = new System.Drawing.Point(396, 28);
			this.chkInverted.Name = "chkInverted";
			this.chkInverted.Size = new System.Drawing.Size(65, 17);
			this.chkInverted.TabIndex = 9;
			this.chkInverted.Text = "Inverted";
			this.chkInverted.UseVisualStyleBackColor = true;
			this.chkInverted.Click += new System.EventHandler(this.chkInverted_Click);
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(6, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 113;
			this.label3.Text = "Strength:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// ctrStrength
			//
			this.ctrStrength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ctrStrength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ctrStrength.DecimalPlaces = ((uint)(1u));
			this.ctrStrength.LargeChange = 50;
			this.ctrStrength.Location = new System.Drawing.Point(78, 93);
			this.ctrStrength.MaxSliderValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.ctrStrength.MaxValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.ctrStrength.MinValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.ctrStrength.Name = "ctrStrength";
			this.ctrStrength.Size = new System.Drawing.Size(312, 29);
			this.ctrStrength.TabIndex = 8;
			this.ctrStrength.TickFrequency = 50;
			this.ctrStrength.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.ctrStrength.UndoSuggested += new System.EventHandler(this.ctrSpeed_UndoSuggested);
			//
			// EffectFlanger
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.chkInverted);
			this.Controls.Add(this.ctrStrength);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ctrOffset);
			this.Controls.Add(this.ctrSpeed);
			this.EffectsId = 3;
			this.EffectsName = "Flanger";
			this.MinimumSize = new System.Drawing.Size(400, 2);
			this.Name = "EffectFlanger";
			this.Size = new System.Drawing.Size(542, 129);
			this.Controls.SetChildIndex(this.ctrSpeed, 0);
			this.Controls.SetChildIndex(this.ctrOffset, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.ctrStrength, 0);
			this.Controls.SetChildIndex(this.chkInverted, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private ConvenientTrackbar ctrSpeed;
		private ConvenientTrackbar ctrOffset;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkInverted;
		private System.Windows.Forms.Label label3;
		private ConvenientTrackbar ctrStrength;
	}
}
