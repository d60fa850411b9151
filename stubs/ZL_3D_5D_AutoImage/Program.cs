// Stand-in for the main program (ZL_3D_5D_AutoImage.dll), which the launcher starts and the
// update package replaces. It only shows one plain window with the data path it was handed.
// The path is read from the exe's configuration file, where the launcher saves it: Mono's
// ConfigurationManager.RefreshSection does not reload a section that is already cached.
using System.Configuration;
using System.Windows.Forms;

namespace ZL_3D_5D_AutoImage
{
    public class Program
    {
        public static void Main()
        {
            Form form = new Form();
            form.Text = "ZL_3D_5D_AutoImage";
            form.Width = 500;
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Text = "主程序替身 (main program stand-in)\nDataPath: " + ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["DataPath"].Value;
            form.Controls.Add(label);
            form.ShowDialog();
        }
    }
}
