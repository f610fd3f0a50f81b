/*
 * A WinForms row control holds one effect's randomization settings: a draggable header with the
 * effect name, a chance-to-appear number box, and collapse, move and delete buttons. Its two
 * header bytes, effect id then chance, are written by GetRndSaveData and read back by
 * SetupRndFromSaveData. CreateNewRndFromSaveData picks a derived row from byte 0 and then lets
 * that row's virtual setup read the rest. The buttons do not act on the list themselves; they
 * raise ClosePressed, MoveUp and MoveDown for the owner. Dragging passes the row through a static
 * field on RandomForm.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaVel
{
    /// <summary>
    /// ParentControlDesigner lets the designer treat this control as a container, so derived rows
    /// can place their own controls on it.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]

    public class EffectsPanelRnd : UserControl
    {
        /// <summary>
        /// Owns the tooltip and is disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private DoubleBufferedPanel panel1;
        private Button btnToggleExpand;
        private Label lblEffectsName;
        private Button btnDelete;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private MonoNumericUpDown numChanceToAppear;
        /// <summary>
        /// Protected so derived rows can attach tips to their own controls.
        /// </summary>
        protected ToolTip toolTip1;

        public EffectsPanelRnd()
        {
            InitializeComponent();

            // These run after InitializeComponent, because the buttons only exist from then on,
            // and they replace the designer fonts with the shared Form1 font.
            btnToggleExpand.Font = Form1.labUiFont;
            btnMoveUp.Font = Form1.labUiFont;
            btnMoveDown.Font = Form1.labUiFont;
            btnDelete.Font = Form1.labUiFont;
        }

        /// <summary>
        /// Returns the total byte count of a saved row for an effect type, including the two shared
        /// header bytes. Flanger data grew after format version 103, so older files are read with
        /// the shorter length. An unknown type yields -1, which callers must treat as invalid.
        /// </summary>
        public static int GetSaveDataLength(Byte effectsIndex, int version)
        {
            // Each length counts the two header bytes, so echo's 12 leaves 10 effect bytes.
            // Flanger at version 103 gives 11, and at 104 it gives 15.
            switch (effectsIndex)
            {
                case 0: // echo
                    return 12;
                case 1: // reverb
                    return 10;
                case 2: // overdrive
                    return 7;
                case 3: // flanger
                    if (version <= 103)
                    {
                        return 11;
                    }
                    else
                    {
                        return 15;
                    }
                case 4: // chord
                    return 34;
                case 5: // bitcrusher
                    return 12;
                default:
                    return -1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed recursively, deepest first, before the container itself.
            foreach (Control c in Controls) DisposeAllChildren(c);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Recurses into a control's children before disposing the control itself.
        /// </summary>
        private void DisposeAllChildren(Control aChild)
        {
            foreach (Control c in aChild.Controls) DisposeAllChildren(c);
            aChild.Dispose();
        }

        /// <summary>
        /// Has no backing field: the header label's text is the stored value.
        /// </summary>
        [DefaultValue(null)]
        [Description("EffectsName")]
        public String EffectsName
        {
            get { return lblEffectsName.Text; }
            set { lblEffectsName.Text = value; }
        }

        /// <summary>
        /// DefaultValue only informs the designer, so the property starts at 0 until set.
        /// SetupRndFromSaveData compares byte 0 with it, so the id must be set before loading.
        /// </summary>
        [DefaultValue(0xFF)]
        [Description("EffectsId")]
        public Byte EffectsId { get; set; }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only raises ClosePressed; removing the row is left to whoever subscribes.
            HandleClosePressed(null, null);
        }

        /// <summary>
        /// The header strip is 22 pixels high, so a collapsed row is 23 pixels. After either
        /// branch, the RandomForm four parents up re-lays out the list, which needs the row to sit
        /// at that depth.
        /// </summary>
        private void btnToggleExpand_Click(object sender, EventArgs e)
        {
            // Collapsing shrinks the row to the header strip plus one pixel for the border before
            // turning AutoSize off, otherwise AutoSize would keep the expanded height. Expanding
            // sets the same height first and lets AutoSize grow it back.
            if (this.AutoSize)
            {
                this.Size = new Size(this.Size.Width, panel1.Height + 1);
                this.AutoSize = false;
                ((Button)sender).Text = ">";
            }
            else
            {
                this.Size = new Size(this.Size.Width, panel1.Height + 1);
                this.AutoSize = true;
                ((Button)sender).Text = "V";
            }
            (Parent.Parent.Parent.Parent as RandomForm).UpdateEffectsPanelLayout();
        }

        /// <summary>
        /// The chance is a decimal; the cast to Byte drops any fraction.
        /// </summary>
        public virtual Byte[] GetRndSaveData()
        {
            // Base layout is two bytes: effect id, then chance to appear in percent, for example {
            // 2, 75 } for overdrive at 75%.
            return new Byte[] { EffectsId, (Byte)(numChanceToAppear.Value) };
        }
        /// <summary>
        /// Fills the same two header bytes into a larger array allocated by a subclass; the array
        /// must already hold at least two bytes.
        /// </summary>
        protected virtual void GetRndSaveDataBasePopulate(ref Byte[] saveData)
        {
            // Uses the same indices as GetRndSaveData, so both ways of building the header agree.
            saveData[0x00] = EffectsId;
            saveData[0x01] = (Byte)(numChanceToAppear.Value);
        }
        
        /// <summary>
        /// Version is passed through so a derived row can choose between layouts, such as flanger's
        /// two lengths.
        /// </summary>
        public virtual void SetupRndFromSaveData(byte[] saveData, int version)
        {
            // The length is checked first, before indices 0 and 1 are read.
            if (saveData.Length < 0x02)
            {
                throw new ArgumentException("saveData must contain at least two bytes", "saveData");
            }

            // The first byte must match this row's EffectsId, so a subclass only accepts data
            // written for its own effect type; mismatched data throws instead of loading.
            if (saveData[0x00] != EffectsId)
            {
                throw new ArgumentException("saveData must contain at least two bytes", "saveData");
            }

            // A stored byte can be 0 to 255 but the chance is a percentage, so anything above 100
            // is clamped to 100 rather than rejected.
            if (saveData[0x01] <= 100)
            {
                // A stored 75 loads as 75 and a stored 200 loads as 100. Setting Value here can
                // raise ParametersChanged through the ValueChanged handler.
                numChanceToAppear.Value = (decimal)saveData[0x01];
            }
            else
            {
                numChanceToAppear.Value = 100;
            }
        }

        /// <summary>
        /// Byte 0 must be an id from 0 to 5, the same set GetSaveDataLength knows. Each created
        /// type must carry the id of its case in EffectsId, or the setup check rejects the data.
        /// </summary>
        public static EffectsPanelRnd CreateNewRndFromSaveData(byte[] saveData, int version)
        {
            if (saveData.Length < 0x02)
            {
                throw new ArgumentException("saveData must contain at least two bytes", "saveData");
            }

            EffectsPanelRnd o;
            switch (saveData[0x00])
            {
                case 0:
                    o = new EffectEchoRnd();
                    break;
                case 1:
                    o = new EffectReverbRnd();
                    break;
                case 2:
                    o = new EffectOverdriveRnd();
                    break;
                case 3:
                    o = new EffectFlangerRnd();
                    break;
                case 4:
                    o = new EffectChordRnd();
                    break;
                case 5:
                    o = new EffectBitcrusherRnd();
                    break;
                default:
                    // Unknown ids throw here, before any row is set up.
                    throw new ArgumentException("Invalid effects type value", "saveData[0]");
            }
            // Setup runs through the virtual method, so each subclass reads its own bytes after
            // the two shared ones; the concrete type is chosen from byte 0 before any of that.
            o.SetupRndFromSaveData(saveData, version);

            return o;
        }
        
        /// <summary>
        /// The base returns a new, unconfigured EffectsPanel.
        /// </summary>
        public virtual EffectsPanel GenerateRandomizedEffect(int seed)
        {
            return new EffectsPanel();
        }
        /// <summary>
        /// With the chance at 100, every number up to 100 passes; at 0, only numbers of 0 or less
        /// do.
        /// </summary>
        protected bool ShouldGenerateEffect(int number)
        {
            // With a chance of 75, a number of 75 passes and 76 fails. If numbers are drawn evenly
            // from 1 to 100, they pass 75 times in 100.
            return number <= (int)numChanceToAppear.Value;
        }
        
        /// <summary>
        /// Keeps a min/max pair ordered by pulling the other bound along rather than refusing the
        /// edit: UpdateMin raises max, UpdateMax lowers min.
        /// </summary>
        protected void UpdateMin(NumericUpDown min, NumericUpDown max)
        {
            // With min raised to 5 while max is 3, max becomes 5.
            if (min.Value > max.Value)
            {
                max.Value = min.Value;
            }
        }
        /// <summary>
        /// With max lowered to 2 while min is 4, min becomes 2.
        /// </summary>
        protected void UpdateMax(NumericUpDown min, NumericUpDown max)
        {
            if (max.Value < min.Value)
            {
                min.Value = max.Value;
            }
        }

        /// <summary>
        /// The name label is wired to this handler too, so a drag can start from the header strip
        /// or from the name.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The dragged row is stored in a static so the form's drop handler can find it;
            // DoDragDrop blocks until the drop finishes.
            RandomForm.draggedEffect = this;
            // Uses the control itself as the drag data, offered with the Move effect.
            this.DoDragDrop(this, DragDropEffects.Move);
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            HandleMoveUp(null, null);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            HandleMoveDown(null, null);
        }
        
        /// <summary>
        /// Protected and virtual, so derived rows can signal changes to their own controls through
        /// the same event.
        /// </summary>
        protected virtual void SignalParametersChanged()
        {
            HandleParametersChanged(null, null);
        }
        /// <summary>
        /// Raised with this row as sender and EventArgs.Empty.
        /// </summary>
        public event EventHandler ParametersChanged;
        void HandleParametersChanged(object sender, EventArgs e)
        {
            OnParametersChanged(EventArgs.Empty);
        }
        protected virtual void OnParametersChanged(EventArgs e)
        {
            EventHandler handler = this.ParametersChanged;
            if (handler != null)
                handler(this, e);
        }
        
        /// <summary>
        /// Changing Enabled also switches the dimming drawn by btnMoveDown_Paint.
        /// </summary>
        public virtual void SetUpDownState(bool UpEnabled, bool DownEnabled)
        {
            btnMoveUp.Enabled = UpEnabled;
            btnMoveDown.Enabled = DownEnabled;
        }

        /// <summary>
        /// Raised by the delete button, with this row as sender.
        /// </summary>
        public event EventHandler ClosePressed;
        void HandleClosePressed(object sender, EventArgs e)
        {
            OnClosePressed(EventArgs.Empty);
        }
        protected virtual void OnClosePressed(EventArgs e)
        {
            EventHandler handler = this.ClosePressed;
            if (handler != null)
                handler(this, e);
        }

        public event EventHandler MoveUp;
        void HandleMoveUp(object sender, EventArgs e)
        {
            OnMoveUp(EventArgs.Empty);
        }
        protected virtual void OnMoveUp(EventArgs e)
        {
            EventHandler handler = this.MoveUp;
            if (handler != null)
                handler(this, e);
        }

        public event EventHandler MoveDown;
        void HandleMoveDown(object sender, EventArgs e)
        {
            OnMoveDown(EventArgs.Empty);
        }
        protected virtual void OnMoveDown(EventArgs e)
        {
            EventHandler handler = this.MoveDown;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Both move buttons share this handler, despite its name.
        /// </summary>
        private void btnMoveDown_Paint(object sender, PaintEventArgs e)
        {
            Button s = (Button)sender;
            if (!s.Enabled)
            {
                // Disabled move buttons get a half-transparent wash of their own back colour so
                // they look dimmed despite the flat style.
                Brush brush = new SolidBrush(Color.FromArgb(128, s.BackColor));
                // Fills only the clip rectangle, so just the area being repainted is washed.
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
                brush.Dispose();
            }
        }

        /// <summary>
        /// Fires on every value change, whether it comes from the user or from code.
        /// </summary>
        private void numChanceToAppear_ValueChanged(object sender, EventArgs e)
        {
            SignalParametersChanged();
        }

        private void EffectsPanelRnd_Click(object sender, EventArgs e)
        {
            // Clearing the active control takes focus off the number box when the row background
            // is clicked.
            this.ActiveControl = null;
        }

        /// <summary>
        /// Designer layout: panel1 is docked at the top, 22 pixels high, and holds the header.
        /// Toggle sits at the left, the number box at x 31, the name at 76, and move up, move down
        /// and delete at 256, 284 and 312. The chance is set to 100 before its ValueChanged handler
        /// is attached, so the initial value raises no event. The tooltip is created with
        /// components, so disposing components also disposes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new DoubleBufferedPanel();
            this.numChanceToAppear = new MonoNumericUpDown();
            this.btnMoveUp = new Button();
            this.btnMoveDown = new Button();
            this.btnToggleExpand = new Button();
            this.lblEffectsName = new Label();
            this.btnDelete = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.numChanceToAppear)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ControlDark;
            this.panel1.Controls.Add(this.numChanceToAppear);
            this.panel1.Controls.Add(this.btnMoveUp);
            this.panel1.Controls.Add(this.btnMoveDown);
            this.panel1.Controls.Add(this.btnToggleExpand);
            this.panel1.Controls.Add(this.lblEffectsName);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Cursor = Cursors.SizeAll;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.DoubleBuffered = true;
            this.panel1.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(3, 3, 3, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(340, 22);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // numChanceToAppear
            // 
            this.numChanceToAppear.Cursor = Cursors.Default;
            this.numChanceToAppear.Location = new Point(31, 1);
            this.numChanceToAppear.Name = "numChanceToAppear";
            this.numChanceToAppear.Size = new Size(39, 20);
            this.numChanceToAppear.TabIndex = 2;
            this.toolTip1.SetToolTip(this.numChanceToAppear, "Probability that the effect will be generated");
            this.numChanceToAppear.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numChanceToAppear.ValueChanged += new EventHandler(this.numChanceToAppear_ValueChanged);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Cursor = Cursors.Default;
            this.btnMoveUp.Dock = DockStyle.Right;
            this.btnMoveUp.FlatAppearance.BorderSize = 0;
            this.btnMoveUp.FlatStyle = FlatStyle.Flat;
            this.btnMoveUp.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.btnMoveUp.ForeColor = SystemColors.ControlText;
            this.btnMoveUp.Location = new Point(256, 0);
            this.btnMoveUp.Margin = new Padding(0);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new Size(28, 22);
            this.btnMoveUp.TabIndex = 3;
            this.btnMoveUp.Text = "^";
            this.toolTip1.SetToolTip(this.btnMoveUp, "Move up");
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
            this.btnMoveUp.Paint += new PaintEventHandler(this.btnMoveDown_Paint);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Cursor = Cursors.Default;
            this.btnMoveDown.Dock = DockStyle.Right;
            this.btnMoveDown.FlatAppearance.BorderSize = 0;
            this.btnMoveDown.FlatStyle = FlatStyle.Flat;
            this.btnMoveDown.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.btnMoveDown.ForeColor = SystemColors.ControlText;
            this.btnMoveDown.Location = new Point(284, 0);
            this.btnMoveDown.Margin = new Padding(0);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new Size(28, 22);
            this.btnMoveDown.TabIndex = 4;
            this.btnMoveDown.Text = "v";
            this.toolTip1.SetToolTip(this.btnMoveDown, "Move down");
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
            this.btnMoveDown.Paint += new PaintEventHandler(this.btnMoveDown_Paint);
            // 
            // btnToggleExpand
            // 
            this.btnToggleExpand.Cursor = Cursors.Default;
            this.btnToggleExpand.Dock = DockStyle.Left;
            this.btnToggleExpand.FlatAppearance.BorderSize = 0;
            this.btnToggleExpand.FlatStyle = FlatStyle.Flat;
            this.btnToggleExpand.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.btnToggleExpand.ForeColor = SystemColors.ControlText;
            this.btnToggleExpand.Location = new Point(0, 0);
            this.btnToggleExpand.Margin = new Padding(0);
            this.btnToggleExpand.Name = "btnToggleExpand";
            this.btnToggleExpand.Size = new Size(28, 22);
            this.btnToggleExpand.TabIndex = 1;
            this.btnToggleExpand.Text = "V";
            this.toolTip1.SetToolTip(this.btnToggleExpand, "Collapse/expand");
            this.btnToggleExpand.UseVisualStyleBackColor = true;
            this.btnToggleExpand.Click += new EventHandler(this.btnToggleExpand_Click);
            // 
            // lblEffectsName
            // 
            this.lblEffectsName.AutoSize = true;
            this.lblEffectsName.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblEffectsName.Location = new Point(76, 2);
            this.lblEffectsName.Name = "lblEffectsName";
            this.lblEffectsName.Size = new Size(94, 17);
            this.lblEffectsName.TabIndex = 0;
            this.lblEffectsName.Text = "Effect name";
            this.lblEffectsName.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.LightCoral;
            this.btnDelete.Cursor = Cursors.Default;
            this.btnDelete.Dock = DockStyle.Right;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.btnDelete.ForeColor = SystemColors.ControlText;
            this.btnDelete.Location = new Point(312, 0);
            this.btnDelete.Margin = new Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(28, 22);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "X";
            this.toolTip1.SetToolTip(this.btnDelete, "Remove effect");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // EffectsPanelRnd
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.ForeColor = SystemColors.ControlText;
            this.Margin = new Padding(0, 0, 0, 2);
            this.Name = "EffectsPanelRnd";
            this.Size = new Size(340, 99);
            this.Click += new EventHandler(this.EffectsPanelRnd_Click);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.numChanceToAppear)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
