/*
 * Redirects to the URL given as the whole raw query string. The redirect happens only when
 * IsLocalUrl accepts that string as a relative target; otherwise the page renders normally.
 */
using System;
using System.Web;

namespace soltaTra.storageManage
{
	public class storage_contents : System.Web.UI.Page
	{
        private void Page_Load(object sender, System.EventArgs e)
        {
            string queryStr = Request.ServerVariables["Query_String"].Trim();
            if (IsLocalUrl(queryStr)) Response.Redirect(queryStr);
        }

        private static bool IsLocalUrl(string url)
        {
            foreach (char c in url)
            {
                if (char.IsControl(c)) return false;
            }
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\")) return false;
            Uri absolute;
            return !Uri.TryCreate(url, UriKind.Absolute, out absolute);
        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e) {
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
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
