/*
 * Window holding a docked picture box that fills a client area the caller sizes to W by H pixels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UV1
{
    /// <summary>
    /// Изображение экрана прибора
    /// </summary>
    public partial class DeviceScreen : Form
    {
        public DeviceScreen(int W, int H)
        {
            InitializeComponent();
            ClientSize = new Size(W, H);
        }
    }
}
