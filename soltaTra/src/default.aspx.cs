/*
 * Login page. On a first, non-postback visit it redirects to Install.aspx if the license file is
 * missing, clears earlier login keys from session, stores a fresh five-character check code in
 * session and loads company data. A submit requires both fields and a matching check code, and
 * finds the employee by number and MD5 password hash. For an active account it fills session with
 * name, department and area details, logs the login and redirects by belongTo. Each rejection
 * alert sends the browser back to default.aspx, where a fresh load issues a new code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra
{
	/// <summary>
	/// login 的摘要说明。
	/// </summary>
	public class _default : System.Web.UI.Page
	{
       
        
        /// <summary>
        /// dbaction only supplies the next loginRecords FormID; db runs every query and insert on
        /// this page.
        /// </summary>
        functionClass.dbLable dbaction = new functionClass.dbLable();
        functionClass.DataBaseLink db = new functionClass.DataBaseLink();
        protected System.Web.UI.WebControls.Label Label1;
        /// <summary>
        /// macCode, companyName and RALMEVEXSN are public fields set only on the first,
        /// non-postback load, so on a postback they stay null.
        /// </summary>
        public string macCode;
        protected System.Web.UI.WebControls.Label MacCheckCode;
        public string companyName;
        protected System.Web.UI.WebControls.TextBox EmployeeID;
        protected System.Web.UI.WebControls.TextBox pwd;
        protected System.Web.UI.WebControls.ImageButton loginBtn;
    
        protected System.Web.UI.WebControls.TextBox checkCode;
        public string RALMEVEXSN;
		private void Page_Load(object sender, System.EventArgs e)
		{
            // Install.aspx saves this license file after a successful registration, so its absence
            // means the system has not been installed yet.
            string filePath = Server.MapPath("admin/RalmeVexLicenseXml.XML");
            
            //检测系统是否为安装系统
            if (System.IO.File.Exists(filePath) == false)
            {
                // Redirect ends the request here, so nothing below runs on an uninstalled site.
                Response.Redirect("Install.aspx");
            }

            if (this.Page.IsPostBack == false)
            {
                SetFocus(EmployeeID);
                // Nulling these keys on each fresh load drops any earlier login before a new one
                // starts.
                Session["checkCode"] = null;
                Session["employeeid"] = null;
                Session["uName"] = null;
                Session["dept"] = null;
                Session["area"] = null;

                macCode = GenerateCheckCode();
                // The code is kept in session so loginBtn_Click can compare it with what the user
                // types.
                Session["checkCode"] = macCode;
                defaultLoad();
               
            }
			
		}
        #region 页面加载时调用的方法

        public void defaultLoad()
        {
            // Reads company row formid 1, which the install page inserts; if that row is missing,
            // Rows[0] throws and the page fails to load.
            string cmdText = "select * from company where formid=1";
            DataTable dt = db.ExecuteQueryReturnTable(cmdText);
            companyName = dt.Rows[0]["CCName"].ToString().Trim();

            RALMEVEXSN = dt.Rows[0]["license"].ToString().Trim();
        }
        /// <summary>
        /// Returns the serial of the first physical medium WMI reports, or an empty string when
        /// there is none or any WMI call throws.
        /// </summary>
        public string GetHardDiskID()
        {
            try
            {

                //获得物理硬盘 
                System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher("SELECT   *   FROM   Win32_PhysicalMedia");

                string temp = "";
                foreach (System.Management.ManagementObject mo in theSearcher.Get())
                {
                    //获得硬盘唯一号
                    temp = mo["SerialNumber"].ToString().Trim();
                    break;
                }

                return temp;
            }
            catch
            {
                return "";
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

        #endregion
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
            this.loginBtn.Click +=new System.Web.UI.ImageClickEventHandler(this.loginBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
        #endregion
        public void getLoginInfo()
        {
            // FormID comes from dbaction.getmaxID. The employee number has its single quotes
            // doubled, and DateTime.Now is written as text in the server's culture format.
            int maxid = dbaction.getmaxID("FormID", "loginRecords");
            string cmdText="";
            cmdText="insert into loginRecords(FormID,uName,loginData)values("+maxid+",'"+EmployeeID.Text.ToString().Trim().Replace("'", "''")+"','"+DateTime.Now+"')";
            db.ExecuteTransaction(cmdText);
        }
         #region 产生校验码
        public string getCheckCode()
        {
            // Thirty-five symbols: the ten digits and the letters A to Z without V.
            string s = "0,1,2,3,4,5,6,7,8,9,A,B,C,D,E,F" + ",G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,W,X,Y,Z";
            string[] chars = s.Split(",".ToCharArray());
            string s1 = "";
            Random r = new Random();
            for (int i = 0; i < 4; i++)
            {
                double d = r.NextDouble();
                // Convert.ToInt32 rounds (chars.Length - 1) * d to the nearest index, so d = 0.5
                // gives 17, the letter H, and d = 0.99 gives 34, the letter Z.
                s1 = s1 + chars[Convert.ToInt32((chars.Length - 1) * d)];
            }

            return s1;

        }

        /// <summary>
        /// Builds a five-character code from a cryptographic random source. It draws four fresh
        /// bytes per character and uses their parity to pick a digit or a letter.
        /// </summary>
        private string GenerateCheckCode()
        {
            int number;
            char code;
            string checkCode = String.Empty;

            System.Security.Cryptography.RNGCryptoServiceProvider random = new System.Security.Cryptography.RNGCryptoServiceProvider();
            byte[] randomBytes = new byte[4];

            for (int i = 0; i < 5; i++)
            {
                random.GetBytes(randomBytes);
                // Masking with int.MaxValue clears the sign bit, so number is never negative and
                // the remainders below stay in range.
                number = BitConverter.ToInt32(randomBytes, 0) & int.MaxValue;

                // Even numbers give the digit (number / 2) % 10 and odd ones give the letter
                // (number / 2) % 26; for 37, 37 / 2 = 18 and 18 % 26 = 18, so 'A' + 18 gives S.
                if (number % 2 == 0)
                    code = (char)('0' + (char)(number / 2 % 10));
                else
                    code = (char)('A' + (char)(number / 2 % 26));

                checkCode += code.ToString();
            }
            return checkCode;
        }
        #endregion
        /// <summary>
        /// When the browser reports JavaScript support, registers a startup script under the key sf
        /// and returns true; otherwise registers nothing and returns false.
        /// </summary>
        public static bool SetFocus(System.Web.UI.Control control)
        {
            if (HttpContext.Current.Request.Browser.JavaScript)
            {
                //脚本代码片断
                String strScript = "";
                control.Page.RegisterStartupScript("sf", strScript);
                return true;
            }
            else return false;
        }
        private void loginBtn_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            if (EmployeeID.Text.ToString().Trim() == "" || pwd.Text.ToString().Trim() == "")
            {
                Response.Write("<script>alert('员工号和密码不可为空');window.location.href = 'default.aspx';</script>");
                return;
            }
            // The input must equal the session code after trimming, case included; a null session
            // value, for example after a session timeout, counts as a mismatch.
            if (Session["checkCode"] != null && checkCode.Text.Trim() == Session["checkCode"].ToString().Trim())
            {
                string strPassword;

                //用MD5方式加密密码
                strPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(pwd.Text.Trim(), "md5");
                string cmdText = "";


                cmdText = "select * from Employee where Employeeid = '" + EmployeeID.Text.Trim().Replace("'", "''") + "'  and  pwd = '" + strPassword.Trim() + "'";

                DataTable dtable = db.ExecuteQueryReturnTable(cmdText);
                if (dtable.Rows.Count > 0)
                {
                    try
                    {
                        // Only a status of exactly Y admits the user; any other value gets the
                        // disabled-account alert.
                        if (dtable.Rows[0]["status"].ToString().Trim() == "Y")
                        {
                            Session["employeeid"] = EmployeeID.Text.ToString().Trim();
                            Session["uName"] = dtable.Rows[0]["employeeName"].ToString().Trim();
                            // The dept and area lookups read Rows[0], so a missing dept or area
                            // row throws and ends in the catch below with the initialization
                            // error.
                            string deptCmdText = "select * from dept where deptid='" + dtable.Rows[0]["deptid"].ToString().Trim().Replace("'", "''") + "'";
                            DataTable dtDept = db.ExecuteQueryReturnTable(deptCmdText);
                            Session["dept"] = dtDept.Rows[0]["deptName"].ToString().Trim();
                            string areaCmdText = "select * from area where areaid='" + dtable.Rows[0]["areaid"].ToString().Trim().Replace("'", "''") + "'";
                            DataTable dtArea = db.ExecuteQueryReturnTable(areaCmdText);
                            Session["areaID"] = dtable.Rows[0]["areaid"].ToString().Trim();
                            Session["area"] = dtArea.Rows[0]["areaName"].ToString().Trim();
                            Session["belongTo"] = dtArea.Rows[0]["belongTo"].ToString().Trim();

                            getLoginInfo();
                            Session["checkCode"] = null;
                            // belongTo 1 goes to webSet.aspx; any other value goes to
                            // user/index.aspx.
                            if (Session["belongTo"].ToString().Trim() == "1")
                            {
                                Response.Redirect("webSet.aspx");
                            }
                            else
                            {
                                Response.Redirect("user/index.aspx");
                            }

                        }
                        else
                        {
                            Session["checkCode"] = null;
                            Response.Write("<script>alert('系统已禁止该用户');window.location.href = 'default.aspx';</script>");
                            return;
                        }

                    }
                    catch (Exception)
                    {
                        Response.Write("<script>alert('用户信息初始化出错,无法正常登陆');window.location.href = 'default.aspx';</script>");
                    }

                }
                else
                {
                    Session["checkCode"] = null;
                    Response.Write("<script>alert('登陆失败,请重新登陆');window.location.href = 'default.aspx';</script>");
                }

            }
            else
            {
                Session["checkCode"] = null;
                Response.Write("<script>alert('验证码错误');window.location.href = 'default.aspx';</script>");
            }
        }
	}
}
