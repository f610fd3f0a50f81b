/*
 * Turns on user painting, all-painting-in-WM_PAINT and optimized double buffering when
 * constructed, so the panel redraws through an off-screen buffer.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
  public class DoubleBufferedPanel : Panel
  {
    public DoubleBufferedPanel()
      : base() {

      // Enabling the Opimtized Double buffer in constructor 
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    }

    /// <summary>
    /// Makes the control's protected DoubleBuffered setting public, passing reads and writes
    /// straight to the base.
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public bool DoubleBuffered {
      get { return base.DoubleBuffered; }
      set { base.DoubleBuffered = value; }
    }
  }
}
