/*
 * A button that, on each click, hides its assigned context menu if it is showing and shows it
 * otherwise.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace DalvaVel {
  public class MenuButton : Button {
    [DefaultValue(null)]
    public ContextMenuStrip Menu { get; set; }

    protected override void OnClick(EventArgs e) {
      base.OnClick(e);

      ToggleContextMenu();
    }

    private void ToggleContextMenu() {
      if (Menu.Visible) {
        Menu.Hide();
        return;
      }
      // The offset (0, Height) puts the menu's top-left corner at the button's bottom-left corner.
      Menu.Show(this, 0, this.Height);
    }
  }
}
