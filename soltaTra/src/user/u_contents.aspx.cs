/*
 * Forwards the browser to the path given as the whole query string when IsLocalUrl accepts it; for
 * example, ?main.aspx goes to main.aspx. An empty or rejected query string goes to welcome.aspx.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;
namespace soltaTra.user
{
	/// <summary>
	/// u_contents 的摘要说明。
	/// </summary>
	public class u_contents : System.Web.UI.Page
	{


		private void Page_Load(object sender, System.EventArgs e)
		{
			string qstr = Request.ServerVariables["Query_String"].Trim();
			if (qstr != "" && IsLocalUrl(qstr))
				Response.Redirect(qstr);
			else
				Response.Redirect("welcome.aspx");

		}

		/// <summary>
		/// Accepts only relative URIs that contain no control characters and do not start with //
		/// once backslashes are turned into slashes, so //host/x is refused.
		/// </summary>
		private static bool IsLocalUrl(string url)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Relative, out uri))
				return false;
			foreach (char c in url)
			{
				if (char.IsControl(c))
					return false;
			}
			return !url.Replace('\\', '/').StartsWith("//");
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
