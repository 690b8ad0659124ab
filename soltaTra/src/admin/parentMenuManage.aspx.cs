/*
 * Lists every parentMenu row in the menuListRp repeater, in whatever order the database returns
 * them, since the query has no ORDER BY. Binding runs only on the first request.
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
	/// parentMenuManage.
	/// </summary>
	public class parentMenuManage : System.Web.UI.Page
	{
		//数据库
		dbLable dbaction = new dbLable();
		DataBaseLink db = new DataBaseLink();


		//父菜单
		protected System.Web.UI.WebControls.Repeater menuListRp;
		
		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				//sql
				string sql = "select * from parentMenu"; 
				DataTable dt = db.ExecuteQueryReturnTable(sql);
				
				menuListRp.DataSource = dt;
				menuListRp.DataBind();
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion


	}
}
