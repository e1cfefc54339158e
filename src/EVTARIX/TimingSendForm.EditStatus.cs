/*
 * Clears the form's editing state so later actions create a new timed-send entry instead of
 * changing one.
 */
using System.Windows.Forms;
using EVTARIX.MyClass;

namespace EVTARIX
{
	public partial class TimingSendForm : Form
	{
		private void InitEditStatus()
		{
			// A value of -1 marks that no existing entry is being edited.
			EditIndex = -1;
			goods_title = string.Empty;
			Web_SetContent((int)WEB_TYPE.店铺);
			chbRepeat.Checked = false;
			btnSave.Enabled = false;
			btnAdd.Tag = (int)BTN_TAG.添加;
			btnAdd.Text = "保存设置";
		}
	}
}
