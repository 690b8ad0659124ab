/*
 * Registration page reached when the login page finds no license file. Each load fills windowSN
 * with the CPU ID, BIOS serial and a disk model joined by dashes, and fills regDate with today's
 * date. A submit inserts the form values as company row 1 using SQL parameters. It then saves the
 * same names and values as child elements of a RalmeVexLicense root in
 * admin/RalmeVexLicenseXml.XML, the file whose presence tells the login page the system is
 * installed.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace soltaTra
{
	/// <summary>
	/// Install 的摘要说明。
	/// </summary>
    public class Install : System.Web.UI.Page
    {
        functionClass.GetVolInfo getVol = new functionClass.GetVolInfo();
        functionClass.DataBaseLink db = new functionClass.DataBaseLink();
        protected System.Web.UI.WebControls.Button regBtn;
        protected System.Web.UI.WebControls.TextBox CCName;
        protected System.Web.UI.WebControls.TextBox CSName;
        protected System.Web.UI.WebControls.TextBox area;
        protected System.Web.UI.WebControls.TextBox windowSN;
        protected System.Web.UI.WebControls.TextBox regDate;
        protected System.Web.UI.WebControls.TextBox license;
        protected System.Web.UI.WebControls.DropDownList CMode;
        protected System.Web.UI.WebControls.DropDownList CBuss;
        /// <summary>
        /// Page_Load also runs on postbacks, after posted values are loaded and before
        /// regBtn_Click. So windowSN and regDate are recomputed, and any edit to those boxes is
        /// replaced before they are saved.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            windowSN.Text = getcpuInfo() + "-" +  GetBIOSNumber()+"-"+getDiskID();
            regDate.Text = DateTime.Now.ToShortDateString();

        }
        /// <summary>
        /// 取得cpu信息
        /// </summary>
        /// <returns></returns>
        public string getcpuInfo()
        {
            // Returns the ProcessorId of the last processor WMI lists, or an empty string when
            // none are listed; a null ProcessorId throws on ToString.
            string cpuInfo = "";//cpu序列号
            System.Management.ManagementClass cimobject = new System.Management.ManagementClass("Win32_Processor");
            System.Management.ManagementObjectCollection moc = cimobject.GetInstances();
            foreach (System.Management.ManagementObject mo in moc)
            {
                cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
            }
            return cpuInfo;
        }
        /// <summary>
        /// 得到硬盘ID
        /// </summary>
        /// <returns></returns>
        public string getDiskID()
        {
            // Keeps the Model of the last drive listed, so with several drives only the final one
            // counts; a null Model gives null.
            string hdve = "";
            System.Management.ManagementClass c = new System.Management.ManagementClass("Win32_DiskDrive");
            System.Management.ManagementObjectCollection moc = c.GetInstances();
            foreach (System.Management.ManagementObject mo in moc)
            {
                hdve = (string)mo.Properties["Model"].Value;
            }
            return hdve;
        }
        public string GetTotalPhysicalMemory()
        {
            // Returns TotalPhysicalMemory of the last computer-system instance as text; any
            // failure is rethrown as a plain Exception that keeps only the message.
            try
            {
                string TotalPhysicalMemory = "";  //物理内存

                System.Management.ManagementClass c = new System.Management.ManagementClass("Win32_ComputerSystem");
                System.Management.ManagementObjectCollection moc = c.GetInstances();
                foreach (System.Management.ManagementObject mo in moc)
                {
                    //物理内存
                    TotalPhysicalMemory = mo["TotalPhysicalMemory"].ToString();
                }
                moc = null;
                c = null;

                return TotalPhysicalMemory;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message.ToString().Trim());
            }
        }
        private static string GetBIOSNumber()
        {
            System.Management.ManagementObjectSearcher OOS = new System.Management.ManagementObjectSearcher("Select   SerialNumber   From   Win32_BIOS");
            string strBIOSNumber = null;
            foreach (System.Management.ManagementObject MObject in OOS.Get())
                strBIOSNumber = MObject["SerialNumber"].ToString();
            return strBIOSNumber;

        }
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.regBtn.Click += new System.EventHandler(this.regBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void regBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                //注册信息:字段名与表单所填的值
                string[] names = { "CCName", "CSName", "area", "CMode", "CBuss", "windowSN", "regDate", "license" };
                // A drop-down with no selection has a null SelectedItem; the exception is caught
                // below and reported as a registration failure.
                string[] values = { CCName.Text, CSName.Text, area.Text, CMode.SelectedItem.Text, CBuss.SelectedItem.Text,
                                    windowSN.Text, regDate.Text, license.Text };

                //写入公司信息,并写入安装标记文件(default.aspx据此判断系统已安装)
                SqlParameter[] parameters = new SqlParameter[names.Length];
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root = xmlDoc.CreateElement("RalmeVexLicense");
                xmlDoc.AppendChild(root);
                for (int i = 0; i < names.Length; i++)
                {
                    parameters[i] = new SqlParameter("@" + names[i], values[i]);
                    XmlElement item = xmlDoc.CreateElement(names[i]);
                    item.InnerText = values[i];
                    root.AppendChild(item);
                }
                string cmdText = "insert into company(formid,CCName,CSName,area,CMode,CBuss,windowSN,regDate,license)"
                    + "values(1,@CCName,@CSName,@area,@CMode,@CBuss,@windowSN,@regDate,@license)";
                // The insert runs before the save, so the license file appears only after company
                // row 1 exists, which the login page reads.
                db.ExecuteTransaction(cmdText, parameters);
                xmlDoc.Save(Server.MapPath("admin/RalmeVexLicenseXml.XML"));
            }
            catch (Exception)
            {
                Response.Write("<script>alert('系统注册失败');</script>");
                return;
            }
            // Kept outside the try so the thread abort from Redirect is not caught and reported as
            // a failed registration.
            Response.Redirect("default.aspx");
        }
	}
}
