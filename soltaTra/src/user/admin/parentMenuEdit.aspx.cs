/*
 * Edits one parent menu chosen by the id query string. First load copies its formid, name and URL
 * into text boxes, and saving updates the name and URL of that row before closing the window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;


namespace soltaTra.user.admin
{
	/// <summary>
	/// parentMenuEdit 的摘要说明。
	/// </summary>
	public class parentMenuEdit : System.Web.UI.Page
	{
		private functionClass.DataBaseLink db = new functionClass.DataBaseLink();	
		private functionClass.dbLable dbAction = new functionClass.dbLable();
		protected System.Web.UI.WebControls.TextBox parentMenuID;
		protected System.Web.UI.WebControls.TextBox parentMenuName;
		protected System.Web.UI.WebControls.TextBox parentMenuUrl;
		protected System.Web.UI.WebControls.Button saveBtn;

		#region 页面载入
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Filling the boxes only on first load keeps typed changes from being replaced by
			// stored values during the save postback.
			if(!this.Page.IsPostBack)
			{
				string fetchSql = "select * from u_parentMenu where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";
				DataTable returnDt = db.ExecuteQueryReturnTable(fetchSql);
				// The formid box is filled for display only; the save takes the target row from
				// the query string, not from this box, so editing the box has no effect.
				parentMenuID.Text = returnDt.Rows[0]["formid"].ToString().Trim();
				parentMenuName.Text = returnDt.Rows[0]["parentMenuName"].ToString().Trim();
				parentMenuUrl.Text = returnDt.Rows[0]["parentMenuUrl"].ToString().Trim();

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
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region 父菜单信息保存
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				string saveSql = "update u_parentMenu set parentMenuName='" + parentMenuName.Text.Trim().Replace("'", "''") + "',parentMenuUrl='" + parentMenuUrl.Text.Trim().Replace("'", "''")
					+ "' where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";
				db.ExecuteTransaction(saveSql);
				Response.Write("<script>alert('父菜单信息保存成功');window.close();</script>");
			}
			catch(System.Exception)
			{
				// On failure the window stays open, unlike the success path, so the edit can be
				// tried again.
				Response.Write("<script>alert('父菜单信息保存出错');</script>");
			}
		}
		#endregion
	}
}
