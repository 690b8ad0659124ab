/*
 * Adds a top-level menu. The first GET shows the next ID from dbAction.getmaxID in parentMenuID.
 * Save rejects an empty name or URL, calls getmaxID again and inserts the row. It then closes the
 * window with an alert, or shows a failure alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



using functionClass;

namespace soltaTra.admin
{
	/// <summary>
	/// parentMenuAdd.
	/// </summary>
	public class parentMenuAdd : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox parentMenuName;
		protected System.Web.UI.WebControls.TextBox parentMenuUrl;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.WebControls.TextBox parentMenuID;

		DataBaseLink db = new DataBaseLink();
		dbLable dbAction = new dbLable();
		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				//取的最大id
				int pid = dbAction.getmaxID("Formid","parentMenu");
				// This ID is only displayed. The insert fetches its own ID at save time, so the
				// two differ if another row was added in between.
				parentMenuID.Text = pid.ToString().Trim();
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
			try
			{
				//必填项为空的时候
				if(parentMenuName.Text.Trim() == "" || parentMenuUrl.Text.Trim() == "")
				{
					//显示对话框
					Response.Write("<script>alert('带*内容为必填项');</script>");
					// Returning here skips the insert and leaves the window open for correction.
					return;
				}

				//取的最大id
				int pid = dbAction.getmaxID("Formid","parentMenu");

				//insert
				string sql = "insert into parentMenu(formid,parentMenuName,parentMenuUrl)"
								+"values("+pid+",'"
								+parentMenuName.Text.Trim().Replace("'","''")+"','"
								+parentMenuUrl.Text.Trim().Replace("'","''")+"')";

				//执行
				db.ExecuteTransaction(sql);

				Response.Write("<script>alert('添加父菜单成功');window.close();</script>");
			}
			catch(Exception)
			{
				// Any exception inside the try, whether from getmaxID or the insert, ends here,
				// and the window stays open.
				Response.Write("<script>alert('添加父菜单失败');</script>");
			}
		}
	}
}
