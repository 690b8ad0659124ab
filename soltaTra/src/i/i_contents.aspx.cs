/*
 * Sends the browser to the path given as the raw query string, as in i_contents.aspx?i_main.aspx.
 * isLocalUrl must first accept it as a path within this site, and if it refuses, the page renders
 * with no redirect.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace soltaTra.i
{
	/// <summary>
	/// i_contents.
	/// </summary>
	public class i_contents : System.Web.UI.Page
	{
		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			string queryString = Request.ServerVariables["Query_String"].Trim();
			if(isLocalUrl(queryString))
			{
				Response.Redirect(queryString);
			}
		}

		/// <summary>
		/// 是否为本站内的相对地址
		/// </summary>
		private static bool isLocalUrl(string url)
		{
			// A single character below space, such as a tab or line break, rejects the whole
			// string.
			foreach(char c in url)
			{
				if(c < ' ')
				{
					return false;
				}
			}
			// Backslashes are turned into slashes, so "\\host" and "//host" both fail the next
			// test.
			string path = url.Replace('\\', '/');
			if(path.StartsWith("//"))
			{
				return false;
			}
			int colon = path.IndexOf(':');
			int stop = path.IndexOfAny(new char[] {'/', '?', '#'});
			// The string passes with no colon, or when '/', '?' or '#' comes first. "a/b:c" has
			// stop 1 and colon 3, so it passes. "mailto:x" has colon 6 and no stop, so it fails.
			return colon < 0 || (stop >= 0 && stop < colon);
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
