/*
 * Lists the child menu entries whose parentMenuID is '8' in the menuRpList repeater. The query
 * runs on every request, postbacks included, through DataBaseLink.ExecuteQueryReturnTable.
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
	/// admin_left.
	/// </summary>
	public class admin_left : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater menuRpList;

		//数据库句柄
		private DataBaseLink db = new DataBaseLink();

		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//查询....
			string sql = "select * from childMenu where parentMenuID = '8'";
			DataTable dt = db.ExecuteQueryReturnTable(sql);


			// The query's table is bound as it is, and the repeater's markup picks which columns
			// to show. An empty table renders no items.
			menuRpList.DataSource = dt;
			menuRpList.DataBind();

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
