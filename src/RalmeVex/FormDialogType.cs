/*
 * Declares three named dialog kinds, numbered 0 to 2 by declaration order.
 */
using System.Windows.Forms;

namespace RalmeVex {
	public enum FormDialogType {
		copyDataByUrl,
		createTemplet,
		fakeOriginal
	}
}
