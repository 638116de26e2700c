/*
 * Lets the user edit one vibration sensor correction table by hand. ShowData stores the received
 * table and copies its fields and 32 points into the text boxes and the grid. The Write button
 * parses them back into a new structure, keeps channel and type from the stored table, serializes
 * it and sends it as a SIEP message through the callback given to the constructor. When the user
 * closes the form it is only hidden, so the same instance can show later data.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SIEP;
using Utilites;

namespace UV1
{
    /// <summary>
    /// Ручная подстройка таблицы коррекции вибродатчика
    /// </summary>
    public partial class Manual_Coef_Correction : Form
    {
        private const int NumPoints = 32;
        private readonly Action<byte[], int> UTLP_snd;
        /// <summary>
        /// Table from the last ShowData call; b_Write takes iChannel and Type from it.
        /// </summary>
        private SIEP_Class.T_SIEP_VibCor VibCor;

        public Manual_Coef_Correction(Action<byte[], int> UTLP_snd)
        {
            InitializeComponent();
            this.UTLP_snd = UTLP_snd;
        }

        public unsafe void ShowData(SIEP_Class.T_SIEP_VibCor Data)
        {
            VibCor = Data;
            l_iChannel.Text = Data.iChannel.ToString();
            l_Type.Text = Data.Type.ToString();
            tb_iL.Text = Data.iL.ToString();
            tb_iR.Text = Data.iR.ToString();
            tb_Value.Text = Data.Value.ToString();

            // The grid is rebuilt on every call, and since the user cannot add or delete rows, it
            // holds exactly NumPoints rows for b_Write to read.
            dgv_Points.Rows.Clear();
            for (int i = 0; i < NumPoints; i++)
                dgv_Points.Rows.Add(Data.Points_V[i].ToString(), Data.Points_In[i].ToString(), Data.Points_Out[i].ToString());
        }

        private unsafe void b_Write_Click(object sender, EventArgs e)
        {
            SIEP_Class.T_SIEP_VibCor Data = new SIEP_Class.T_SIEP_VibCor();
            Data.Len = Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_VibCor));
            Data.iChannel = VibCor.iChannel;
            Data.Type = VibCor.Type;
            try
            {
                Data.iL = Int16.Parse(tb_iL.Text);
                Data.iR = Int16.Parse(tb_iR.Text);
                Data.Value = float.Parse(tb_Value.Text);
                for (int i = 0; i < NumPoints; i++)
                {
                    DataGridViewCellCollection cells = dgv_Points.Rows[i].Cells;
                    // Parsing uses the current culture, the same one ToString used in ShowData. A
                    // value out of range (for example 70000 for a UInt16 point) or an empty cell
                    // throws; the error is shown and nothing is sent.
                    Data.Points_V[i] = float.Parse(Convert.ToString(cells[0].Value));
                    Data.Points_In[i] = UInt16.Parse(Convert.ToString(cells[1].Value));
                    Data.Points_Out[i] = UInt16.Parse(Convert.ToString(cells[2].Value));
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            byte[] bytes = Extensions.Serialize(Data);
            // The length passed with the message is the data length plus the SIEP header size.
            UTLP_snd(SIEP_Class.Create_SIEP(
                SIEP_Class.T_SIEP_cmd.SIEPcmd_SndVibrationCor,
                (UInt32)bytes.Length,
                bytes,
                "Coefficient correction"),
                bytes.Length + Marshal.SizeOf(typeof(SIEP_Class.T_SIEP_hdr)));
        }

        private void Manual_Coef_Correction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // окно показывается снова при следующей подстройке
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
