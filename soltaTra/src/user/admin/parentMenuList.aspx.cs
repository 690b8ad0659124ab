/*
 * Shows all parent menus in a repeater, reading u_parentMenu only on first load.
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
	/// parentMenuList 的摘要说明。
	/// </summary>
	public class parentMenuList : System.Web.UI.Page
	{
		private functionClass.dbLable dbaction = new dbLable();
		private functionClass.DataBaseLink db = new DataBaseLink();

		#region 菜单信息Repeater
		protected System.Web.UI.WebControls.Repeater menuListRp;
		#endregion
		#region 数据载入
		private void Page_Load(object sender, System.EventArgs e)
		{
			// On postback the repeater is not rebound; when view state is enabled its items are
			// rebuilt from view state, so the list shown is the one from first load.
			if(!this.Page.IsPostBack)
			{

				// There is no ORDER BY, so rows come in whatever order the database returns them.
				string menuSql = "select * from u_parentMenu";
				DataTable menuDt = db.ExecuteQueryReturnTable(menuSql);
				menuListRp.DataSource = menuDt;
				menuListRp.DataBind();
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
