using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaVel {
	public partial class Form1 : Form {
		/// <summary>
		/// Effect types in the order of their EffectsId, as the Add effect menu lists them.
		/// </summary>
		static readonly Type[] effectTypes = { typeof(EffectEcho), typeof(EffectReverb), typeof(EffectOverdrive), typeof(EffectFlanger), typeof(EffectChord), typeof(EffectBitcrusher) };

		void AddEffectToPanel(EffectsPanel ep) {
			EffectsList.Add(ep);
			pnlEffects.Controls.Add(ep);
			ep.AllowDrop = true;
			ep.DragOver += pnlEffects_DragOver;
			ep.DragDrop += pnlEffects_DragDrop;
			ep.UndoSuggested += EffectsPanel_UndoSuggested;
			ep.ClosePressed += EffectsPanel_ClosePressed;
			ep.MoveUp += EffectsPanel_MoveUp;
			ep.MoveDown += EffectsPanel_MoveDown;
		}

		/// <summary>
		/// Replaces the effects with the given ones.
		/// </summary>
		void SetEffects(List<EffectsPanel> effects) {
			for (int i = 0; i < EffectsList.Count; i++)
				EffectsList[i].Dispose();
			EffectsList.Clear();
			foreach (EffectsPanel ep in effects)
				AddEffectToPanel(ep);
			UpdateEffectsPanelControls(-1);
		}

		/// <summary>
		/// The randomizer's effects replace the current ones as one effect undo step, and the sound
		/// plays.
		/// </summary>
		public void ApplyRandomizedEffects(List<EffectsPanel> effects) {
			SetEffects(effects);
			Save_EffectUndo();
			Update_WAV(null, null, true);
		}

		void addEffectMenuItem_Click(object sender, EventArgs e) {
			AddEffectToPanel((EffectsPanel)Activator.CreateInstance(effectTypes[int.Parse((string)((ToolStripItem)sender).Tag)]));
			UpdateEffectsPanelControls(EffectsList.Count - 1);
			Save_EffectUndo();
		}

		void EffectsPanel_UndoSuggested(object sender, EventArgs e) {
			Save_EffectUndo();
		}

		void EffectsPanel_ClosePressed(object sender, EventArgs e) {
			EffectsList.Remove((EffectsPanel)sender);
			((EffectsPanel)sender).Dispose();
			UpdateEffectsPanelControls(-1);
			Save_EffectUndo();
		}

		void EffectsPanel_MoveUp(object sender, EventArgs e) {
			MoveEffect((EffectsPanel)sender, EffectsList.IndexOf((EffectsPanel)sender) - 1);
		}

		void EffectsPanel_MoveDown(object sender, EventArgs e) {
			MoveEffect((EffectsPanel)sender, EffectsList.IndexOf((EffectsPanel)sender) + 1);
		}

		void MoveEffect(EffectsPanel ep, int index) {
			if (index < 0 || index >= EffectsList.Count)
				return;
			EffectsList.Remove(ep);
			EffectsList.Insert(index, ep);
			UpdateEffectsPanelControls(index);
			Save_EffectUndo();
		}

		/// <summary>
		/// Puts the panels in EffectsList order and scrolls the one at index into view (-1: none).
		/// </summary>
		void UpdateEffectsPanelControls(int index) {
			for (int i = 0; i < EffectsList.Count; i++) {
				pnlEffects.Controls.SetChildIndex(EffectsList[i], i);
				EffectsList[i].SetUpDownState(i > 0, i < EffectsList.Count - 1);
			}
			UpdateEffectsChannelChecks();
			UpdateEffectsPanelLayout();
			if (index >= 0 && index < EffectsList.Count)
				pnlEffects.ScrollControlIntoView(EffectsList[index]);
		}

		/// <summary>
		/// Stacks the panels top to bottom at the container's width.
		/// </summary>
		public void UpdateEffectsPanelLayout() {
			int y = pnlEffects.AutoScrollPosition.Y;
			foreach (EffectsPanel ep in EffectsList) {
				ep.SetBounds(pnlEffects.AutoScrollPosition.X, y, pnlEffects.ClientSize.Width, ep.Height);
				y += ep.Height + 3;
			}
		}

		/// <summary>
		/// Channel n is bit n-1 of the enabled channels each panel is told of.
		/// </summary>
		void UpdateEffectsChannelChecks() {
			byte enabledChannels = 0;
			for (int i = 0; i < chan.Count; i++)
				if (chan[i].Enabled)
					enabledChannels |= (byte)(1 << i);
			foreach (EffectsPanel ep in EffectsList)
				ep.UpdateChannelCheck(chkApplyEffectsToAllChannels.Checked, enabledChannels);
		}

		void chkApplyEffectsToAllChannels_CheckedChanged(object sender, EventArgs e) {
			UpdateEffectsChannelChecks();
		}

		void chkApplyEffectsToAllChannels_Click(object sender, EventArgs e) {
			Save_EffectUndo();
		}

		void pnlEffects_DragOver(object sender, DragEventArgs e) {
			e.Effect = draggedEffect != null ? DragDropEffects.Move : DragDropEffects.None;
		}

		/// <summary>
		/// The dragged panel goes to the place under the cursor: after every other panel whose
		/// middle lies above it.
		/// </summary>
		void pnlEffects_DragDrop(object sender, DragEventArgs e) {
			if (draggedEffect == null)
				return;
			Point p = pnlEffects.PointToClient(new Point(e.X, e.Y));
			int index = 0;
			foreach (EffectsPanel ep in EffectsList)
				if (ep != draggedEffect && p.Y > ep.Top + ep.Height / 2)
					index++;
			EffectsPanel dragged = draggedEffect;
			draggedEffect = null;
			EffectsList.Remove(dragged);
			EffectsList.Insert(index, dragged);
			UpdateEffectsPanelControls(index);
			Save_EffectUndo();
		}
	}
}
