/*
 * Declares Form1's delegate signatures: one takes the cursor to set, and three take and return
 * nothing.
 */
using System.Windows.Forms;

namespace DalvaVel {
	public partial class Form1 : Form {
        private delegate void ResetTheCursorCallback(Cursor setToCursor);
        private delegate void Panel1UpdateCallback();
        private delegate void Panel1RefreshCallback();
        private delegate void EnableStopButtonForAWhileCallback();
    }
}
