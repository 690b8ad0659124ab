/*
 * Deletes the child-menu rows whose formid matches the id query-string value when the page loads,
 * then writes a script that alerts success or failure and closes the browser window.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;

namespace soltaTra.user.admin
{
	/// <summary>
	/// childMenuDelete 的摘要说明。
	/// </summary>
	public class childMenuDelete : System.Web.UI.Page
	{
		private functionClass.DataBaseLink db = new functionClass.DataBaseLink();	

		#region 页面载入
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A missing id converts to 0, while a non-numeric one throws and falls to the
				// catch and its error alert.
				string delSql = "delete from u_childMenu where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";
				db.ExecuteTransaction(delSql);
					Response.Write("<script>alert('删除子菜单成功');window.close();</script>");
			}
			catch(System.Exception)
			{
				Response.Write("<script>alert('删除子菜单出错');window.close();</script>");
			}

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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
