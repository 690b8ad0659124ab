/*
 * Adds a child menu entry under a chosen parent menu. On first load the parent dropdown is filled
 * from u_parentMenu, showing parentMenuName with FormID as each item's value. On save the child
 * name is required, a formid comes from getmaxID, and one u_childMenu row is inserted with the
 * selected parent, the name and the URL. Success and failure both show an alert and close the
 * window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using functionClass;

namespace soltaTra.user.admin
{
	/// <summary>
	/// childMenuAdd 的摘要说明。
	/// </summary>
	public class childMenuAdd : System.Web.UI.Page
	{
		private functionClass.DataBaseLink db = new functionClass.DataBaseLink();	
		private functionClass.dbLable dbAction = new functionClass.dbLable();
		protected System.Web.UI.WebControls.DropDownList parentMenuList;
		protected System.Web.UI.WebControls.TextBox childMenu;
		protected System.Web.UI.WebControls.TextBox menuUrl;
		protected System.Web.UI.WebControls.Button saveBtn;

		#region 页面载入
		private void Page_Load(object sender, System.EventArgs e)
		{
            // The dropdown is filled only on first load, so the user's selection survives the
            // postback from the save button; rebinding would reset it.
            if (!this.Page.IsPostBack)
			{
				string menuSql = "select * from u_parentMenu";
				DataTable menuDt = new DataTable();
				menuDt = db.ExecuteQueryReturnTable(menuSql);
				parentMenuList.DataSource = menuDt;
				parentMenuList.DataTextField = "parentMenuName";
				parentMenuList.DataValueField = "FormID";
				parentMenuList.DataBind();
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
		/// <summary>
		/// 保存子菜单
		/// </summary>
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(childMenu.Text.Trim() == "")
				{
					Response.Write("<script>alert('带*内容为必填项');</script>");
					return;
				}

				int formID = dbAction.getmaxID("formid","u_childMenu");
				// The selected parent's FormID is written as parentMenuID, and the URL may be
				// empty because only the child name is checked; single quotes in text are doubled.
				string insertSql = "insert into u_childMenu(formid,parentMenuID,childMenuName,menuUrl)values(" + 
					formID + ",'" + parentMenuList.SelectedValue.ToString().Trim().Replace("'", "''") + "','" + childMenu.Text.ToString().Trim().Replace("'", "''") + "','" + 
					menuUrl.Text.ToString().Trim().Replace("'", "''") + "')";
				db.ExecuteTransaction(insertSql);
				Response.Write("<script>alert('添加成功');window.close();</script>");
			}
			catch(System.Exception)
			{
				Response.Write("<script>alert('添加失败');window.close();</script>");
			}
		}
	}
}
