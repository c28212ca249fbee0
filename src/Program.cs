/*
 * Starts the main form and provides two registration helpers: GetMac turns the first IP-enabled
 * network adapter's address into a digit string, and diffReg reduces a digit string to an MD5 hex
 * digest.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace 合并xls_et
{
    static class Program
    {
        //全局参数
        public static string mac = "";
        public static string ver = "1.0";
        public static bool RegYN = false;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }

        //获取MAC地址
        public static string GetMac()
        {
            System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
            System.Management.ManagementObjectCollection moc = mc.GetInstances();
            foreach (System.Management.ManagementObject mo in moc)
            {
                if ((bool)mo["IPEnabled"])
                {
                    // Only the first IP-enabled adapter is used; once the colons are removed, each
                    // remaining character is a hex digit.
                    mac = mo["MacAddress"].ToString().Replace(":", "");
                    break;
                }
            }

            string mac_ASCII = null;
            // Walking from the last character to the first and appending ASCII codes, "A1" gives
            // "49" then "65", so the result is "4965".
            for (int i = mac .Length; i > 0; i--)
            {
                string MacASCII = mac .Substring(i - 1, 1);
                byte[] arraybyte = Encoding.ASCII.GetBytes(MacASCII);
                mac_ASCII += arraybyte[0].ToString();
            }

            return mac_ASCII;
        }


        //计算注册差异字符串
        public static string diffReg(string txtStr)
        {
            string bytestr = null;
            int num = 0;
            // Pairs are read as decimal numbers and XORed with 215: "4965" gives 230 and 150, so
            // bytestr is "230150".
            while (num < txtStr.Length)
            {
                bytestr += (Convert.ToInt32(txtStr.Substring(num, 2)) ^ 215).ToString();
                num += 2;
            }
            // The text is re-split into pairs that need not match those numbers: "230150" becomes
            // "23", "01", "50".
            string[] s = new string[bytestr.Length / 2];
            num = 0;
            int i = 0;
            while (num < bytestr.Length)
            {
                s[i] = bytestr.Substring(num, 2);
                num += 2;
                i++;
            }
            // Sorting makes the digest independent of the order of the pairs.
            Array.Sort(s);
            string s2 = "";
            foreach (string ss in s)
            {
                s2 += ss;
            }
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // The sorted string is hashed with the system default encoding and returned as 32
                // lowercase hex digits.
                byte[] result = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(s2));
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (num = 0; num < result.Length; num++)
                {
                    sb.Append(result[num].ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
