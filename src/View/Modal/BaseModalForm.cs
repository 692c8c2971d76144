namespace WeltaRia.View.Modal
{
    /// <summary>
    /// A fixed dialog that cannot be resized, minimized or maximized; the base of the modal forms.
    /// </summary>
    public class BaseModalForm : Form
    {
        public BaseModalForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }
    }
}
