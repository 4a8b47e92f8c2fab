using System.Drawing;
using System.Windows.Forms;

namespace MinerTool
{
    /// <summary>
    /// A small modal dialog that shows text under caption with one OK button, the only buttons
    /// value the program uses.
    /// </summary>
    public class messagebox : Form
    {
        public messagebox(string text, string caption, string buttons, CConfig config)
        {
            Label label1 = new Label();
            label1.Text = text;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            label1.SetBounds(12, 12, 236, 50);

            Button button1 = new Button();
            button1.Text = config.resourceManagerFnc("确定");
            button1.DialogResult = DialogResult.OK;
            button1.SetBounds(90, 72, 80, 26);

            Controls.Add(label1);
            Controls.Add(button1);
            AcceptButton = button1;
            Text = caption;
            ClientSize = new Size(260, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }
    }
}
