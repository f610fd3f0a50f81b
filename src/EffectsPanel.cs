/*
 * A collapsible WinForms panel that is the base for the audio effect panels. It holds an enabled
 * flag, an effect type id and eight channel checkboxes. It turns them into, and reads them back
 * from, save bytes that start with id, enabled flag and a channel bitmask. CreateNewFromSaveData
 * picks the subclass from byte 0 and then calls SetupFromSaveData on it, while the virtual
 * ApplyEffect here returns the samples unchanged. Undo, close and move clicks are raised as events
 * for the owner, but collapse/expand and drag start go straight to Form1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DalvaVel
{
    /// <summary>
    /// ParentControlDesigner makes the control a container at design time, so derived panels can
    /// hold their own child controls in the designer.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design",
    typeof(IDesigner))]
    public class EffectsPanel : UserControl
    {
        /// <summary>
        /// The owner subscribes to these four events; each is raised with this panel as sender and
        /// EventArgs.Empty.
        /// </summary>
        public event EventHandler UndoSuggested;
        public event EventHandler ClosePressed;
        public event EventHandler MoveUp;
        public event EventHandler MoveDown;
        /// <summary>
        /// True while the body below the header is shown; only btnToggleExpand_Click changes it.
        /// </summary>
        private bool expanded = true;
        /// <summary>
        /// Height saved when collapsing, so expanding restores the height the panel had just before
        /// it collapsed.
        /// </summary>
        private int expandedSize;

        private IContainer components;
        private DoubleBufferedPanel panel1;
        private Button btnToggleExpand;
        private CheckBox chkEnabled;
        private Label lblEffectsName;
        private Button btnDelete;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private CheckBox chkCh1;
        private CheckBox chkCh2;
        private CheckBox chkCh3;
        private CheckBox chkCh4;
        private CheckBox chkCh5;
        private CheckBox chkCh6;
        private CheckBox chkCh7;
        private CheckBox chkCh8;
        /// <summary>
        /// Protected so derived panels can attach tooltips to their own controls; it is created on
        /// components and is disposed with it.
        /// </summary>
        protected ToolTip toolTip1;

        public EffectsPanel()
        {
            InitializeComponent();

            // set fonts here because they get overwritten in the designer
            btnToggleExpand.Font = Form1.labUiFont;
            btnMoveUp.Font = Form1.labUiFont;
            btnMoveDown.Font = Form1.labUiFont;
            btnDelete.Font = Form1.labUiFont;
        }

        /// <summary>
        /// Returns the expected save data length for the current version
        /// Should not be used for new effects
        /// </summary>
        /// <param name="effectsIndex">effect index</param>
        /// <param name="version">lab version</param>
        /// <returns>expected save data length</returns>
        public static int GetSaveDataLength(byte effectsIndex, int version)
        {
            // The id here is the same byte 0 that CreateNewFromSaveData switches on. Unknown ids
            // give -1 rather than throwing, so callers must check for a negative length.
            switch (effectsIndex)
            {
                case 0: // echo
                    return 8;
                case 1: // reverb
                    return 7;
                case 2: // overdrive
                    return 6;
                case 3: // flanger
                    // Flanger data grew with version 104: version 103 gives 8 bytes, 104 gives 10.
                    if (version <= 103)
                    {
                        return 8;
                    }
                    else
                    {
                        return 10;
                    }
                case 4: // chord
                    return 19;
                case 5: // bitcrusher
                    return 8;
                default: // unknown
                    return -1;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Children are disposed depth-first before components and the base dispose run.
            foreach (Control c in Controls)
            {
                DisposeAllChildren(c);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Recurses into each child's own Controls first, so the deepest controls are disposed
        /// before their parents.
        /// </summary>
        private void DisposeAllChildren(Control aChild)
        {
            foreach (Control c in aChild.Controls)
            {
                DisposeAllChildren(c);
            }

            aChild.Dispose();
        }

        /// <summary>
        /// Enabled state is kept on the checkbox; the setter also recolours the panel so a disabled
        /// effect looks greyed out.
        /// </summary>
        [DefaultValue(null)]
        [Description("EffectEnabled")]
        public bool EffectEnabled
        {
            // "enabled" is not used because it sets all child controls to un-clickable as well
            get { return chkEnabled.Checked; }
            set
            {
                chkEnabled.Checked = value;
                // Enabled uses dark header and normal text, disabled uses light header and grey
                // text; child controls inherit ForeColor unless they set their own.
                if (value)
                {
                    ForeColor = SystemColors.ControlText;
                    panel1.BackColor = SystemColors.ControlDark;
                }
                else
                {
                    ForeColor = SystemColors.GrayText;
                    panel1.BackColor = SystemColors.ControlLight;
                }
            }
        }

        [DefaultValue(null)]
        [Description("EffectsName")]
        public string EffectsName
        {
            get { return lblEffectsName.Text; }
            set { lblEffectsName.Text = value; }
        }

        /// <summary>
        /// DefaultValue only affects the designer; the auto-property itself starts at 0 unless a
        /// constructor or caller sets it. SetupFromSaveData requires it to match byte 0.
        /// </summary>
        [DefaultValue(255)]
        [Description("EffectsId")]
        public byte EffectsId { get; set; }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            HandleClosePressed(null, null);
        }

        private void btnToggleExpand_Click(object sender, EventArgs e)
        {
            // Collapsing keeps only the header strip plus one pixel. With the designer sizes, 96
            // becomes 23 and expanding goes back to 96.
            if (expanded)
            {
                expandedSize = Size.Height;
                Size = new Size(Size.Width, panel1.Height + 1);
                expanded = false;
                ((Button)sender).Text = ">";
            }
            else
            {
                Size = new Size(Size.Width, expandedSize);
                expanded = true;
                ((Button)sender).Text = "V";
            }

            (Parent.Parent.Parent.Parent as Form1).UpdateEffectsPanelLayout();
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked to its current value raises no further CheckedChanged, so this round
            // trip through the setter does not recurse.
            EffectEnabled = chkEnabled.Checked;
        }

        private void chkEnabled_Click(object sender, EventArgs e)
        {
            // Click is raised only by user interaction, not by setting Checked in code, so loading
            // save data does not suggest an undo step.
            SaveUndoMaybe();
        }

        /// <summary>
        /// Applies the effect to the selected sound data
        /// </summary>
        /// <param name="soundData">full sound data (all channels) in PCM signed 16-bit format with playback frequency 44.1kHz, 
        /// must be modifiable (will not be copied)</param>
        /// <param name="hzmulti">hz of one speaker cycle</param>
        /// <returns>reference to the resulting data</returns>
        public virtual int[] ApplyEffect(int[] soundData, int hzmulti)
        {
            // Base behaviour is a pass-through that returns the same array reference.
            return soundData;
        }

        /// <summary>
        /// Returns the data to save in binary format
        /// </summary>
        /// <returns>effects save data</returns>
        public virtual byte[] GetSaveData()
        {
            // Three bytes of id, enabled flag and 0. Unlike GetSaveDataBasePopulate, no channel
            // bits are written here.
            return new byte[] { EffectsId, EffectEnabled ? (byte)1 : (byte)0, 0 };
        }

        /// <summary>
        /// Populates the first three bytes of the given save data
        /// </summary>
        /// <param name="saveData">byte array to write the save data to</param>
        protected virtual void GetSaveDataBasePopulate(ref byte[] saveData)
        {
            // in case the derived class does not support all channels, clear it here to be safe
            saveData[0] = EffectsId;
            // Any nonzero byte 1 reads back as enabled in SetupFromSaveData, but only 1 is
            // written.
            saveData[1] = EffectEnabled ? (byte)1 : (byte)0;
            saveData[2] = 0;

            // Channel n sets bit n-1. With channels 1 and 3 checked, byte 2 is 1 | 4 = 5. The
            // array must already hold at least three bytes.
            saveData[2] |= (byte)(chkCh1.Checked ? 1 : 0);
            saveData[2] |= (byte)(chkCh2.Checked ? 2 : 0);
            saveData[2] |= (byte)(chkCh3.Checked ? 4 : 0);
            saveData[2] |= (byte)(chkCh4.Checked ? 8 : 0);
            saveData[2] |= (byte)(chkCh5.Checked ? 16 : 0);
            saveData[2] |= (byte)(chkCh6.Checked ? 32 : 0);
            saveData[2] |= (byte)(chkCh7.Checked ? 64 : 0);
            saveData[2] |= (byte)(chkCh8.Checked ? 128 : 0);
        }

        /// <summary>
        /// Applies save data
        /// Can be reused for updating settings
        /// </summary>
        /// <param name="saveData">3 or more bytes of save data</param>
        /// <param name="version">LAB version</param>
        public virtual void SetupFromSaveData(byte[] saveData, int version)
        {
            // Same minimum as CreateNewFromSaveData, checked again because this method is public
            // and can be called directly to update settings.
            if (saveData.Length < 3)
            {
                throw new ArgumentException("saveData must contain at least three bytes", "saveData");
            }

            // Data meant for another effect type is rejected rather than being read as this
            // effect's settings.
            if (saveData[0] != EffectsId)
            {
                throw new ArgumentException("saveData does not match this effect type", "saveData");
            }

            EffectEnabled = saveData[1] >= 1;
            // Bit n-1 of byte 2 drives channel n. For 5 (binary 101), only channels 1 and 3 end up
            // checked, and all eight are overwritten.
            chkCh1.Checked = (saveData[2] & 1) == 1;
            chkCh2.Checked = ((saveData[2] >> 1) & 1) == 1;
            chkCh3.Checked = ((saveData[2] >> 2) & 1) == 1;
            chkCh4.Checked = ((saveData[2] >> 3) & 1) == 1;
            chkCh5.Checked = ((saveData[2] >> 4) & 1) == 1;
            chkCh6.Checked = ((saveData[2] >> 5) & 1) == 1;
            chkCh7.Checked = ((saveData[2] >> 6) & 1) == 1;
            chkCh8.Checked = ((saveData[2] >> 7) & 1) == 1;
        }

        /// <summary>
        /// Creates a new instance of the class derived from EffectsPanel that matches the save data
        /// </summary>
        /// <param name="saveData">byte array containing save data</param>
        /// <param name="version">LAB version</param>
        /// <returns>new instance of the class derived from EffectsPanel</returns>
        public static EffectsPanel CreateNewFromSaveData(byte[] saveData, int version)
        {
            if (saveData.Length < 3)
            {
                throw new ArgumentException("saveData must contain at least three bytes", "saveData");
            }

            EffectsPanel ep;
            // Byte 0 selects the subclass, using the same numbering as GetSaveDataLength. Any
            // value above 5 throws.
            switch (saveData[0])
            {
                case 0:
                    ep = new EffectEcho();
                    break;
                case 1:
                    ep = new EffectReverb();
                    break;
                case 2:
                    ep = new EffectOverdrive();
                    break;
                case 3:
                    ep = new EffectFlanger();
                    break;
                case 4:
                    ep = new EffectChord();
                    break;
                case 5:
                    ep = new EffectBitcrusher();
                    break;
                default:
                    // unknown
                    throw new ArgumentException("Invalid effects type value", "saveData[0]");
            }

            // The new instance's EffectsId must equal byte 0 here, otherwise SetupFromSaveData
            // throws for a type mismatch.
            ep.SetupFromSaveData(saveData, version);

            return ep;
        }

        /// <summary>
        /// Hides/shows the acitve checkboxes
        /// </summary>
        /// <param name="applyOnAllChannels">set whether to apply effect on all channels</param>
        /// <param name="enabledChannels">current channels in use</param>
        public virtual void UpdateChannelCheck(bool applyOnAllChannels, byte enabledChannels)
        {
            // hide/show channel checkers
            chkCh1.Enabled = !applyOnAllChannels;
            chkCh2.Enabled = !applyOnAllChannels;
            chkCh3.Enabled = !applyOnAllChannels;
            chkCh4.Enabled = !applyOnAllChannels;
            chkCh5.Enabled = !applyOnAllChannels;
            chkCh6.Enabled = !applyOnAllChannels;
            chkCh7.Enabled = !applyOnAllChannels;
            chkCh8.Enabled = !applyOnAllChannels;

            // Every box is greyed first and then re-coloured from the mask, so channels missing
            // from enabledChannels stay grey. Checked states are never changed here.
            chkCh1.ForeColor = SystemColors.GrayText;
            chkCh2.ForeColor = SystemColors.GrayText;
            chkCh3.ForeColor = SystemColors.GrayText;
            chkCh4.ForeColor = SystemColors.GrayText;
            chkCh5.ForeColor = SystemColors.GrayText;
            chkCh6.ForeColor = SystemColors.GrayText;
            chkCh7.ForeColor = SystemColors.GrayText;
            chkCh8.ForeColor = SystemColors.GrayText;
            // Bit n-1 of enabledChannels marks channel n as in use. For example, 0x03 leaves only
            // boxes 1 and 2 in normal text.
            if ((enabledChannels & 1) == 1) // ch1
            {
                chkCh1.ForeColor = SystemColors.ControlText;
            }
            if (((enabledChannels >> 1) & 1) == 1) // ch2
            {
                chkCh2.ForeColor = SystemColors.ControlText;
            }
            if (((enabledChannels >> 2) & 1) == 1) // ch3
            {
                chkCh3.ForeColor = SystemColors.ControlText;
            }
            if (((enabledChannels >> 3) & 1) == 1) // ch4
            {
                chkCh4.ForeColor = SystemColors.ControlText;
            }
            if (((enabledChannels >> 4) & 1) == 1) // ch5
            {
                chkCh5.ForeColor = SystemColors.ControlText;
            }
            if (((enabledChannels >> 5) & 1) == 1) // ch6
            {
                chkCh6.ForeColor = SystemColors.ControlText;
            }
            if (((enabledChannels >> 6) & 1) == 1) // ch7
            {
                chkCh7.ForeColor = SystemColors.ControlText;
            }
            if (((enabledChannels >> 7) & 1) == 1) // ch8
            {
                chkCh8.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Check whether the effect is active for the selected channel
        /// </summary>
        /// <param name="channelIndex">channel index</param>
        /// <returns>whether the effect is active on the channel</returns>
        public virtual bool IsChannelActive(int channelIndex)
        {
            // Indexes are zero-based, so 0 maps to checkbox 1. Anything outside 0 to 7 counts as
            // inactive. The result reads Checked even when the boxes are disabled.
            switch (channelIndex)
            {
                case 0:
                    return chkCh1.Checked;
                case 1:
                    return chkCh2.Checked;
                case 2:
                    return chkCh3.Checked;
                case 3:
                    return chkCh4.Checked;
                case 4:
                    return chkCh5.Checked;
                case 5:
                    return chkCh6.Checked;
                case 6:
                    return chkCh7.Checked;
                case 7:
                    return chkCh8.Checked;
                default:
                    return false;
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The static field is set before DoDragDrop, because that call blocks until the drop
            // ends and the drop target reads the panel from there.
            Form1.draggedEffect = this;
            DoDragDrop(this, DragDropEffects.Move);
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
        /// Sets the enable status of the Move... buttons
        /// </summary>
        /// <param name="UpEnabled">move up button enabled</param>
        /// <param name="DownEnabled">move down button enabled</param>
        public virtual void SetUpDownState(bool UpEnabled, bool DownEnabled)
        {
            // The owner decides the states, for example disabling up on the first panel in the
            // list.
            btnMoveUp.Enabled = UpEnabled;
            btnMoveDown.Enabled = DownEnabled;
        }

        /// <summary>
        /// Virtual so derived panels can route their own control changes through the same undo
        /// notification.
        /// </summary>
        protected virtual void SaveUndoMaybe()
        {
            HandleUndoSuggested(null, null);
        }

        private void HandleUndoSuggested(object sender, EventArgs e)
        {
            OnUndoSuggested(EventArgs.Empty);
        }
        /// <summary>
        /// Copying the delegate to a local before the null check means a handler removed meanwhile
        /// cannot leave a null to invoke. The other On methods use the same pattern.
        /// </summary>
        protected virtual void OnUndoSuggested(EventArgs e)
        {
            EventHandler handler = UndoSuggested;
            handler?.Invoke(this, e);
        }

        private void HandleClosePressed(object sender, EventArgs e)
        {
            OnClosePressed(EventArgs.Empty);
        }
        protected virtual void OnClosePressed(EventArgs e)
        {
            EventHandler handler = ClosePressed;
            handler?.Invoke(this, e);
        }

        private void HandleMoveUp(object sender, EventArgs e)
        {
            OnMoveUp(EventArgs.Empty);
        }
        protected virtual void OnMoveUp(EventArgs e)
        {
            EventHandler handler = MoveUp;
            handler?.Invoke(this, e);
        }

        private void HandleMoveDown(object sender, EventArgs e)
        {
            OnMoveDown(EventArgs.Empty);
        }
        protected virtual void OnMoveDown(EventArgs e)
        {
            EventHandler handler = MoveDown;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// Shared Click handler for all eight channel checkboxes; only user clicks reach it.
        /// </summary>
        private void chkCh1_Click(object sender, EventArgs e)
        {
            SaveUndoMaybe();
        }

        /// <summary>
        /// Shared by both move buttons. When a button is disabled, a half-transparent layer of its
        /// back colour is painted over it to wash it out, and the brush is disposed straight away.
        /// </summary>
        private void btnMoveDown_Paint(object sender, PaintEventArgs e)
        {
            Button b = (Button)sender;
            if (!b.Enabled)
            {
                Brush br = new SolidBrush(Color.FromArgb(128, b.BackColor));
                e.Graphics.FillRectangle(br, e.ClipRectangle);
                br.Dispose();
            }
        }

        private void EffectsPanel_Click(object sender, EventArgs e)
        {
            // Clearing ActiveControl takes focus away from any child when the panel background is
            // clicked.
            ActiveControl = null;
        }

        /// <summary>
        /// Builds the 22-pixel header strip (expand, enable, name, move and delete) and two
        /// right-anchored columns of channel boxes. The name label shares the header's MouseDown,
        /// so dragging works from it too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.chkCh1 = new CheckBox();
            this.chkCh2 = new CheckBox();
            this.chkCh3 = new CheckBox();
            this.chkCh4 = new CheckBox();
            this.chkCh5 = new CheckBox();
            this.chkCh6 = new CheckBox();
            this.chkCh7 = new CheckBox();
            this.chkCh8 = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1 = new DoubleBufferedPanel();
            this.btnMoveUp = new Button();
            this.btnMoveDown = new Button();
            this.chkEnabled = new CheckBox();
            this.btnToggleExpand = new Button();
            this.lblEffectsName = new Label();
            this.btnDelete = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkCh1
            // 
            this.chkCh1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCh1.AutoSize = true;
            this.chkCh1.Location = new Point(471, 28);
            this.chkCh1.Name = "chkCh1";
            this.chkCh1.Size = new Size(32, 17);
            this.chkCh1.TabIndex = 101;
            this.chkCh1.Text = "1";
            this.toolTip1.SetToolTip(this.chkCh1, "Apply effect for Channel 1");
            this.chkCh1.UseVisualStyleBackColor = true;
            this.chkCh1.Click += new EventHandler(this.chkCh1_Click);
            // 
            // chkCh2
            // 
            this.chkCh2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCh2.AutoSize = true;
            this.chkCh2.Location = new Point(471, 44);
            this.chkCh2.Name = "chkCh2";
            this.chkCh2.Size = new Size(32, 17);
            this.chkCh2.TabIndex = 102;
            this.chkCh2.Text = "2";
            this.toolTip1.SetToolTip(this.chkCh2, "Apply effect for Channel 2");
            this.chkCh2.UseVisualStyleBackColor = true;
            this.chkCh2.Click += new EventHandler(this.chkCh1_Click);
            // 
            // chkCh3
            // 
            this.chkCh3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCh3.AutoSize = true;
            this.chkCh3.Location = new Point(471, 60);
            this.chkCh3.Name = "chkCh3";
            this.chkCh3.Size = new Size(32, 17);
            this.chkCh3.TabIndex = 103;
            this.chkCh3.Text = "3";
            this.toolTip1.SetToolTip(this.chkCh3, "Apply effect for Channel 3");
            this.chkCh3.UseVisualStyleBackColor = true;
            this.chkCh3.Click += new EventHandler(this.chkCh1_Click);
            // 
            // chkCh4
            // 
            this.chkCh4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCh4.AutoSize = true;
            this.chkCh4.Location = new Point(471, 76);
            this.chkCh4.Name = "chkCh4";
            this.chkCh4.Size = new Size(32, 17);
            this.chkCh4.TabIndex = 104;
            this.chkCh4.Text = "4";
            this.toolTip1.SetToolTip(this.chkCh4, "Apply effect for Channel 4");
            this.chkCh4.UseVisualStyleBackColor = true;
            this.chkCh4.Click += new EventHandler(this.chkCh1_Click);
            // 
            // chkCh5
            // 
            this.chkCh5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCh5.AutoSize = true;
            this.chkCh5.Location = new Point(507, 28);
            this.chkCh5.Name = "chkCh5";
            this.chkCh5.Size = new Size(32, 17);
            this.chkCh5.TabIndex = 105;
            this.chkCh5.Text = "5";
            this.toolTip1.SetToolTip(this.chkCh5, "Apply effect for Channel 5");
            this.chkCh5.UseVisualStyleBackColor = true;
            this.chkCh5.Click += new EventHandler(this.chkCh1_Click);
            // 
            // chkCh6
            // 
            this.chkCh6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCh6.AutoSize = true;
            this.chkCh6.Location = new Point(507, 44);
            this.chkCh6.Name = "chkCh6";
            this.chkCh6.Size = new Size(32, 17);
            this.chkCh6.TabIndex = 106;
            this.chkCh6.Text = "6";
            this.toolTip1.SetToolTip(this.chkCh6, "Apply effect for Channel 6");
            this.chkCh6.UseVisualStyleBackColor = true;
            this.chkCh6.Click += new EventHandler(this.chkCh1_Click);
            // 
            // chkCh7
            // 
            this.chkCh7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCh7.AutoSize = true;
            this.chkCh7.Location = new Point(507, 60);
            this.chkCh7.Name = "chkCh7";
            this.chkCh7.Size = new Size(32, 17);
            this.chkCh7.TabIndex = 107;
            this.chkCh7.Text = "7";
            this.toolTip1.SetToolTip(this.chkCh7, "Apply effect for Channel 7");
            this.chkCh7.UseVisualStyleBackColor = true;
            this.chkCh7.Click += new EventHandler(this.chkCh1_Click);
            // 
            // chkCh8
            // 
            this.chkCh8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCh8.AutoSize = true;
            this.chkCh8.Location = new Point(507, 76);
            this.chkCh8.Name = "chkCh8";
            this.chkCh8.Size = new Size(32, 17);
            this.chkCh8.TabIndex = 108;
            this.chkCh8.Text = "8";
            this.toolTip1.SetToolTip(this.chkCh8, "Apply effect for Channel 8");
            this.chkCh8.UseVisualStyleBackColor = true;
            this.chkCh8.Click += new EventHandler(this.chkCh1_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.ControlDark;
            this.panel1.Controls.Add(this.btnMoveUp);
            this.panel1.Controls.Add(this.btnMoveDown);
            this.panel1.Controls.Add(this.chkEnabled);
            this.panel1.Controls.Add(this.btnToggleExpand);
            this.panel1.Controls.Add(this.lblEffectsName);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Cursor = Cursors.SizeAll;
            this.panel1.DoubleBuffered = true;
            this.panel1.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(3, 3, 3, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(542, 22);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMoveUp.Cursor = Cursors.Default;
            this.btnMoveUp.FlatAppearance.BorderSize = 0;
            this.btnMoveUp.FlatStyle = FlatStyle.Flat;
            this.btnMoveUp.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.btnMoveUp.ForeColor = SystemColors.ControlText;
            this.btnMoveUp.Location = new Point(458, 0);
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
            this.btnMoveDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMoveDown.Cursor = Cursors.Default;
            this.btnMoveDown.FlatAppearance.BorderSize = 0;
            this.btnMoveDown.FlatStyle = FlatStyle.Flat;
            this.btnMoveDown.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.btnMoveDown.ForeColor = SystemColors.ControlText;
            this.btnMoveDown.Location = new Point(486, 0);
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
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Checked = true;
            this.chkEnabled.CheckState = CheckState.Checked;
            this.chkEnabled.Cursor = Cursors.Default;
            this.chkEnabled.Dock = DockStyle.Left;
            this.chkEnabled.Location = new Point(28, 0);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Padding = new Padding(7, 0, 7, 0);
            this.chkEnabled.Size = new Size(29, 22);
            this.chkEnabled.TabIndex = 2;
            this.toolTip1.SetToolTip(this.chkEnabled, "Enable/disable effect");
            this.chkEnabled.UseVisualStyleBackColor = false;
            this.chkEnabled.CheckedChanged += new EventHandler(this.chkEnabled_CheckedChanged);
            this.chkEnabled.Click += new EventHandler(this.chkEnabled_Click);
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
            this.lblEffectsName.Location = new Point(63, 2);
            this.lblEffectsName.Name = "lblEffectsName";
            this.lblEffectsName.Size = new Size(94, 17);
            this.lblEffectsName.TabIndex = 0;
            this.lblEffectsName.Text = "Effect name";
            this.lblEffectsName.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.BackColor = Color.LightCoral;
            this.btnDelete.Cursor = Cursors.Default;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.btnDelete.ForeColor = SystemColors.ControlText;
            this.btnDelete.Location = new Point(514, 0);
            this.btnDelete.Margin = new Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(28, 22);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "X";
            this.toolTip1.SetToolTip(this.btnDelete, "Remove effect");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // EffectsPanel
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.chkCh8);
            this.Controls.Add(this.chkCh4);
            this.Controls.Add(this.chkCh7);
            this.Controls.Add(this.chkCh3);
            this.Controls.Add(this.chkCh6);
            this.Controls.Add(this.chkCh2);
            this.Controls.Add(this.chkCh5);
            this.Controls.Add(this.chkCh1);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.ForeColor = SystemColors.ControlText;
            this.MinimumSize = new Size(400, 0);
            this.Name = "EffectsPanel";
            this.Size = new Size(542, 96);
            this.Click += new EventHandler(this.EffectsPanel_Click);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
