/*
 * Raises UndoSuggested once a changed value settles. Each change restarts an 800 ms timer; when
 * the timer fires or focus leaves, the current value is compared with the last recorded one, and
 * if it differs the event is raised and the value recorded. A tab control here tracks whether the
 * latest command key was Ctrl+Tab or Ctrl+Shift+Tab, cleared by mouse activity.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel {
  public class NumericUpDownUndo : MonoNumericUpDown {
    private Timer undoTimer = new Timer();
    /// <summary>
    /// -1337 marks that nothing has been recorded yet. The first change of a named control only
    /// records the baseline and raises nothing.
    /// </summary>
    private decimal valueAtLastUndo = -1337;

    public NumericUpDownUndo() : base() {
      this.undoTimer.Interval = 800;
      this.undoTimer.Tick += UndoTimer_Tick;
    }

    private void UndoTimer_Tick(object sender, EventArgs e) {
      this.SaveUndoMaybe();
      this.undoTimer.Enabled = false;
    }

    protected override void OnLeave(EventArgs e) {
      base.OnLeave(e);
      if (this.undoTimer.Enabled) {
        this.undoTimer.Enabled = false;
      }
      this.SaveUndoMaybe();
    }

    protected override void OnValueChanged(EventArgs e) {
      base.OnValueChanged(e);
      if (this.valueAtLastUndo == -1337 && this.Name != "") {
        this.valueAtLastUndo = this.Value;
      }
      else {
        // Disabling then enabling restarts the countdown. Fast changes 5→6→7 therefore raise one
        // event 800 ms after the last change, comparing 7 with 5.
        this.undoTimer.Enabled = false;
        this.undoTimer.Enabled = true;
      }
    }


    private void SaveUndoMaybe() {
      if (this.Value != this.valueAtLastUndo) { // value is always equally typed, so this works
        this.HandleUndoSuggested(null, null);
        this.valueAtLastUndo = this.Value;
      }
    }

    public event EventHandler UndoSuggested;

    private void HandleUndoSuggested(object sender, EventArgs e) {
      this.OnUndoSuggested(EventArgs.Empty);
    }

    protected virtual void OnUndoSuggested(EventArgs e) {
      EventHandler handler = UndoSuggested;
      if (handler != null) {
        handler(this, e);
      }
    }

    public void SetValue(decimal newValue) {
      // The baseline is recorded before the assignment, so the timer that the change starts finds
      // nothing new, and a value set here raises no event by itself.
      this.valueAtLastUndo = newValue;
      this.Value = newValue;
    }
  }

  public class MyTabControl : TabControl {
    public bool ctrlTab;
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      // Assigned on every command key, so any other key clears it.
      this.ctrlTab = keyData == (Keys.Tab | Keys.Control) || keyData == (Keys.Tab | Keys.Shift | Keys.Control);
      return base.ProcessCmdKey(ref msg, keyData);
    }
    protected override void OnMouseClick(MouseEventArgs e) {
      this.ctrlTab = false;
      base.OnMouseClick(e);
    }
    protected override void OnMouseDoubleClick(MouseEventArgs e) {
      this.ctrlTab = false;
      base.OnMouseDoubleClick(e);
    }
    protected override void OnMouseDown(MouseEventArgs e) {
      this.ctrlTab = false;
      base.OnMouseDown(e);
    }
    protected override void OnMouseMove(MouseEventArgs e) {
      this.ctrlTab = false;
      base.OnMouseMove(e);
    }
  }
}
