/*
 * Builds a flat table of every child menu paired with its parent menu's name and binds it to a
 * repeater on each request. loadMenuData reads all parent menus in descending FormID order,
 * queries u_childMenu once per parent, and copies the fields into four string columns that the
 * repeater binds to.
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
	/// childMenuList 的摘要说明。
	/// </summary>
	public class childMenuList : System.Web.UI.Page
	{
		private functionClass.dbLable dbaction = new dbLable();
		private functionClass.DataBaseLink db = new DataBaseLink();

		#region 子菜单信息初始化
		/// <summary>
		/// 子菜单信息初始化
		/// </summary>
		public DataTable loadMenuData()
		{
			// The result columns are untyped, so each value is stored as the trimmed string of its
			// source field.
			DataTable returnDt = new DataTable();
			returnDt.Columns.Add(new DataColumn("childMenuID"));
			returnDt.Columns.Add(new DataColumn("parentMenuName"));
			returnDt.Columns.Add(new DataColumn("childMenuName"));
			returnDt.Columns.Add(new DataColumn("childMenuUrl"));

			//查找父菜单
			string parentSql = "select * from u_parentMenu order by FormID desc";
			DataTable parentMenuDt = db.ExecuteQueryReturnTable(parentSql);
			if(parentMenuDt.Rows.Count>0)
			{
				int parentRows = parentMenuDt.Rows.Count;
				// One child query runs per parent, so three parents mean four queries in all;
				// parents without children add no rows, and child rows whose parentMenuID matches
				// no parent never appear.
				for(int i=0;i<parentRows;i++)
				{
					string getChildSql = "select * from u_childMenu where parentMenuID = " 
						+ Convert.ToInt32(parentMenuDt.Rows[i]["FormID"].ToString().Trim()) + "";
					DataTable childDt = db.ExecuteQueryReturnTable(getChildSql);
					for(int j=0;j<childDt.Rows.Count;j++)
					{
						DataRow dr = returnDt.NewRow();
						dr["childMenuID"] = childDt.Rows[j]["FormID"].ToString().Trim();
						dr["parentMenuName"] = parentMenuDt.Rows[i]["parentMenuName"].ToString().Trim();
						dr["childMenuName"] = childDt.Rows[j]["childMenuName"].ToString().Trim();
						dr["childMenuUrl"] = childDt.Rows[j]["menuUrl"].ToString().Trim();
						returnDt.Rows.Add(dr);
					}
				}
			}
			return returnDt;
		}
		#endregion
		#region 页面载入
		/// <summary>
		/// Unlike parentMenuList, this rebinds on postbacks too and has no error handling, so a
		/// database failure escapes Page_Load.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            //子菜单初始化
			DataTable returnDt = loadMenuData();
			menuListRp.DataSource	= returnDt;
			menuListRp.DataBind();	
			
		}
		#endregion
		#region 菜单信息Repeater
		protected System.Web.UI.WebControls.Repeater menuListRp;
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
