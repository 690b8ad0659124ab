/*
 * Views or edits one child menu. The query string looks like mode=view/12: the part before '/'
 * gives the mode after its '=', and the part after '/' is the child's formid. The first GET loads
 * the child row and its parent row, binds the full parent list and selects the current parent. In
 * view mode the boxes are read-only and Save is hidden. Save parses the id again and updates
 * parent, name and URL.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



using functionClass;



namespace soltaTra.admin
{
	/// <summary>
	/// menuEdit.
	/// </summary>
	public class menuEdit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox childMenu;
		protected System.Web.UI.WebControls.TextBox menuUrl;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.WebControls.DropDownList parentMenuList;

		//数据库句柄
		DataBaseLink db = new DataBaseLink();

		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Filling only on the first request lets the posted edits reach saveBtn_Click. The
			// query string is still there on postback, so saveBtn_Click can parse the id again.
			if(!Page.IsPostBack)
			{
				//取的子菜单id
				string menuData = Request.ServerVariables["Query_String"].ToString().Trim();
				//分割页面传过来的字符串
				string[] mn = menuData.Split('/');
				//此菜单类型参数
				string menuTypeData = mn[0];
				//得到类型
				string[] type = menuTypeData.Split('=');
				//此菜单类型
				string menutype = type[1].ToString().Trim();
				//如果为查看
				if(menutype == "view")
				{
					// Only the exact value "view" locks the form. Any other mode after '=' leaves
					// it editable.
					childMenu.ReadOnly = true;
					menuUrl.ReadOnly = true;
					//隐藏保存按钮
					saveBtn.Visible = false;
				}

				//查询子菜单表
				string csql = "select * from childMenu where formid = "+Convert.ToInt32(mn[1])+" ";
				DataTable cdt = db.ExecuteQueryReturnTable(csql);

				// The child row must exist, because row 0 is read without a check. Its
				// parentMenuID then picks the parent row, which must exist too, or pdt.Rows[0]
				// throws.
				string parentid = cdt.Rows[0]["parentMenuID"].ToString().Trim();
				//检索父菜单
				string psql = "select * from parentMenu where formid = "+Convert.ToInt32(parentid)+" ";
				DataTable pdt = db.ExecuteQueryReturnTable(psql);
			
				string pname = pdt.Rows[0]["parentMenuName"].ToString().Trim();

				string cname = cdt.Rows[0]["childMenuName"].ToString().Trim();
				string Url = cdt.Rows[0]["menuUrl"].ToString().Trim();

				//检索父菜单表
				string psql2 = "select * from parentMenu order by FormID asc";
				DataTable pdt2 = db.ExecuteQueryReturnTable(psql2);			

				//绑定
				parentMenuList.DataSource = pdt2;
				parentMenuList.DataTextField = "parentMenuName";
				parentMenuList.DataValueField = "FormID";
				parentMenuList.DataBind();
				// FindByValue compares text, so the child's parentMenuID string must match a bound
				// FormID exactly. With a missing parent, the earlier pdt.Rows[0] has already
				// thrown.
				parentMenuList.Items.FindByValue(parentid).Selected=true;


				childMenu.Text = cname;
				menuUrl.Text = Url;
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
		/// 保存....
		/// </summary>
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			//取的子菜单id
			string menuData = Request.ServerVariables["Query_String"].ToString().Trim();
			//分割页面传过来的字符串
			string[] mn = menuData.Split('/');
			//此菜单id
			string menuid = mn[1];

			//构造更新字符
			string updateSql = "update childMenu set parentMenuID = "+Convert.ToInt32(parentMenuList.SelectedValue)+""
							+",childMenuName='"+childMenu.Text.ToString().Trim().Replace("'","''")
							+"',menuUrl='"+menuUrl.Text.ToString().Trim().Replace("'","''")
							+"' where formid = "+Convert.ToInt32(menuid)+"";
			//执行
			db.ExecuteTransaction(updateSql);
			
			// The key "Close" keeps this script from being registered twice in one response.
			RegisterStartupScript("Close", "<script language='javascript'>window.close();window.returnValue=true;</script>");
		}
	}
}
