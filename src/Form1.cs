/*
 * Shows the machine code and a registration box, and refuses to merge until the entered code
 * equals Program.diffReg of the machine code, which sets Program.RegYN. Merging asks for one
 * target workbook and several source workbooks, opens them all in one automation application
 * created by ProgId, and copies every source worksheet to the end of the target.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;

namespace 合并xls_et
{
    public partial class Form1 : Form
    {
        TextBox txtMac, txtReg;

        public Form1()
        {
            InitializeComponent();
            // Registration later compares against this read-only text, so the code is fixed when
            // the form is built.
            txtMac.Text = Program.GetMac();
        }

        void InitializeComponent()
        {
            Text = "合并xls_et v" + Program.ver;
            ClientSize = new Size(360, 110);
            txtMac = new TextBox { ReadOnly = true, Location = new Point(70, 10), Width = 280 };
            txtReg = new TextBox { Location = new Point(70, 40), Width = 280 };
            Button btnReg = new Button { Text = "注册", Location = new Point(70, 72) };
            Button btnMerge = new Button { Text = "合并", Location = new Point(160, 72) };
            btnReg.Click += btnReg_Click;
            btnMerge.Click += btnMerge_Click;
            Controls.AddRange(new Control[] {
                new Label { Text = "机器码", Location = new Point(10, 13), AutoSize = true }, txtMac,
                new Label { Text = "注册码", Location = new Point(10, 43), AutoSize = true }, txtReg, btnReg, btnMerge });
        }

        //注册
        void btnReg_Click(object sender, EventArgs e)
        {
            if (txtReg.Text == "")
            {
                MessageBox.Show("请输入注册码");
                return;
            }
            if (txtReg.Text == Program.diffReg(txtMac.Text))
            {
                Program.RegYN = true;
                MessageBox.Show("注册成功");
            }
            else
            {
                MessageBox.Show("注册码错误");
            }
        }

        //合并，未注册不能用
        void btnMerge_Click(object sender, EventArgs e)
        {
            if (!Program.RegYN)
            {
                MessageBox.Show("请先注册");
                return;
            }
            OpenFileDialog dlgTarget = new OpenFileDialog { Title = "选择目标工作簿", Filter = "表格文件|*.xls;*.et" };
            if (dlgTarget.ShowDialog() != DialogResult.OK) return;
            OpenFileDialog dlgFiles = new OpenFileDialog { Title = "选择要合并的工作簿", Filter = dlgTarget.Filter, Multiselect = true };
            if (dlgFiles.ShowDialog() != DialogResult.OK) return;
            try
            {
                Merge(dlgTarget.FileName, dlgFiles.FileNames);
                MessageBox.Show("合并完成");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //把各工作簿的工作表依次复制到目标工作簿末尾
        public static void Merge(string target, string[] files)
        {
            dynamic app = Interaction.CreateObject("Excel.Application");
            try
            {
                Workbooks books = app.Workbooks;
                Workbook wb = books.Open(target);
                int count = 0;
                // Counts the target's sheets so that wb.Worksheets[count] is its last sheet, as
                // the index is 1-based. For a target A,B, count is 2: C goes after sheet 2, count
                // becomes 3, then D goes after C, keeping source order.
                foreach (object sheet in wb.Worksheets) count++;
                foreach (string file in files)
                {
                    Workbook src = books.Open(file);
                    foreach (dynamic sheet in src.Worksheets)
                    {
                        sheet.Copy(Type.Missing, wb.Worksheets[count]);
                        count++;
                    }
                    // Closing without saving leaves each source file as it was.
                    src.Close(false);
                }
                // Save only runs after every source is copied, so an error while opening or
                // copying leaves the target file as it was.
                wb.Save();
                wb.Close();
            }
            finally
            {
                app.Quit();
            }
        }
    }
}
