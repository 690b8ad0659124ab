/*
 * Edits one child menu entry chosen by the id query string. First load reads the child row and its
 * parent row, fills the parent dropdown from all parent menus in FormID order, and preselects the
 * current parent. It then fills the name and URL boxes. Saving writes the selected parent, name
 * and URL back to that row and closes the window whether it succeeds or fails.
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
	/// childMenuEdit 的摘要说明。
	/// </summary>
	public class childMenuEdit : System.Web.UI.Page
	{
		private functionClass.DataBaseLink db = new functionClass.DataBaseLink();	
		protected System.Web.UI.WebControls.DropDownList parentMenuList;
		protected System.Web.UI.WebControls.TextBox childMenu;
		protected System.Web.UI.WebControls.TextBox menuUrl;
		protected System.Web.UI.WebControls.Button saveBtn;

		#region 页面载入
		private void Page_Load(object sender, System.EventArgs e)
		{
            if(!this.Page.IsPostBack)
			{
				string menuID = Request.QueryString["id"];
				string menuSql = "select * from u_childMenu where formid = " + Convert.ToInt32(menuID) + " ";
				DataTable returnDt = db.ExecuteQueryReturnTable(menuSql);
				string parentMenuID = returnDt.Rows[0]["parentMenuID"].ToString().Trim();
				// Convert.ToInt32 throws if the stored parentMenuID is not numeric, and a parent
				// with no row makes pDt.Rows[0] throw; there is no try here, so either error
				// escapes Page_Load.
				string findParentMenuSql = "select * from u_parentMenu where formid = " + Convert.ToInt32(parentMenuID) + " ";
				DataTable pDt = db.ExecuteQueryReturnTable(findParentMenuSql);
				string parentMenuName = pDt.Rows[0]["parentMenuName"].ToString().Trim();
				string childMenuName = returnDt.Rows[0]["childMenuName"].ToString().Trim();
				string childMenuUrl = returnDt.Rows[0]["menuUrl"].ToString().Trim();

				
				//父菜单加载
				string getSql = "select * from u_parentMenu order by FormID asc";
				DataTable getDt = db.ExecuteQueryReturnTable(getSql);
				parentMenuList.DataSource = getDt;
				parentMenuList.DataTextField = "parentMenuName";
				parentMenuList.DataValueField = "FormID";
				parentMenuList.DataBind();
				// FindByValue needs parentMenuID to match a FormID string exactly; on a mismatch
				// it returns null and the Selected assignment throws.
				parentMenuList.Items.FindByValue(parentMenuID).Selected = true;

				//赋值
				this.childMenu.Text = childMenuName;
				this.menuUrl.Text = childMenuUrl;
					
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
		#region 保存子菜单信息
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				string	id		=		Request.QueryString["id"];
				// parentMenuID is written as an integer from the dropdown value, while name and
				// URL have single quotes doubled; a missing id makes the where clause target
				// formid 0.
				string updateSql = "update u_childMenu set parentMenuID = " + Convert.ToInt32(parentMenuList.SelectedValue) + ",childMenuName='" + childMenu.Text.ToString().Trim().Replace("'", "''") + "',menuUrl='" + menuUrl.Text.ToString().Trim().Replace("'", "''")	+"' where formid = " + Convert.ToInt32(id) + "";
				db.ExecuteTransaction(updateSql);
				Response.Write("<script>alert('子菜单信息保存成功');window.close();</script>");
			}
			catch(System.Exception)
			{
            	Response.Write("<script>alert('子菜单信息保存失败');window.close();</script>");
			}
		}
		#endregion
	}
}
