/*
 * Keeps an ordered list of randomizer effect rows and stacks them in a scrolling panel. Rows can
 * be reordered with their up and down buttons or by dragging, and every change goes through the
 * list followed by UpdateRows. Randomize asks each row, in order, for an effect and hands those it
 * gets to the main window. Presets save the rows to a file as a version header plus each row's
 * data, and load them back the same way. Closing the window only hides it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class RandomForm : Form
    {
        /// <summary>
        /// Main window that receives the randomized effects.
        /// </summary>
        Form1 theParent;
        /// <summary>
        /// List order is the authoritative order; the panel's child order and the row positions are
        /// derived from it by UpdateRows.
        /// </summary>
        List<EffectsPanelRnd> EffectsList = new List<EffectsPanelRnd>();
        /// <summary>
        /// Static for the same reason as Form1.draggedEffect. DragOver accepts a drop only while it
        /// is non-null.
        /// </summary>
        public static EffectsPanelRnd draggedEffect;

        /// <summary>
        /// Row types in the order of their EffectsId, as the Add effect menu lists them.
        /// </summary>
        static readonly Type[] effectTypes = { typeof(EffectEchoRnd), typeof(EffectReverbRnd), typeof(EffectOverdriveRnd), typeof(EffectFlangerRnd), typeof(EffectChordRnd), typeof(EffectBitcrusherRnd) };

        public RandomForm(Form1 theParentForm)
        {
            InitializeComponent();
            theParent = theParentForm;
        }

        /// <summary>
        /// Rows get the panel's drag handlers so that dropping onto a row also works. Callers must
        /// run UpdateRows afterwards, because this method does not position the row.
        /// </summary>
        void AddRow(EffectsPanelRnd row)
        {
            EffectsList.Add(row);
            pnlEffects.Controls.Add(row);
            row.AllowDrop = true;
            row.DragOver += pnlEffects_DragOver;
            row.DragDrop += pnlEffects_DragDrop;
            row.ClosePressed += Row_ClosePressed;
            row.MoveUp += Row_MoveUp;
            row.MoveDown += Row_MoveDown;
        }

        /// <summary>
        /// Puts the rows in list order, sets their move buttons and stacks them.
        /// </summary>
        void UpdateRows()
        {
            for (int i = 0; i < EffectsList.Count; i++)
            {
                // Panel child order is made to match list order.
                pnlEffects.Controls.SetChildIndex(EffectsList[i], i);
                // The first row cannot move up and the last cannot move down; a lone row has both
                // buttons off.
                EffectsList[i].SetUpDownState(i > 0, i < EffectsList.Count - 1);
            }
            UpdateEffectsPanelLayout();
        }

        /// <summary>
        /// Stacks the rows top to bottom.
        /// </summary>
        public void UpdateEffectsPanelLayout()
        {
            // AutoScrollPosition is zero or negative when scrolled, so rows are placed in scrolled
            // coordinates. For example, at 50 px scrolled, rows 40 px high go to -50, -7 and 36.
            int y = pnlEffects.AutoScrollPosition.Y;
            foreach (EffectsPanelRnd row in EffectsList)
            {
                row.Location = new Point(pnlEffects.AutoScrollPosition.X, y);
                y += row.Height + 3;
            }
        }

        void MoveRow(EffectsPanelRnd row, int index)
        {
            // An out-of-range index is ignored, so Move up on the first row or Move down on the
            // last does nothing.
            if (index < 0 || index >= EffectsList.Count)
                return;
            // The index counts positions in the list after the row has been removed.
            EffectsList.Remove(row);
            EffectsList.Insert(index, row);
            UpdateRows();
        }

        private void Row_ClosePressed(object sender, EventArgs e)
        {
            EffectsList.Remove((EffectsPanelRnd)sender);
            ((EffectsPanelRnd)sender).Dispose();
            UpdateRows();
        }

        private void Row_MoveUp(object sender, EventArgs e)
        {
            MoveRow((EffectsPanelRnd)sender, EffectsList.IndexOf((EffectsPanelRnd)sender) - 1);
        }

        private void Row_MoveDown(object sender, EventArgs e)
        {
            MoveRow((EffectsPanelRnd)sender, EffectsList.IndexOf((EffectsPanelRnd)sender) + 1);
        }

        private void addEffectMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag string is an index into effectTypes; for example, Tag "3" creates an
            // EffectFlangerRnd through its parameterless constructor.
            AddRow((EffectsPanelRnd)Activator.CreateInstance(effectTypes[int.Parse((string)((ToolStripItem)sender).Tag)]));
            UpdateRows();
        }

        private void pnlEffects_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = draggedEffect != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// The dragged row goes after every other row whose middle lies above the cursor.
        /// </summary>
        private void pnlEffects_DragDrop(object sender, DragEventArgs e)
        {
            if (draggedEffect == null)
                return;
            // Drop coordinates arrive in screen space and are converted to panel coordinates.
            Point p = pnlEffects.PointToClient(new Point(e.X, e.Y));
            int index = 0;
            // Example with rows A, B and C while dragging A: a cursor below B's middle but above
            // C's middle counts only B, so A lands at index 1, after B.
            foreach (EffectsPanelRnd row in EffectsList)
                if (row != draggedEffect && p.Y > row.Top + row.Height / 2)
                    index++;
            EffectsPanelRnd dragged = draggedEffect;
            // Cleared before the move, so further drag-overs are refused until a new drag sets it.
            draggedEffect = null;
            MoveRow(dragged, index);
        }

        /// <summary>
        /// Each row in order, with a seed drawn from Form1.rand, may give its effect; those given
        /// replace the main window's effects.
        /// </summary>
        private void btnRandomize_Click(object sender, EventArgs e)
        {
            List<EffectsPanel> effects = new List<EffectsPanel>();
            foreach (EffectsPanelRnd row in EffectsList)
            {
                // Each row gets its own seed from the shared Form1.rand. A null result means that
                // row gives no effect this time.
                EffectsPanel effect = row.GenerateRandomizedEffect(Form1.rand.Next());
                if (effect != null)
                    effects.Add(effect);
            }
            theParent.ApplyRandomizedEffects(effects);
        }

        /// <summary>
        /// A preset is the version digits "104" followed by each row's save data in order.
        /// </summary>
        void SavePreset(string path)
        {
            // The header is three ASCII digits, which OpenPreset reads back as the version number.
            List<byte> data = new List<byte>(new byte[] { (byte)'1', (byte)'0', (byte)'4' });
            foreach (EffectsPanelRnd row in EffectsList)
                data.AddRange(row.GetRndSaveData());
            File.WriteAllBytes(path, data.ToArray());
        }

        void OpenPreset(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            // The first three bytes are parsed as the version; rows start at byte 3.
            int version = int.Parse(System.Text.Encoding.ASCII.GetString(data, 0, 3));
            List<EffectsPanelRnd> rows = new List<EffectsPanelRnd>();
            int position = 3;
            while (position < data.Length)
            {
                // Each row's length comes from its first byte and the version, and that length
                // locates the next row. A length running past the end makes Array.Copy throw, and
                // btnOpen_Click reports it.
                byte[] rowData = new byte[EffectsPanelRnd.GetSaveDataLength(data[position], version)];
                Array.Copy(data, position, rowData, 0, rowData.Length);
                position += rowData.Length;
                rows.Add(EffectsPanelRnd.CreateNewRndFromSaveData(rowData, version));
            }
            // The old rows are disposed only after the whole file has parsed, so a failed load
            // leaves the current rows untouched.
            foreach (EffectsPanelRnd row in EffectsList)
                row.Dispose();
            EffectsList.Clear();
            foreach (EffectsPanelRnd row in rows)
                AddRow(row);
            UpdateRows();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Randomizer preset (*.lchr)|*.lchr|All files (*.*)|*.*";
            sfd.RestoreDirectory = true;
            // Cancelling the dialog writes nothing.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    SavePreset(sfd.FileName);
                }
                catch (Exception exc)
                {
                    MessageBox.Show("An error occured.\n" + exc.Message, "DalvaVel");
                }
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Randomizer preset (*.lchr)|*.lchr|All files (*.*)|*.*";
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    OpenPreset(ofd.FileName);
                }
                catch (Exception exc)
                {
                    // Any failure, including a header that is not a number, is reported as not
                    // being a preset.
                    MessageBox.Show("This file is not a randomizer preset.\n" + exc.Message, "DalvaVel");
                }
            }
        }

        /// <summary>
        /// The window is created once, so closing only hides it and keeps its rows.
        /// </summary>
        private void RandomForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user's close is turned into a hide; other close reasons, such as the
            // application exiting, proceed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
