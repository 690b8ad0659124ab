using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra
{
	/// <summary>
	/// Install 的摘要说明。
	/// </summary>
    public class Install : System.Web.UI.Page
    {
        functionClass.GetVolInfo getVol = new functionClass.GetVolInfo();
        protected System.Web.UI.WebControls.Button regBtn;
        protected System.Web.UI.WebControls.TextBox CCName;
        protected System.Web.UI.WebControls.TextBox CSName;
        protected System.Web.UI.WebControls.TextBox area;
        protected System.Web.UI.WebControls.TextBox windowSN;
        protected System.Web.UI.WebControls.TextBox regDate;
        protected System.Web.UI.WebControls.TextBox license;
        protected System.Web.UI.WebControls.DropDownList CMode;
        protected System.Web.UI.WebControls.DropDownList CBuss;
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
            

        }
	}
}
