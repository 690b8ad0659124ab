/*
 * Edits one parentMenu row chosen by the id query parameter. The first GET fills ID, name and URL
 * from the row. Save updates the name and URL for the same query-string id and then closes the
 * window with an alert, or shows an error alert and stays open. The ID box is displayed but not
 * written back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



using functionClass;

namespace soltaTra.admin
{
	/// <summary>
	/// parentMenuEdit.
	/// </summary>
	public class parentMenuEdit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox parentMenuName;
		protected System.Web.UI.WebControls.TextBox parentMenuUrl;
		protected System.Web.UI.WebControls.TextBox parentMenuID;
		protected System.Web.UI.WebControls.Button saveBtn;

		//数据库
		DataBaseLink db = new DataBaseLink();
		dbLable dbAction = new dbLable();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Loading only once keeps the posted edits for saveBtn_Click.
			if(!Page.IsPostBack)
			{
				//sql
				string sql = "select * from parentMenu where formid="+Convert.ToInt32(Request.QueryString["id"])+"";
				// Row 0 is read without a check. A missing id converts to 0, so unless a row with
				// formid 0 exists, Rows[0] throws.
				DataTable dt = db.ExecuteQueryReturnTable(sql);
				parentMenuID.Text = dt.Rows[0]["formid"].ToString().Trim();
				parentMenuName.Text = dt.Rows[0]["parentMenuName"].ToString().Trim();
				parentMenuUrl.Text = dt.Rows[0]["parentMenuUrl"].ToString().Trim();

			}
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
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// 保存...
		/// </summary>
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			//保存父菜单信息
			try
			{
				//构造sql字符串
				string sql = "update parentMenu set "
							+"parentMenuName='"+parentMenuName.Text.Trim().Replace("'","''")+"',"
							+"parentMenuUrl='"+parentMenuUrl.Text.Trim().Replace("'","''")+"' "
							+"where formid="+Convert.ToInt32(Request.QueryString["id"])+"";
				//执行update
				db.ExecuteTransaction(sql);

				//提示
				Response.Write("<script>alert('父菜单信息保存成功');window.close();</script>");
			}
			catch(Exception)
			{
				// Any exception, from a bad id or from the update, lands here and leaves the
				// window open.
				Response.Write("<script>alert('父菜单信息保存出错');</script>");
			}

		}
	}
}
