using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace DalvaVel {
	public partial class Form1 : Form {
		/// <summary>
		/// Stores the channel as the next step of its own history, dropping any redo steps past the
		/// current one. The current channel is read from the controls first.
		/// </summary>
		public void Save_Undo(int channel) {
			// UpdateForm switches OKtoundo off while it fills the controls, so their change
			// handlers record nothing.
			if (!OKtoundo)
				return;
			if (channel == CurChan)
				UpdateValues();
			undolist[channel].RemoveRange(undostep[channel] + 1, undolist[channel].Count - undostep[channel] - 1);
			undolist[channel].Add(new Channel());
			undolist[channel][undolist[channel].Count - 1].CopyChannel(chan[channel], true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true);
			undostep[channel] = undolist[channel].Count - 1;
			changed = true;
		}

		/// <summary>
		/// Each channel's only step becomes its present state, and likewise the effects.
		/// </summary>
		void ResetUndoHistory() {
			undolist = new List<List<Channel>>();
			undostep = new List<int>();
			for (int i = 0; i < chan.Count; i++) {
				undolist.Add(new List<Channel>());
				undolist[i].Add(new Channel());
				undolist[i][0].CopyChannel(chan[i], true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true);
				undostep.Add(0);
			}
			effectUndolist = new List<List<byte[]>>();
			effectUndolist.Add(GetEffectsUndoStep());
			effectUndostep = 0;
		}

		List<byte[]> GetEffectsUndoStep() {
			var datalist = new List<byte[]>();
			// The first byte of each effect-undo snapshot is the apply-to-all flag, followed
			// by the save data of each effect.
			datalist.Add(new byte[] { (byte) (chkApplyEffectsToAllChannels.Checked ? 1 : 0) });
			for (int i = 0; i < EffectsList.Count; i++)
				datalist.Add(EffectsList[i].GetSaveData());
			return datalist;
		}

		void Save_EffectUndo() {
			effectUndolist.RemoveRange(effectUndostep + 1, effectUndolist.Count - effectUndostep - 1);
			effectUndolist.Add(GetEffectsUndoStep());
			effectUndostep = effectUndolist.Count - 1;
			changed = true;
		}

		/// <summary>
		/// Moves the history back (-1) or forward (+1): the effects' while the Effects tab is shown,
		/// otherwise the current channel's.
		/// </summary>
		void UndoRedo(int direction) {
			if (tabControl1.SelectedTab == tabEffects) {
				int step = effectUndostep + direction;
				if (step < 0 || step >= effectUndolist.Count)
					return;
				effectUndostep = step;
				List<byte[]> data = effectUndolist[step];
				chkApplyEffectsToAllChannels.Checked = data[0][0] == 1;
				var effects = new List<EffectsPanel>();
				for (int i = 1; i < data.Count; i++)
					effects.Add(EffectsPanel.CreateNewFromSaveData(data[i], 104));
				SetEffects(effects);
				// The rebuild disposed the focused panel; the keys must reach the form again.
				tabControl1.Focus();
			} else {
				HandlePendingUndos();
				int step = undostep[CurChan] + direction;
				if (step < 0 || step >= undolist[CurChan].Count)
					return;
				undostep[CurChan] = step;
				chan[CurChan].CopyChannel(undolist[CurChan][step], true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true);
				UpdateForm();
				panEnvelope.Refresh();
			}
			changed = true;
		}

		void undoToolStripMenuItem_Click(object sender, EventArgs e) {
			UndoRedo(-1);
		}

		void redoToolStripMenuItem_Click(object sender, EventArgs e) {
			UndoRedo(1);
		}

		/// <summary>
		/// Asks whether to save unsaved changes. Returns false when the user cancels or the save
		/// does not go through, so the caller keeps the project.
		/// </summary>
		bool AskSaveChanges() {
			if (!changed)
				return true;
			DialogResult result = MessageBox.Show("Save changes to " + (filename != "" ? filename : "untitled") + "?", "DalvaVel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
			if (result == DialogResult.Yes) {
				SaveAndExport();
				// The export renders on a worker thread; the caller may close or load only after it.
				while (currentlyGenerating) {
					Thread.Sleep(50);
					Application.DoEvents();
				}
				return successsave;
			}
			return result == DialogResult.No;
		}

		void Form1_FormClosing(object sender, FormClosingEventArgs e) {
			if (!AskSaveChanges())
				e.Cancel = true;
		}

		void SelectChannel(int index) {
			EventHandler[] handlers = { btnChannel1_Click, btnChannel2_Click, btnChannel3_Click, btnChannel4_Click, btnChannel5_Click, btnChannel6_Click, btnChannel7_Click, btnChannel8_Click };
			handlers[(index + 8) % 8](this, EventArgs.Empty);
		}

		void tabControl1_Selecting(object sender, TabControlCancelEventArgs e) {
			// Ctrl+Tab and Ctrl+Shift+Tab step through the channels instead of the tabs.
			if (tabControl1.ctrlTab) {
				tabControl1.ctrlTab = false;
				e.Cancel = true;
				SelectChannel(CurChan + ((Control.ModifierKeys & Keys.Shift) == Keys.Shift ? -1 : 1));
			}
		}

		void HandleKeyDown(object sender, KeyEventArgs e) {
			// Plain keys typed into a text box or number box stay there.
			Control focused = ActiveControl;
			while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
				focused = ((ContainerControl)focused).ActiveControl;
			if (!e.Control && (focused is TextBoxBase || focused is UpDownBase || (focused != null && focused.Parent is UpDownBase)))
				return;

			if (e.Control) {
				if (e.KeyCode >= Keys.D1 && e.KeyCode <= Keys.D8)
					SelectChannel(e.KeyCode - Keys.D1);
				else if (e.KeyCode == Keys.Tab)
					SelectChannel(CurChan + (e.Shift ? -1 : 1));
				else if (e.KeyCode == Keys.N)
					btnReset_Click(sender, e);
				else if (e.KeyCode == Keys.O)
					PreLoadFile();
				else if (e.KeyCode == Keys.S && ctrlS == "save as")
					SaveAs();
				else if (e.KeyCode == Keys.S && ctrlS == "save and export")
					SaveAndExport();
				else if (e.KeyCode == Keys.S)
					Save();
				else if (e.KeyCode == Keys.Z && !e.Shift)
					UndoRedo(-1);
				else if (e.KeyCode == Keys.Y || e.KeyCode == Keys.Z)
					UndoRedo(1);
				else
					return;
			} else if (e.KeyCode == Keys.P) {
				Update_WAV(null, null, true);
			} else if (e.KeyCode == Keys.Escape) {
				btnStop_Click(sender, e);
			} else
				return;
			e.Handled = true;
			e.SuppressKeyPress = true;
		}
	}
}
