/*
 * A numeric input control that keeps a slider, two step buttons and an editable value box in sync
 * through the decimal Value property. Decimal values map to the integer slider by multiplying by
 * 10^DecimalPlaces. The slider can stop below MaxValue, and then PaintTrackBar draws an overflow
 * marker at its right end. Edits from the box, buttons and slider all go through the Value setter,
 * which clamps the value, updates the other parts and raises ValueChanged. UndoSuggested fires
 * only when the value differs from the one recorded at the last undo, checked on button release,
 * on leaving the box, or 800 ms after the last slider scroll.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaVel
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class ConvenientTrackbar : UserControl
    {
        /// <summary>
        /// Starts at -1, which clamping to the default 0..100 range can never produce, so under
        /// default limits the first assignment always runs the sync code.
        /// </summary>
        decimal _Value = -1;
        decimal _MinValue = 0;
        decimal _MaxValue = 100;
        /// <summary>
        /// Upper end of the slider itself. It may lie below MaxValue, and larger values then pin
        /// the slider at its end.
        /// </summary>
        decimal _MaxSliderValue = 100;
        /// <summary>
        /// Scale between decimal values and slider positions, e.g. 1 place gives multiplier 10, so
        /// 12.3 becomes slider position 123.
        /// </summary>
        uint _DecimalPlaces = 1;
        /// <summary>
        /// Sentinel meaning no undo baseline yet; while it holds, the next SaveUndoMaybe fires for
        /// any ordinary value.
        /// </summary>
        decimal valueAtLastUndo = -1337;

        private IContainer components;
        private PaintTrackBar trkValue;
        private Button btnDec;
        private Button btnInc;
        private LabelBox lblValue;
        private Timer RepeatTimer;
        private Timer SaveTimer;
        private ToolTip toolTip1;

        public ConvenientTrackbar()
        {
            InitializeComponent();
            // Makes the overflow marker's horizontal scale 1 at the current slider width.
            trkValue.uniformSize = trkValue.Width;
        }

        [DefaultValue(-1), Description("Value")]
        public decimal Value
        {
            get { return _Value; }
            set {
                // Clamp to MinValue..MaxValue; MaxSliderValue does not limit the value.
                if (value > MaxValue) value = MaxValue;
                if (value < MinValue) value = MinValue;
                // An unchanged value raises no ValueChanged, but it does become the undo baseline
                // if none is recorded yet.
                if (value == _Value)
                {
                    if (valueAtLastUndo == -1337) valueAtLastUndo = value;
                    return;
                }

                _Value = value;

                bool oldOverflow = trkValue.drawOverflow;
                // Example: MaxSliderValue 50 with 1 place gives Maximum 500; value 60 scales to
                // 600 > 500, so the marker is drawn. The int cast truncates, e.g. 12.34 scales to
                // 123.
                trkValue.drawOverflow = (int)(value * GetDecimalMultiplier()) >
                    trkValue.Maximum;
                // Repaint only when the flag flips, so the marker appears or disappears.
                if(oldOverflow != trkValue.drawOverflow)
                    trkValue.Invalidate();

                // TrackBar rejects positions outside Minimum..Maximum, so values past the slider's
                // range pin it at Maximum.
                if ((int)(value * GetDecimalMultiplier())
                    <= trkValue.Maximum)
                {
                    trkValue.Value = (int)(value * GetDecimalMultiplier());
                }
                else {
                    trkValue.Value = trkValue.Maximum;
                }

                // The box shows the full value even when the slider is pinned.
                lblValue.SolidText = _Value.ToString();

                // Raised for programmatic changes as well as user edits.
                HandleValueChanged(null, null);
            }
        }

        [DefaultValue(100), Description("MaxValue")]
        public decimal MaxValue
        {
            get { return _MaxValue; }
            set {
                // Only the clamp limit and the box's limit change; the slider's end comes from
                // MaxSliderValue.
                _MaxValue = value;
                lblValue.MaxValue = _MaxValue;
            }
        }

        [DefaultValue(0), Description("MinValue")]
        public decimal MinValue
        {
            get { return _MinValue; }
            set
            {
                _MinValue = value;
                // Scaled with the current multiplier; the DecimalPlaces setter rescales it later
                // if needed.
                trkValue.Minimum = (int)(_MinValue * GetDecimalMultiplier());
                lblValue.MinValue = _MinValue;
            }
        }

        [DefaultValue(100), Description("MaxSliderValue")]
        public decimal MaxSliderValue
        {
            get { return _MaxSliderValue; }
            set {
                _MaxSliderValue = value;
                trkValue.Maximum = (int)(_MaxSliderValue
                    * GetDecimalMultiplier());
            }
        }

        [DefaultValue(1), Description("DecimalPlaces")]
        public uint DecimalPlaces
        {
            get { return _DecimalPlaces; }
            set {
                _DecimalPlaces = value;
                // Maximum and Minimum are recomputed because the multiplier changed, so both stay
                // on the new scale whichever of DecimalPlaces and MinValue is set first.
                trkValue.Maximum = (int)(MaxSliderValue
                    * GetDecimalMultiplier());
                trkValue.Minimum = (int)(MinValue * GetDecimalMultiplier());
                lblValue.Decimals = _DecimalPlaces;
            }
        }

        [DefaultValue(1), Description("TickFrequency")]
        public int TickFrequency
        {
            get { return trkValue.TickFrequency; }
            set { trkValue.TickFrequency = value; }
        }

        [DefaultValue(5), Description("LargeChange")]
        public int LargeChange
        {
            get { return trkValue.LargeChange; }
            set { trkValue.LargeChange = value; }
        }

        [DefaultValue(1), Description("SmallChange")]
        public int SmallChange
        {
            get { return trkValue.SmallChange; }
            set { trkValue.SmallChange = value; }
        }

        [DefaultValue(""), Description("Unit")]
        public string Unit
        {
            get { return lblValue.Unit; }
            set { lblValue.Unit = value; }
        }

        [DefaultValue(43), Description("LabelWidth")]
        public int LabelWidth
        {
            get { return lblValue.Width; }
            set {
                // Positions follow the current Width; e.g. Width 366 and 43 give label x 320,
                // button x 296 and slider width 287, the designer layout.
                lblValue.Size     = new Size(value,lblValue.Size.Height);
                lblValue.Location = new Point(Width - 3 - value, lblValue.Location.Y);
                btnInc.Location   = new Point(Width - 27 - value, btnInc.Location.Y);
                trkValue.Size     = new Size(Width - 36 - value, trkValue.Size.Height);
            }
        }

        [DefaultValue(""), Description("Tooltip")]
        public string Tooltip
        {
            get { return toolTip1.GetToolTip(this); }
            set {
                toolTip1.SetToolTip(this, value);
                // Children present now get the same tooltip; controls added later do not.
                foreach (Control c in Controls)
                    toolTip1.SetToolTip(c, value);
            }
        }

        public bool TextBoxFocused
        {
            // Lets a host tell whether the user is currently typing in the box.
            get { return lblValue.Focused; }
        }

        decimal GetDecimalMultiplier()
        {
            // e.g. 2 places gives 100.
            return (decimal)Math.Pow(10, DecimalPlaces);
        }

        public void SetRawValue(int rawValue)
        {
            // Clearing the baseline makes the next undo check fire, unless the setter records this
            // same value as the baseline.
            valueAtLastUndo = -1337;
            // e.g. raw 123 with 1 place becomes 12.3.
            Value = rawValue / GetDecimalMultiplier();
        }

        public int GetRawValue()
        {
            // Truncating cast, the same scale the slider uses.
            return (int)(Value * GetDecimalMultiplier());
        }

        private void lblValue_Leave(object sender, EventArgs e)
        {
            // The box's GetPureValue result is read on the slider's scaled integer scale and
            // divided back.
            Value = (decimal)((LabelBox)sender).GetPureValue() / GetDecimalMultiplier();
            SaveUndoMaybe();
        }

        private void btnDec_MouseDown(object sender, MouseEventArgs e)
        {
            // One step is one unit in the last decimal place, e.g. 0.1 with 1 place. The setter
            // clamps at the limits.
            Value -= 1m / GetDecimalMultiplier();
            RepeatTimer.Enabled = true;
            // First repeat comes after 300 ms; RepeatTimer_Tick then shortens the delay.
            RepeatTimer.Interval = 300;
            // Shared with RepeatTimer_Tick to pick the step direction.
            repeatInc = false;
        }

        private void btnDec_MouseUp(object sender, MouseEventArgs e)
        {
            RepeatTimer.Enabled = false;
            // Focus returns to the slider. The undo check runs once per press, not once per step.
            trkValue.Focus();
            SaveUndoMaybe();
        }

        private void btnInc_MouseDown(object sender, MouseEventArgs e)
        {
            Value += 1m / GetDecimalMultiplier();
            RepeatTimer.Enabled = true;
            RepeatTimer.Interval = 300;
            repeatInc = true;
        }

        private void btnInc_MouseUp(object sender, MouseEventArgs e)
        {
            RepeatTimer.Enabled = false;
            trkValue.Focus();
            SaveUndoMaybe();
        }

        bool repeatInc = false;
        private void RepeatTimer_Tick(object sender, EventArgs e)
        {
            // Accelerating repeat: 300, 156, 84, 48, 30, 21, 16, 14, 13, 12 ms, then it stays at
            // 12 because 12/2+6 = 12.
            if (RepeatTimer.Interval > 6)
                RepeatTimer.Interval = (int)((float)RepeatTimer.Interval / 2.0f + 6);
            if (repeatInc)
                Value += 1m / GetDecimalMultiplier();
            else
                Value -= 1m / GetDecimalMultiplier();
        }

        private void trkValue_Leave(object sender, EventArgs e)
        {
            // Leaving the slider while a scroll undo is pending records it at once instead of
            // waiting for the timer.
            if(SaveTimer.Enabled)
            {
                SaveTimer.Enabled = false;
                SaveUndoMaybe();
            }
        }

        private void trkValue_Scroll(object sender, EventArgs e)
        {
            // The setter writes the same position back to the slider and raises ValueChanged.
            Value = (decimal)trkValue.Value / GetDecimalMultiplier();
            SaveTimer.Enabled = false;
            // Disabling then enabling restarts the 800 ms countdown, so one undo covers a whole
            // burst of scrolling.
            SaveTimer.Enabled = true;
        }

        private void SaveTimer_Tick(object sender, EventArgs e)
        {
            SaveUndoMaybe();
            SaveTimer.Enabled = false;
        }

        /// <summary>
        /// Stops the pending scroll timer either way and reports whether it was running; the
        /// pending undo check is dropped, not run.
        /// </summary>
        public bool IsUndoTimerActive()
        {
            if (SaveTimer.Enabled)
            {
                SaveTimer.Enabled = false;
                return true;
            }
            else
            {
                SaveTimer.Enabled = false;
                return false;
            }
        }

        void SaveUndoMaybe()
        {
            // Compared with the baseline, so repeated checks without a change raise nothing.
            if(Value != valueAtLastUndo)
            {
                // Subscribers are notified before the baseline moves to the new value.
                HandleUndoSuggested(null, null);
                valueAtLastUndo = Value;
            }
        }

        /// <summary>
        /// UNDO PATTERN: Subscribe to this event!
        /// 
        /// If this event handler is called, it means that:
        /// - the Value has been changed so that
        /// the previous mouse/keyboard interactions should be undone
        /// if an undo is called
        /// - whatever was there before has been registered already
        /// 
        /// Apply: mainpage.SaveUndo();
        /// 
        /// </summary>
        public event EventHandler UndoSuggested;
        private void HandleUndoSuggested(object sender, EventArgs e) { OnUndoSuggested(EventArgs.Empty); }
        protected virtual void OnUndoSuggested(EventArgs e)
        {
            // Copying to a local keeps the null check and the call on the same delegate.
            EventHandler handler = UndoSuggested;
            if (handler != null) handler(this, e);
        }
        
        public event EventHandler ValueChanged;
        private void HandleValueChanged(object sender, EventArgs e) { OnValueChanged(EventArgs.Empty); }
        protected virtual void OnValueChanged(EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null) handler(this, e);
        }

        private void ConvenientTrackbar_Resize(object sender, EventArgs e)
        {
            // Keeps the overflow marker's horizontal scale at 1 as the slider's width changes.
            trkValue.uniformSize = trkValue.Width;
        }

        protected override void Dispose(bool disposing)
        {
            // The timers and tooltip were created with this container, so disposing it also
            // disposes them.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            trkValue = new PaintTrackBar();
            btnDec = new Button();
            btnInc = new Button();
            RepeatTimer = new Timer(components);
            lblValue = new LabelBox();
            SaveTimer = new Timer(components);
            toolTip1 = new ToolTip(components);
            ((ISupportInitialize)trkValue).BeginInit();
            SuspendLayout();

            // trkValue
            trkValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            trkValue.AutoSize = false;
            trkValue.Location = new Point(15, 0);
            trkValue.Maximum = 100;
            trkValue.Name = "trkValue";
            trkValue.Size = new Size(287, 29);
            trkValue.TabIndex = 1;
            trkValue.TickFrequency = 10;
            trkValue.Scroll += new EventHandler(trkValue_Scroll);
            trkValue.Leave += new EventHandler(trkValue_Leave);

            // btnDec
            btnDec.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDec.Location = new Point(3, 7);
            btnDec.Name = "btnDec";
            btnDec.Size = new Size(18, 21);
            btnDec.TabIndex = 0;
            btnDec.TabStop = false;
            btnDec.Text = "<";
            btnDec.UseVisualStyleBackColor = true;
            btnDec.MouseDown += new MouseEventHandler(btnDec_MouseDown);
            btnDec.MouseUp += new MouseEventHandler(btnDec_MouseUp);

            // btnInc
            btnInc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnInc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnInc.Location = new Point(296, 7);
            btnInc.Name = "btnInc";
            btnInc.Size = new Size(18, 21);
            btnInc.TabIndex = 2;
            btnInc.TabStop = false;
            btnInc.Text = ">";
            btnInc.UseVisualStyleBackColor = true;
            btnInc.MouseDown += new MouseEventHandler(btnInc_MouseDown);
            btnInc.MouseUp += new MouseEventHandler(btnInc_MouseUp);

            // RepeatTimer
            RepeatTimer.Tick += new EventHandler(RepeatTimer_Tick);

            // lblValue
            lblValue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblValue.BackColor = SystemColors.Control;
            lblValue.BorderStyle = BorderStyle.None;
            lblValue.Decimals = 0;
            lblValue.Location = new Point(320, 11);
            lblValue.MaxLength = 1;
            lblValue.MaxLengthDefault = 0;
            lblValue.Name = "lblValue";
            lblValue.Size = new Size(43, 13);
            lblValue.SolidText = "0";
            lblValue.TabIndex = 3;
            lblValue.Text = "0";
            lblValue.Leave += new EventHandler(lblValue_Leave);

            // SaveTimer
            SaveTimer.Interval = 800;
            SaveTimer.Tick += new EventHandler(SaveTimer_Tick);

            // ConvenientTrackbar
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(lblValue);
            Controls.Add(btnInc);
            Controls.Add(btnDec);
            Controls.Add(trkValue);
            Name = "ConvenientTrackbar";
            Size = new Size(366, 29);
            Resize += new EventHandler(ConvenientTrackbar_Resize);
            ((ISupportInitialize)trkValue).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Trackbar that, after its native paint, draws an overflow marker near its right end while
    /// drawOverflow is set.
    /// </summary>
    public class PaintTrackBar : TrackBar
    {
        const int WmPaint = 15;
        // WM_PAINT

        public int uniformSize = 200;
        /// <summary>
        /// Set by ConvenientTrackbar when the value lies beyond the slider's Maximum.
        /// </summary>
        public bool drawOverflow = false;

        public PaintTrackBar()
        {
            // ResizeRedraw makes resizes trigger a paint, so the marker is redrawn.
            this.SetStyle(ControlStyles.ResizeRedraw |
            ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override void WndProc(ref Message m)
        {
            // The native paint runs first; the marker is drawn on top of it.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case (WmPaint):
                    {
                        try
                        {
                            using (Graphics graphics = Graphics.FromHwnd(this.Handle))
                            {
                                if (drawOverflow)
                                {
                                    graphics.ResetTransform();
                                    graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                    // Maps a reference space uniformSize wide onto the control;
                                    // with Width equal to uniformSize and Height 29 both scales
                                    // are 1.
                                    graphics.ScaleTransform((float)Width / (float)uniformSize, (float)Height / 32f + 3f / 32f);

                                    Brush filler = Brushes.White;
                                    Pen liner = new Pen(Color.Black, 0.75f);

                                    // The symbol spans x +3..+10 and y 0..11 from this origin, 19
                                    // units in from the reference width's right edge.
                                    float OSxpos = uniformSize-19;
                                    float OSypos = 4f-0.15f;
                                    PointF[] overflowsymbol = new PointF[]
                                    {
                                    new PointF(OSxpos + 3, OSypos + 0),
                                    new PointF(OSxpos + 3, OSypos + 2),
                                    new PointF(OSxpos + 6, OSypos + 5),
                                    new PointF(OSxpos + 6, OSypos + 6),
                                    new PointF(OSxpos + 3, OSypos + 9),
                                    new PointF(OSxpos + 3, OSypos + 11),
                                    new PointF(OSxpos + 5, OSypos + 11),
                                    new PointF(OSxpos + 10, OSypos + 6),
                                    new PointF(OSxpos + 10, OSypos + 5),
                                    new PointF(OSxpos + 5, OSypos + 0),
                                    new PointF(OSxpos + 3, OSypos + 0)
                                    };
                                    graphics.FillPolygon(filler, overflowsymbol);
                                    graphics.DrawPolygon(liner, overflowsymbol);
                                    liner.Dispose();
                                }
                            }
                        }
                        catch (Exception) { }
                        // Returns after a paint message; other messages need nothing beyond the
                        // base handling.
                        return;
                    }

            }
        }
    }
}
