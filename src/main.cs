using System;
using System.Windows.Forms;

namespace MinerTool
{
    /// <summary>
    /// The program's window. It loads the settings and opens the alarm settings from its button.
    /// </summary>
    public partial class main : Form
    {
        private CConfig config = null;

        public main()
        {
            InitializeComponent();
            config = new CConfig();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            report reportForm = new report(config);
            reportForm.ShowDialog();
        }
    }
}
