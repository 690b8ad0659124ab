/*
 * Handles a posted login form. It reads username and pwd, hashes the password with MD5 through
 * FormsAuthentication, and looks for a matching row in the admin table through DataBaseLink. A
 * match stores the name and the typed password in the session and redirects to main.htm. Otherwise
 * a script alert sends the browser back to login.htm.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using functionClass;

namespace soltaTra
{
	/// <summary>
	/// checkUser 的摘要说明。
	/// </summary>
	public class checkUser : System.Web.UI.Page
    {
        private DataBaseLink db = new DataBaseLink();
        protected System.Web.UI.WebControls.Label login;
               
		private void Page_Load(object sender, System.EventArgs e)
        {
            string admin = Convert.ToString(Request.Form["username"]).Trim();
            string pwd = Convert.ToString(Request.Form["pwd"]).Trim();
            string checkpwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(pwd, "md5");

            // Quotes in the name are doubled so they stay inside the SQL literal; the hash is hex
            // text and is placed as is.
            string sql = "select * from admin where admin = '" + admin.Replace("'", "''") + "'" + "  and  pwd = '" + checkpwd.Trim() + "'";
            DataTable dt = db.ExecuteQueryReturnTable(sql);
            // Any returned row at all counts as a successful login.
            if (dt.Rows.Count > 0)
            {
                Session["uName"] = admin;
                Session["pwd"] = pwd;
                Response.Redirect("main.htm");
            }
            else
            {
                Response.Write("<script>alert('登陆失败,请重新登陆');window.location.href('login.htm');</script>");
            }

        }

        #region 加密
        /// <summary>
        /// Moves the last character to the front and shifts every other character up by 3 code
        /// points. For example, abcd becomes d followed by def, giving ddef. An empty input makes
        /// Remove throw, because count - 1 is -1.
        /// </summary>
        private static string Encrypt(string strInput)
        {
            string output1, output2, output;
            int count = strInput.Length;
            output1 = strInput.Remove(count - 1, 1);
            output2 = strInput.Remove(0, count - 1);
            char[] c = output1.ToCharArray();
            for (int i = 0; i < output1.Length; i++)
            {
                int temp = (int)c[i] + 3;
                c[i] = Convert.ToChar(temp);
            }
            output1 = "";
            for (int i = 0; i < c.Length; i++)
                output1 = output1 + c[i];
            output = output2 + output1;
            return (output);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
