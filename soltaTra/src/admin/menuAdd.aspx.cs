/*
 * Adds a child menu entry. The first GET fills parentMenuList with every parentMenu row in
 * ascending FormID, showing parentMenuName and holding FormID as the value. Save checks the name
 * and takes a new ID from dbAction.getmaxID. It then inserts the row under the selected parent and
 * closes the window with an alert.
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
	/// menuAdd.
	/// </summary>
	public class menuAdd : System.Web.UI.Page
	{
		/// <summary>
		/// Each item's value is a parent FormID. saveBtn_Click converts it with Convert.ToInt32 and
		/// stores it as parentMenuID.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList parentMenuList;
		protected System.Web.UI.WebControls.TextBox childMenu;
		protected System.Web.UI.WebControls.TextBox menuUrl;
		protected System.Web.UI.WebControls.Button saveBtn;
		
		//数据库
		dbLable dbAction = new dbLable();
		functionClass.DataBaseLink db = new DataBaseLink();

		/// <summary>
		/// 页面装载....
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Binding only on the first request keeps the user's chosen parent across the
			// postback, because rebinding would reset the selection.
			if(!Page.IsPostBack)
			{
				string sql = "select * from parentMenu order by FormID asc";
				DataTable dt = db.ExecuteQueryReturnTable(sql);

				parentMenuList.DataSource = dt;
				parentMenuList.DataTextField = "parentMenuName";
				parentMenuList.DataValueField = "FormID";
				parentMenuList.DataBind();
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
			// Only the name is required. An empty parent list makes the Convert.ToInt32 of
			// SelectedValue throw.
			if(childMenu.Text.Trim() != "")
			{
				//查询下ID最大值
				int menuid = dbAction.getmaxID("FormID","childMenu");


				//插入
				string sql = "insert into childMenu(formid,parentMenuID,childMenuName,menuUrl)"
							+"values("+menuid+","
							+Convert.ToInt32(parentMenuList.SelectedValue)+",'"
							+childMenu.Text.ToString().Trim().Replace("'","''")+"','"
							+menuUrl.Text.ToString().Trim().Replace("'","''")+"')";


				//执行
				db.ExecuteTransaction(sql);

				//显示
				Response.Write("<script>alert('添加成功');window.close();</script>");

			}
			else
			{
				//不可为空
				Response.Write("<script>alert('子菜单名称不可为空!');</script>");
			}
		}
	}
}
