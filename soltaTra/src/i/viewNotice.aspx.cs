/*
 * Shows one notice by the id query value and marks it read. The id goes through Convert.ToInt32
 * before it is put into either SQL string, so only an integer reaches the database. A non-numeric
 * id throws, and a missing id converts to 0. Every error is shown in an alert, and then the window
 * closes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;
namespace soltaTra.i
{
	/// <summary>
	/// viewNotice 的摘要说明。
	/// </summary>
	public class viewNotice : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label noticeTitle;
		protected System.Web.UI.WebControls.Label noticeContents;
		protected System.Web.UI.WebControls.Label noticeGrade;
		protected System.Web.UI.WebControls.Label noticeCRDate;

        functionClass.DataBaseLink db = new DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			//显示公告详细情况

			try
			{
				string sql = "select * from oa_notice" + 
							 " where formid = " + 
							 System.Convert.ToInt32(Request.QueryString["id"]) + "";
				DataTable dt = db.ExecuteQueryReturnTable(sql);
				string sqlSR = "update oa_notice set status = 'Y'" + 
					           " where formid = " + 
							   System.Convert.ToInt32(Request.QueryString["id"]) + " ";
				// The status update runs before the labels are filled. An id with no row updates
				// nothing, and the Rows[0] read below then throws into the catch.
				db.ExecuteTransaction(sqlSR);


				// Title and contents are HTML-encoded before going into the labels; grade and
				// crDate are shown as stored.
				this.noticeTitle.Text = Server.HtmlEncode(dt.Rows[0]["title"].ToString().Trim());
				this.noticeContents.Text = Server.HtmlEncode(dt.Rows[0]["contents"].ToString().Trim());
				this.noticeGrade.Text = dt.Rows[0]["grade"].ToString().Trim();
				this.noticeCRDate.Text = dt.Rows[0]["crDate"].ToString().Trim();


			}
			catch(Exception err)
			{
				Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(err.Message.ToString().Trim()) + "');window.close();</script>");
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
