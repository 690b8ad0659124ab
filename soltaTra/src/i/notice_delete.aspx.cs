/*
 * Deletes the notice named by the id query value and closes the window. If anything fails, it
 * shows an alert first and then closes.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;

namespace soltaTra.i
{
	/// <summary>
	/// notice_delete 的摘要说明。
	/// </summary>
	public class notice_delete : System.Web.UI.Page
	{
		DataBaseLink db = new DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A missing or non-numeric id throws and ends in the catch; the formid goes in
				// as a parameter.
				string formID = Request.QueryString["id"].Trim();
				string sqlstr = "delete from oa_notice where formid=@formid";
				// Convert.ToInt32 runs before the database is touched, so a bad id never reaches
				// the delete.
				db.ExecuteTransaction(sqlstr, new SqlParameter("@formid", Convert.ToInt32(formID)));

				// Closing the window is the only success signal.
				Response.Write("<script>window.close();</script>");
			}
			catch
			{
				// Every exception, from parsing or from the database, ends here with the same
				// message.
				Response.Write("<script>alert('删除公告信息失败');window.close();</script>");
			}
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
