/*
 * Holds the main window's project state and sets it up: eight channels, the current channel index,
 * quality, dither and oversampling choices, effects, and the undo lists. The constructor builds
 * the channels and helper windows, applies the defaults, and then calls Reset to start a blank
 * project. The remaining handlers keep the menus and combos in step and decide when an edit
 * becomes an undo step through Save_Undo. Trackbar drags are grouped into one step by tmrTrack.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaVel {
	public partial class Form1 : Form {
		public enum DitherType { NoDither, FloydSteinbergDither, NoiseDither }
		public enum OversamplingType { NoOversampling, LowOversampling, MediumOversampling, HighOversampling }

		/// <summary>
		/// Always eight entries after construction; Reset replaces them in place and never changes
		/// the count.
		/// </summary>
		List<Channel> chan = new List<Channel>();
		/// <summary>
		/// Index into chan of the channel the controls are showing and editing.
		/// </summary>
		int CurChan = 0;
		/// <summary>
		/// Off while the form fills its own controls, so those changes are not recorded as undo
		/// steps.
		/// </summary>
		bool OKtoundo = false;
		/// <summary>
		/// 1 while a trackbar change is waiting for tmrTrack to save it, and 0 once it is saved.
		/// </summary>
		int tracktime = 0;
		/// <summary>
		/// Holds the clicked item's position in the dither dropdown.
		/// </summary>
		int ditherType = 0;
		int oversamplingType = 0;
		List<EffectsPanel> EffectsList = new List<EffectsPanel>();
		string filename = "";
		string filePath = "";
		string forSavePath = "";
		bool changed = false;
		bool successsave = false;
		bool generateForSave = false;
		bool currentlyGenerating = false;
		bool laddatklart = true;
		int laddatklartTime = 0;
		int hzmulti = 1;
		/// <summary>
		/// 1 renders 8-bit samples and 256 renders 16-bit samples.
		/// </summary>
		int bitmulti = 1;
		int[] totaldata = new int[0];
		List<Point> linjer = new List<Point>();
		Soundwave waveform_c;
		Soundwave waveform_v;
		Soundwave waveform_f;
		/// <summary>
		/// What Ctrl+S does: "save", "save as" or "save and export".
		/// </summary>
		string ctrlS = "save";
		// There is no settings screen, so these stay at their plain defaults.
		int defaultQuality = 0;
		int defaultDither = 0;
		int defaultOversampling = 0;
		bool defaultTrimLeadingSilence = false;
		bool defaultTrimTrailingSilence = false;
		List<List<Channel>> undolist = new List<List<Channel>>();
		List<int> undostep = new List<int>();
		List<List<byte[]>> effectUndolist = new List<List<byte[]>>();
		int effectUndostep = 0;
		List<Channel> mutateNoDriftRestorePoint = new List<Channel>();
		CopyForm copyform;
		public MutateForm mutateForm;

		/// <summary>
		/// Static members are shared by every window; RandomForm draws its seeds from rand.
		/// </summary>
		public static Font labUiFont = new Font("Microsoft Sans Serif", 8.25F);
		public static Random rand = new Random();
		public static bool jamMain = false;
		public static bool jamFM = false;
		public static bool jamAM = false;
		public static double tone = 1;
		public static EffectsPanel draggedEffect;

		public Form1() {
			InitializeComponent();
			menuStrip1.Renderer = new MySR();
			// Only these eight are created; Reset reuses the slots.
			for (int i = 0; i < 8; i++)
				chan.Add(new Channel());
			copyform = new CopyForm(this);
			mutateForm = new MutateForm(this);
			// The fields are set up before Reset, so the first refresh sees the chosen defaults.
			cmbQuality.SelectedIndex = defaultQuality;
			cmbCopy.SelectedIndex = 1;
			ditherType = defaultDither;
			oversamplingType = defaultOversampling;
			trimLeadingSilenceToolStripMenuItem.Checked = defaultTrimLeadingSilence;
			trimTrailingSilenceToolStripMenuItem.Checked = defaultTrimTrailingSilence;
			CtrlSUpdate();
			Reset();
		}

		/// <summary>
		/// Starts a new project: eight fresh channels with channel 1 enabled and selected, no
		/// effects, and an undo history that holds only this state.
		/// </summary>
		void Reset() {
			// Fresh objects go into the existing slots, so no old channel stays reachable through
			// chan.
			for (int i = 0; i < chan.Count; i++)
				chan[i] = new Channel();
			chan[0].Enabled = true;
			CurChan = 0;
			SetEffects(new List<EffectsPanel>());
			chkApplyEffectsToAllChannels.Checked = true;
			ResetUndoHistory();
			// A restore point from the previous project must not outlive it.
			mutateNoDriftRestorePoint.Clear();
			filename = "";
			filePath = "";
			this.Text = "Untitled - DalvaVel";
			UpdateForm();
			// Cleared after the refresh, so the new project starts out as unchanged.
			changed = false;
		}

		/// <summary>
		/// cmbQuality 0..3 is 22050 Hz 8-bit, 22050 Hz 16-bit, 44100 Hz 8-bit and 44100 Hz 16-bit.
		/// </summary>
		void UpdateQuality() {
			// Index 3 gives hzmulti 2 and bitmulti 256, which is 44100 Hz 16-bit; index 1 gives
			// hzmulti 1 and bitmulti 256.
			hzmulti = cmbQuality.SelectedIndex >= 2 ? 2 : 1;
			bitmulti = cmbQuality.SelectedIndex % 2 == 1 ? 256 : 1;
		}

		void cmbQuality_SelectedIndexChanged(object sender, EventArgs e) {
			UpdateQuality();
			// Exactly one quality menu item stays checked, matching the combo.
			toolStripMenuItem3.Checked = (cmbQuality.SelectedIndex == 0);
			toolStripMenuItem4.Checked = (cmbQuality.SelectedIndex == 1);
			toolStripMenuItem5.Checked = (cmbQuality.SelectedIndex == 2);
			toolStripMenuItem6.Checked = (cmbQuality.SelectedIndex == 3);
		}

		void qualityMenuItem_Click(object sender, EventArgs e) {
			ToolStripItemCollection items = qualityToolStripMenuItem.DropDownItems;
			// The position is measured from toolStripMenuItem3, so items listed above the quality
			// entries don't shift it. For example, if toolStripMenuItem3 is item 2 and item 4 is
			// clicked, index 2 is selected.
			cmbQuality.SelectedIndex = items.IndexOf((ToolStripItem)sender) - items.IndexOf(toolStripMenuItem3);
		}

		void ditherMenuItem_Click(object sender, EventArgs e) {
			ditherType = ditherToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
			UpdateValues();
			UpdateForm();
		}

		void oversamplingMenuItem_Click(object sender, EventArgs e) {
			oversamplingType = oversamplingToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
			UpdateValues();
			UpdateForm();
		}

		void ctr_UndoSuggested(object sender, EventArgs e) {
			Save_Undo(CurChan);
		}

		void cmbWave_SelectedIndexChanged(object sender, EventArgs e) {
			// UpdateForm fills the combos with OKtoundo off, so only a user's choice is a step.
			if (OKtoundo && (chan[CurChan].Mwavevalue != cmbWave.Text || chan[CurChan].Pwavevalue != cmbFwave.Text || chan[CurChan].Vwavevalue != cmbVwave.Text)) {
				Save_Undo(CurChan);
			}
		}

		void trkOffset_Scroll(object sender, EventArgs e) {
			// Each text box shows its trackbar's integer value scaled by the box's DecimalValue.
			txtOffs.SolidText = (trkOffset.Value * txtOffs.DecimalValue).ToString();
			txtPitchOff.SolidText = (trkPitchoff.Value * txtPitchOff.DecimalValue).ToString();
			txtVoloff.SolidText = (trkVoloff.Value * txtVoloff.DecimalValue).ToString();
			// Restarting the timer keeps the step pending until the trackbar has stopped moving.
			tracktime = 1;
			// Turning the timer off and on again restarts its interval, so a continuous drag saves
			// once, after the last movement.
			tmrTrack.Enabled = false;
			tmrTrack.Enabled = true;
		}

		void tmrTrack_Tick(object sender, EventArgs e) {
			tracktime = 0;
			tmrTrack.Enabled = false;
			// One undo step for the whole drag.
			Save_Undo(CurChan);
		}

		void txtLength_Leave(object sender, EventArgs e) {
			// LenDelUpdate runs first; the comparison then tells whether the stored length differs
			// from the box.
			LenDelUpdate();
			if (chan[CurChan].lengthvalue != Convert.ToInt32(txtLength.Text)) {
				Save_Undo(CurChan);
			}
		}

		void txtDelay_Leave(object sender, EventArgs e) {
			LenDelUpdate();
			if (chan[CurChan].delayvalue != Convert.ToInt32(txtDelay.Text)) {
				Save_Undo(CurChan);
			}
		}

		void exitToolStripMenuItem_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
