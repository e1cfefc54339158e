/*
 * Declares, inside the TimingSendForm form, five static string accessors that each pass a literal
 * through QimenResponse.StringDecrypter, and a set of delegate types whose signatures carry UI
 * arguments such as a label and message, row values, a row index, or a cell position with its new
 * value.
 */
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Qimen.Api;
using EVTARIX.MyClass;

namespace EVTARIX {
	public partial class TimingSendForm : Form {
		/// <summary>
		/// Each accessor runs the decrypter again on every call, with no caching.
		/// </summary>
		internal static string fzl() => QimenResponse.StringDecrypter("");
		internal static string fzm() => QimenResponse.StringDecrypter("");
		internal static string fzn() => QimenResponse.StringDecrypter("");
		internal static string fzo() => QimenResponse.StringDecrypter("Ij4=");
		internal static string fzp() => QimenResponse.StringDecrypter("");

		public delegate void SetDragButtonText_(string str);
		private delegate void Ask_();
		public delegate void SetInfo_(Label lbl, string msg);
		public delegate void RowsAdded_(string[] values);
		public delegate void RowRemove_(int rowIndex);
		public delegate void CellValueChanged_(int rowIndex, int columnIndex, string value);
		public delegate void DragForbidded_(bool isForbidded);
		public delegate void SetSendGroupMsg_();
		public delegate void SetSendGroupMsg2_();
		public delegate void DisPlanStatus_();
		private delegate void Message_(string str);
		private delegate void Web_SetContent_(string str);
	}
}
