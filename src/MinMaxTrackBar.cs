/*
 * A horizontal range selector: two numeric boxes hold the lower and upper selected values, and a
 * custom-painted track between them shows both values as draggable markers. Changes can come from
 * typing in a box, from ValueMin/ValueMax, from the raw-integer methods or from dragging. Each one
 * lands in a box's Value, whose ValueChanged handler keeps lower <= upper, raises this control's
 * ValueChanged when the value differs from the last one reported, and repaints the track. Painting
 * and hit-testing share a logical coordinate space uniformSize wide and 24 tall, with 10-unit
 * margins for the markers, so positions drawn in Paint match those tested by the mouse handlers.
 * MouseDown picks a marker and records the start point, MouseMove either drags that marker or
 * updates the hover flags, and MouseUp ends the drag.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalvaVel {
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public partial class MinMaxTrackBar : UserControl {
        /// <summary>
        /// Full range bounds; the setters copy them, truncated to int, into both boxes' Minimum and
        /// Maximum, and those box bounds are what painting, hit-testing and dragging read.
        /// </summary>
        decimal _MinValue = 0;
        decimal _MaxValue = 100;
        /// <summary>
        /// Fractional digits: sets the boxes' display and the scale of the raw-integer methods (10
        /// to this power).
        /// </summary>
        uint _DecimalPlaces = 1;
        /// <summary>
        /// Number of tick intervals; painting draws one more line than this, so 10 gives 11 tick
        /// lines.
        /// </summary>
        int _TickCount = 10;
        /// <summary>
        /// System highlight channels, read once when the type is initialised; the blends below are
        /// not recomputed later.
        /// </summary>
        static byte hiR = SystemPens.Highlight.Color.R;
        static byte hiG = SystemPens.Highlight.Color.G;
        static byte hiB = SystemPens.Highlight.Color.B;
        /// <summary>
        /// Highlight mixed with white, 60% highlight plus 40% of 255 (102), used for the pushed
        /// marker and the upper range line; 255 * 0.6 + 102 is 255, so every channel stays within
        /// 0..255.
        /// </summary>
        static Color hilightColor1 = Color.FromArgb((int)(hiR * 0.6 + 102.0), (int)(hiG * 0.6 + 102.0), (int)(hiB * 0.6 + 102.0));
        /// <summary>
        /// Lighter mix, 40% highlight plus 60% of 255 (153), for the hovered marker and the lower
        /// range line.
        /// </summary>
        static Color hilightColor2 = Color.FromArgb((int)(hiR * 0.4 + 153.0), (int)(hiG * 0.4 + 153.0), (int)(hiB * 0.4 + 153.0));
        /// <summary>
        /// Logical width of the drawing space: Paint scales it onto the panel's real width and
        /// GetPanPosX maps mouse pixels back into it. It starts at the designer width of panTrack,
        /// and Resize keeps it equal to the panel width.
        /// </summary>
        int uniformSize = 200;
        /// <summary>
        /// Last values reported through ValueChanged, so a box handler raises the event only on a
        /// real change, including when it re-enters itself after capping a value.
        /// </summary>
        decimal lastMinValue = (decimal)-1337;
        decimal lastMaxValue = (decimal)-1337;

        public MinMaxTrackBar() {
            InitializeComponent();
        }

        [DefaultValue("")]
        [Description("Tooltip")]
        public String Tooltip {
            get { return toolTip1.GetToolTip(this); }
            // The text goes on the control and on each child, so it shows wherever the pointer is
            // over the control's surface.
            set {
                toolTip1.SetToolTip(this, value);
                foreach (Control ctrl in base.Controls)
                    toolTip1.SetToolTip(ctrl, value);
            }
        }

        [DefaultValue(-1)]
        [Description("ValueMin")]
        public Decimal ValueMin {
            get { return numMinValue.Value; }
            // Clamps to the full range and skips unchanged values; writing the box runs its
            // handler, which then caps at ValueMax. Example with range 0..100 and ValueMax 40:
            // setting 150 becomes 100, then the handler lowers it to 40.
            set {
                if (value > MaxValue)
                    value = MaxValue;
                if (value < MinValue)
                    value = MinValue;
                if (value == numMinValue.Value)
                    return;
                numMinValue.Value = value;
            }
        }

        [DefaultValue(-1)]
        [Description("ValueMax")]
        public Decimal ValueMax {
            get { return numMaxValue.Value; }
            // Same clamping as ValueMin; the box handler then raises the value to at least
            // ValueMin.
            set {
                if (value > MaxValue)
                    value = MaxValue;
                if (value < MinValue)
                    value = MinValue;
                if (value == numMaxValue.Value)
                    return;
                numMaxValue.Value = value;
            }
        }

        [DefaultValue(100)]
        [Description("MaxValue")]
        public Decimal MaxValue {
            get { return _MaxValue; }
            set {
                _MaxValue = value;
                // The int cast drops any fraction, e.g. 99.9 gives a box Maximum of 99.
                numMinValue.Maximum = (int)_MaxValue;
                numMaxValue.Maximum = (int)_MaxValue;
            }
        }

        [DefaultValue(0)]
        [Description("MinValue")]
        public decimal MinValue {
            get { return _MinValue; }
            set {
                _MinValue = value;
                numMinValue.Minimum = (int)_MinValue;
                numMaxValue.Minimum = (int)_MinValue;
            }
        }

        [DefaultValue(1)]
        [Description("DecimalPlaces")]
        public uint DecimalPlaces {
            get { return _DecimalPlaces; }
            set {
                _DecimalPlaces = value;
                numMinValue.DecimalPlaces = (int)_DecimalPlaces;
                numMaxValue.DecimalPlaces = (int)_DecimalPlaces;
            }
        }

        [DefaultValue(10)]
        [Description("TickCount")]
        public int TickCount {
            get { return _TickCount; }
            set { _TickCount = value; }
        }

        [DefaultValue(5)]
        [Description("LargeChange")]
        public int LargeChange { get; set; }

        [DefaultValue(1)]
        [Description("SmallChange")]
        public int SmallChange { get; set; }

        private void MinMaxTrackBar_Resize(object sender, EventArgs e) {
            // Keeps the logical width equal to the panel's pixel width, so after a resize
            // horizontal drawing runs at scale 1.
            uniformSize = panTrack.Width;
        }

        decimal GetDecimalMultiplier() {
            // 10 raised to DecimalPlaces, e.g. 10 for one place; the raw methods divide or
            // multiply by it.
            return (decimal)Math.Pow(10.0, (double)DecimalPlaces);
        }

        public void SetRawValueMin(int rawValue) {
            // Raw 255 with one decimal place becomes 25.5, then goes through the ValueMin clamps.
            ValueMin = rawValue / GetDecimalMultiplier();
        }

        public void SetRawValueMax(int rawValue) {
            ValueMax = rawValue / GetDecimalMultiplier();
        }

        public void SetRawValueMinMax(int rawValueMin, int rawValueMax) {
            // Min is written twice because the box handler caps the lower value at the current
            // upper one. Example with one decimal place, current 1.0..2.0, raw 30 and 40: min 3.0
            // is capped to 2.0, max becomes 4.0, then min is set to 3.0 again.
            SetRawValueMin(rawValueMin);
            SetRawValueMax(rawValueMax);
            SetRawValueMin(rawValueMin);
        }

        public int GetRawValueMin() {
            // Multiplies back and truncates toward zero: 25.5 and 25.57 both give 255.
            return (int)(ValueMin * GetDecimalMultiplier());
        }

        public int GetRawValueMax() {
            return (int)(ValueMax * GetDecimalMultiplier());
        }

        private void panTrack_Paint(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            // Rebuilt on every paint, so all later coordinates are logical units, uniformSize wide
            // and 24 tall.
            g.ResetTransform();
            g.ScaleTransform((float)panTrack.Width / uniformSize, ((float)panTrack.Height) / 24);
            // Leaves 10 units on each side for the marker bodies plus 1; with uniformSize 200,
            // positions run 0..179 and the upper marker can reach 199.
            int trackWidth = uniformSize - 10 - 10 - 1;
            // Full-width groove at y 5..8; the tick box starts at x 10 and sits at y 19..21, below
            // the markers, which end at y 17.
            Rectangle trackBounds = new Rectangle(0, 5, trackWidth + 10 + 10 + 1, 4);
            Rectangle tickBounds = new Rectangle(0 + 10, 0 + 10 + 9, trackWidth + 1, 3);
            // Draw track
            DrawHorizontalTrack(g, trackBounds);
            DrawHorizontalTicks(g, tickBounds, TickCount + 1);

            // Draw line between min and max markers
            int minXPos = (int)((float)(numMinValue.Value - numMinValue.Minimum) / (float)(numMinValue.Maximum - numMinValue.Minimum) * trackWidth);
            // Both positions use the min box's bounds, which the MinValue and MaxValue setters
            // keep equal to the max box's. Example: range 0..100, value 25, trackWidth 179 gives
            // 44.75, truncated to 44.
            int maxXPos = (int)((float)(numMaxValue.Value - numMinValue.Minimum) / (float)(numMinValue.Maximum - numMinValue.Minimum) * trackWidth);
            // Two rows of highlight run between the markers' flat inner edges, which lie at
            // position + 10.
            using (Pen line1 = new Pen(hilightColor1)) g.DrawLine(line1, minXPos + 10, 6, maxXPos + 10, 6);
            using (Pen line2 = new Pen(hilightColor2)) g.DrawLine(line2, minXPos + 10, 7, maxXPos + 10, 7);

            // Set after the lines, so only the marker polygons are antialiased.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Draw range markers
            if (isMinPushed || isMinHovered) {
                // The marker drawn last is on top; a grabbed or hovered lower marker goes last, so
                // its outline wins on the edge it shares with the upper marker when both values
                // are equal.
                DrawMaxTrack(g, maxXPos);
                DrawMinTrack(g, minXPos);
            } else {
                DrawMinTrack(g, minXPos);
                DrawMaxTrack(g, maxXPos);
            }
        }
        private void DrawHorizontalTrack(Graphics g, Rectangle trackBounds) {
            // One unit smaller because DrawRectangle outlines a width + 1 by height + 1 area; the
            // fill and border are BackColor darkened to 96-98% and 88%.
            Rectangle r2 = new Rectangle(trackBounds.X, trackBounds.Y, trackBounds.Width - 1, trackBounds.Height - 1);
            Brush b = new SolidBrush(Color.FromArgb((int)(BackColor.R * 0.96), (int)(BackColor.G * 0.97), (int)(BackColor.B * 0.98)));
            Pen p = new Pen(Color.FromArgb((int)(BackColor.R * 0.88), (int)(BackColor.G * 0.88), (int)(BackColor.B * 0.88)));
            g.FillRectangle(b, r2);
            g.DrawRectangle(p, r2);
            b.Dispose();
            p.Dispose();
        }
        private void DrawHorizontalTicks(Graphics g, Rectangle tickBounds, int numTicks) {
            // Guards the (numTicks - 1) divisor below.
            if (numTicks <= 1)
                return;
            Pen p = new Pen(Color.FromArgb((int)(BackColor.R * 0.82), (int)(BackColor.G * 0.82), (int)(BackColor.B * 0.82)));
            for (int i = 0; i < numTicks; ++i) {
                // Even spacing across the tick box: with x 10, width 180 and 11 ticks the step is
                // 17.9, so tick 1 lands at 27.
                int x = (int)(tickBounds.X + (float)(tickBounds.Width - 1) / (numTicks - 1) * i);
                int posAdjust = 1;
                // End ticks run the full height; inner ones stop one unit short.
                if (i == 0 || i == numTicks - 1) {
                    posAdjust = 0;
                }
                g.DrawLine(p, x, tickBounds.Top, x, tickBounds.Bottom - posAdjust);
            }
            p.Dispose();
        }
        private void DrawMinTrack(Graphics g, int minXpos) {
            // A pushed marker gets the stronger highlight fill, a hovered one the lighter fill,
            // and otherwise it uses the system control colors.
            Brush b = null;
            Pen p = null;
            // Mouse pushed
            if (isMinPushed) {
                b = new SolidBrush(hilightColor1);
                p = SystemPens.Highlight;
            }
            // Mouse hover
            else if (isMinHovered) {
                b = new SolidBrush(hilightColor2);
                p = SystemPens.Highlight;
            }
            // Not hovered
            else {
                b = SystemBrushes.ControlLight;
                p = SystemPens.ControlDark;
            }
            // The marker spans x minXpos..minXpos+10 and y 0..17, with a rounded lower-left corner
            // and a straight right edge at minXpos + 10, where the range line starts; PosIsOverMin
            // tests the same box.
            g.FillPolygon(b, new Point[]{  
                                new Point(minXpos + 10, 0), 
                                new Point(minXpos, 0), 
                                new Point(minXpos, 9),
                                new Point(minXpos + 1, 12),
                                new Point(minXpos+5, 16), 
                                new Point(minXpos + 8, 17), 
                                new Point(minXpos + 10, 17) 
                            });
            g.DrawPolygon(p, new Point[]{  
                                new Point(minXpos + 10, 0), 
                                new Point(minXpos, 0), 
                                new Point(minXpos, 9),
                                new Point(minXpos + 1, 12),
                                new Point(minXpos+5, 16), 
                                new Point(minXpos + 8, 17), 
                                new Point(minXpos + 10, 17) 
                            });
            // Only the brushes made here are disposed; the system ones are shared.
            if (isMinPushed || isMinHovered)
                b.Dispose();
        }
        private void DrawMaxTrack(Graphics g, int maxXpos) {
            Brush b = null;
            Pen p = null;
            // Mouse pushed
            if (isMaxPushed) {
                b = new SolidBrush(hilightColor1);
                p = SystemPens.Highlight;
            }
            // Mouse hover
            else if (isMaxHovered) {
                b = new SolidBrush(hilightColor2);
                p = SystemPens.Highlight;
            }
            // Not hovered
            else {
                b = SystemBrushes.ControlLight;
                p = SystemPens.ControlDark;
            }
            // Mirror of the lower marker: straight left edge at maxXpos + 10, where the range line
            // ends, rounded lower-right corner, reaching maxXpos + 20.
            g.FillPolygon(b, new Point[]{  
                                new Point(maxXpos + 10, 0), 
                                new Point(maxXpos + 10 + 10, 0), 
                                new Point(maxXpos + 10 + 10, 9),
                                new Point(maxXpos + 10 + 10 - 1, 12),
                                new Point(maxXpos+5+10, 16), 
                                new Point(maxXpos+10+2, 17), 
                                new Point(maxXpos + 10, 17) 
                            });
            g.DrawPolygon(p, new Point[]{  
                                new Point(maxXpos + 10, 0), 
                                new Point(maxXpos + 10 + 10, 0), 
                                new Point(maxXpos + 10 + 10, 9),
                                new Point(maxXpos + 10 + 10 - 1, 12),
                                new Point(maxXpos+5+10, 16), 
                                new Point(maxXpos+10+2, 17), 
                                new Point(maxXpos + 10, 17) 
                            });
            if (isMaxPushed || isMaxHovered)
                b.Dispose();
        }

        private void numMinValue_ValueChanged(object sender, EventArgs e) {
            // Keeps lower <= upper. The assignment re-enters this handler with the capped value,
            // which reports it; the outer call then finds the value equal to lastMinValue and does
            // not raise the event again.
            if (numMinValue.Value > numMaxValue.Value)
                numMinValue.Value = numMaxValue.Value;
            // Only update, if the value was actually changed.
            if (numMinValue.Value != lastMinValue) {
                lastMinValue = numMinValue.Value;
                HandleValueChanged(null, null);
            }
            // Refresh paints at once, unlike the queued Invalidate used by the mouse handlers.
            panTrack.Refresh();
        }

        private void numMaxValue_ValueChanged(object sender, EventArgs e) {
            // Mirror rule: the upper value never drops below the lower.
            if (numMaxValue.Value < numMinValue.Value)
                numMaxValue.Value = numMinValue.Value;
            // Only update, if the value was actually changed.
            if (numMaxValue.Value != lastMaxValue) {
                lastMaxValue = numMaxValue.Value;
                HandleValueChanged(null, null);
            }
            panTrack.Refresh();
        }

        /// <summary>
        /// Shared by the mouse handlers and painting. At most one marker is pushed, since MouseDown
        /// starts a drag only when neither is; MouseMove clears the upper hover flag whenever the
        /// lower marker is hovered.
        /// </summary>
        bool isMinHovered = false;
        bool isMaxHovered = false;
        bool isMinPushed = false;
        bool isMaxPushed = false;

        private void panTrack_MouseMove(object sender, MouseEventArgs e) {
            // GetPanPosX(21) is 21 while uniformSize equals the panel width, so this is the panel
            // width less the margins, in pixels.
            int trackWidth = panTrack.Width - GetPanPosX(21);

            // Mouse pushed
            if (isMaxPushed || isMinPushed) {
                // Measured from the press point rather than the previous move, so rounding does
                // not accumulate. Example: trackWidth 179, range 0..100, start 30, drag 36 px
                // gives 30 + 20.11 = 50.11.
                int relX = e.X - mouseStartX;
                if (isMinPushed) {
                    decimal moveVal = ((decimal)relX / (decimal)trackWidth) * (numMinValue.Maximum - numMinValue.Minimum);
                    decimal oldVal = numMinMoveStartValue + moveVal;
                    // Clamped to the box bounds before ValueMin applies its own clamps and the box
                    // handler caps at the upper value.
                    if (oldVal > numMinValue.Maximum)
                        oldVal = numMinValue.Maximum;
                    if (oldVal < numMinValue.Minimum)
                        oldVal = numMinValue.Minimum;
                    ValueMin = oldVal;
                } else if (isMaxPushed) {
                    decimal moveVal = ((decimal)relX / (decimal)trackWidth) * (numMaxValue.Maximum - numMaxValue.Minimum);
                    decimal oldVal = numMaxMoveStartValue + moveVal;
                    if (oldVal > numMaxValue.Maximum)
                        oldVal = numMaxValue.Maximum;
                    if (oldVal < numMaxValue.Minimum)
                        oldVal = numMaxValue.Minimum;
                    ValueMax = oldVal;
                }
                panTrack.Invalidate();
            }

            // No movements, handle hover
            if (!isMaxPushed && !isMinPushed) {
                // Runs only when no drag is active; the lower marker is tested first and wins, and
                // a repaint is queued only when a flag actually changes.
                bool h1 = isMinHovered;
                isMinHovered = PosIsOverMin(e.X, e.Y);
                if (h1 != isMinHovered)
                    panTrack.Invalidate();

                if (isMinHovered) {
                    isMaxHovered = false;
                } else {
                    bool h2 = isMaxHovered;
                    isMaxHovered = PosIsOverMax(e.X, e.Y);
                    if (h2 != isMaxHovered)
                        panTrack.Invalidate();
                }
            }
        }

        bool PosIsOverMin(int X, int Y) {
            // Hit box in logical units: the marker's 10-unit width, inclusive at both ends, with y
            // below 20, a little past the marker's 17-unit height.
            int clickArea = 10;
            int panHeight = 20;
            int trackWidth = uniformSize - 21;
            // Same position formula as Paint, so the hit box follows the drawn marker.
            int minXPos = (int)((float)(numMinValue.Value - numMinValue.Minimum) / (float)(numMinValue.Maximum - numMinValue.Minimum) * trackWidth);
            return (GetPanPosY(Y) < panHeight && GetPanPosX(X) >= minXPos && GetPanPosX(X) <= minXPos + clickArea);
        }
        bool PosIsOverMax(int X, int Y) {
            int clickArea = 10;
            int panHeight = 20;
            int trackWidth = uniformSize - 21;
            int maxXPos = (int)((float)(numMaxValue.Value - numMinValue.Minimum) / (float)(numMinValue.Maximum - numMinValue.Minimum) * trackWidth);
            // The upper marker sits 10 units right of its position, so its box is
            // maxXPos+10..maxXPos+20; when both values are equal, the shared x lies in both boxes
            // and the lower marker, tested first by callers, takes it.
            return (GetPanPosY(Y) < panHeight && GetPanPosX(X) >= maxXPos + clickArea && GetPanPosX(X) <= maxXPos + clickArea + clickArea);
        }
        int GetPanPosX(int mouseX) {
            // Converts pixel X to logical X, rounded half up: with a panel 400 wide, uniformSize
            // 200 and mouse at 101, this is 50.5 + 0.5, which gives 51.
            return (int)(((float)mouseX / panTrack.Width) * uniformSize + 0.5f);
        }
        int GetPanPosY(int mouseY) {
            // Same mapping for Y, onto the 24-unit height.
            return (int)(((float)mouseY / panTrack.Height) * 24 + 0.5f);
        }

        /// <summary>
        /// Captured at MouseDown; MouseMove measures every step of the drag against these.
        /// </summary>
        int mouseStartX = 0;
        decimal numMaxMoveStartValue = 0M;
        decimal numMinMoveStartValue = 0M;

        private void panTrack_MouseLeave(object sender, EventArgs e) {
            // Clears hover only; a drag in progress stays pushed until MouseUp.
            isMinHovered = false;
            isMaxHovered = false;
            panTrack.Invalidate();
        }

        private void panTrack_MouseDown(object sender, MouseEventArgs e) {
            // No mouse action engaged, how about now?
            if (!isMinPushed && !isMaxPushed) {
                // The lower marker is tested first, matching the hover priority; the grabbed box's
                // value is saved as the drag origin.
                if (PosIsOverMin(e.X, e.Y)) {
                    isMinPushed = true;
                    mouseStartX = e.X;
                    numMinMoveStartValue = numMinValue.Value;
                    panTrack.Invalidate();
                    return;
                } else if (PosIsOverMax(e.X, e.Y)) {
                    isMaxPushed = true;
                    mouseStartX = e.X;
                    numMaxMoveStartValue = numMaxValue.Value;
                    panTrack.Invalidate();
                    return;
                }
            }
        }

        private void panTrack_MouseUp(object sender, MouseEventArgs e) {
            // Any release ends either drag.
            isMinPushed = false;
            isMaxPushed = false;
            panTrack.Invalidate();
        }

        public event EventHandler ValueChanged;
        void HandleValueChanged(object sender, System.EventArgs e) {
            // The boxes' sender and args are dropped; subscribers get this control as sender and
            // EventArgs.Empty.
            OnValueChanged(System.EventArgs.Empty);
        }

        protected virtual void OnValueChanged(EventArgs e) {
            // Virtual so derived controls can hook in; with no subscribers nothing is raised.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
