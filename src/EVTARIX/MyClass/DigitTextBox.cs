/*
 * A text box that marks every typed key other than a digit or backspace as handled before base
 * processing.
 */
namespace EVTARIX.MyClass
{
    using System.Windows.Forms;

    internal class DigitTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Character code 8 is backspace, let through so the user can still delete.
            if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
