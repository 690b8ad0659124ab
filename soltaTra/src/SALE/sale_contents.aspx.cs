/*
 * Redirects to the raw query string of the request whenever IsLocalUrl accepts it.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra.SALE
{
	/// <summary>
	/// sale_contents 的摘要说明。
	/// </summary>
	public class sale_contents : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			string addURL = Request.ServerVariables["Query_String"].Trim();
			if(IsLocalUrl(addURL))
			{
				Response.Redirect(addURL);
			}
		}

		private static bool IsLocalUrl(string url)
		{
			foreach(char c in url)
			{
				if(c < ' ' || c == '\\')
					return false;
			}
			if(url.StartsWith("//"))
				return false;
			int colon = url.IndexOf(':');
			int delim = url.IndexOfAny(new char[] {'/', '?', '#'});
			return colon < 0 || (delim >= 0 && delim < colon);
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
