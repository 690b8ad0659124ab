/*
 * Shows a flat list of every child menu paired with its parent's name. loadMenuData reads the
 * parents in descending FormID and runs one childMenu query per parent. It copies each child into
 * a new four-column table, so rows come grouped by parent, highest FormID first. Page_Load binds
 * that table to the repeater on every request.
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
	/// menuManage.
	/// </summary>
	public class menuManage : System.Web.UI.Page
	{
		//菜单...
		protected System.Web.UI.WebControls.Repeater menuListRp;
		dbLable dbaction = new dbLable();
		functionClass.DataBaseLink db = new DataBaseLink();

		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			DataTable dt = loadMenuData();

			menuListRp.DataSource = dt;
			menuListRp.DataBind();
		}


		/// <summary>
		/// 取的所有菜单数据
		/// </summary>
		public DataTable loadMenuData()
		{
			//数据集
			DataTable dt = new DataTable();
			// These column names are what the repeater's markup reads. childMenuUrl is filled from
			// the childMenu table's menuUrl column.
			dt.Columns.Add(new DataColumn("childMenuID"));
			dt.Columns.Add(new DataColumn("parentMenuName"));
			dt.Columns.Add(new DataColumn("childMenuName"));
			dt.Columns.Add(new DataColumn("childMenuUrl"));
		

			//取的父菜单
			string sql = "select * from parentMenu order by FormID desc";
			DataTable pdt = db.ExecuteQueryReturnTable(sql);

			//遍历每一行
			if(pdt.Rows.Count > 0)
			{
				// The page runs one query per parent, so 5 parents make 6 queries in all. A child
				// whose parentMenuID matches no parent row never appears.
				for(int i=0;i<pdt.Rows.Count;i++)
				{
					//取父菜单的formid
					string pformid = pdt.Rows[i]["FormID"].ToString().Trim();
					//检索子菜单表
					string sql2 = "select * from childMenu where parentMenuID = "+Convert.ToInt32(pformid)+"";
					DataTable cdt = db.ExecuteQueryReturnTable(sql2);

					//遍历
					for(int j=0;j<cdt.Rows.Count;j++)
					{
						//新增
						DataRow dr = dt.NewRow();
						// All values are stored as trimmed strings, with DBNull becoming empty.
						dr["childMenuID"] = cdt.Rows[j]["FormID"].ToString().Trim();
						dr["parentMenuName"] = pdt.Rows[i]["parentMenuName"].ToString().Trim();
						dr["childMenuName"] = cdt.Rows[j]["childMenuName"].ToString().Trim();
						dr["childMenuUrl"] = cdt.Rows[j]["menuUrl"].ToString().Trim();
						
						//加入数据集
						dt.Rows.Add(dr);
					}
				}
			}


			//返回
			return dt;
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
