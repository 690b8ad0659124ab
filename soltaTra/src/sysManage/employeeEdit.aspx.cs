/*
 * Loads one employee, chosen by the id query string, into an edit form and saves changes back to
 * the employee table. On first load employeeLoad reads the employee row, looks up the department
 * and area names from their IDs, and selects the stored status in the dropdown. On postback
 * saveBtn_Click builds an update statement from the form and changes the password only when a new
 * one was typed. Both paths report their result by writing alert scripts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using functionClass;

namespace soltaTra.sysManage
{
	/// <summary>
	/// employeeEdit 的摘要说明。
	/// </summary>
	public class employeeEdit : System.Web.UI.Page
	{
		private functionClass.DataBaseLink db = new functionClass.DataBaseLink();	
		private functionClass.dbLable dbAction = new functionClass.dbLable();
		protected System.Web.UI.WebControls.TextBox employeeID;
		protected System.Web.UI.WebControls.TextBox employeeName;
		protected System.Web.UI.WebControls.TextBox pwd;
		protected System.Web.UI.WebControls.TextBox dept;
		protected System.Web.UI.WebControls.TextBox deptID;
		protected System.Web.UI.WebControls.TextBox area;
		protected System.Web.UI.WebControls.TextBox areaID;
		protected System.Web.UI.WebControls.DropDownList status;
		protected System.Web.UI.WebControls.Button saveBtn;

		#region 页面载入
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Loading only on the first request keeps the user's edits from being overwritten with
			// database values when the save button posts back.
			if(!this.Page.IsPostBack)
			{
				try
				{
					employeeLoad();
				}
				catch(System.Exception)
				{
					Response.Write("<script>alert('员工信息初始化出错');</script>");
				}
			}
		}
		#endregion
			
		#region 函数:员工信息载入
		/// <summary>
		/// 员工信息载入
		/// </summary>
		public void employeeLoad()
		{
			// Convert.ToInt32 turns a missing id into 0 and throws on non-numeric text; an id that
			// matches no row makes Rows[0] below throw, and Page_Load catches that.
			string sqlString = "select * from employee where formid=" +  Convert.ToInt32(Request.QueryString["id"]) + "";
			DataTable dt = db.ExecuteQueryReturnTable(sqlString);
			employeeID.Text = dt.Rows[0]["employeeID"].ToString().Trim();
			employeeName.Text = dt.Rows[0]["employeeName"].ToString().Trim();
			deptID.Text = dt.Rows[0]["deptID"].ToString().Trim();
			areaID.Text = dt.Rows[0]["areaID"].ToString().Trim();

			// The names are looked up separately because the employee row holds only deptID and
			// areaID; those IDs are passed as SQL parameters rather than concatenated.
			string deptString = "select * from dept where deptID=@deptID";
			DataTable tempDeptDt = db.ExecuteQueryReturnTable(deptString, new SqlParameter("@deptID", dt.Rows[0]["deptID"].ToString().Trim()));
			dept.Text = tempDeptDt.Rows[0]["deptName"].ToString().Trim();

			string areaString = "select * from area where areaID=@areaID";
			DataTable tempAreaDt = db.ExecuteQueryReturnTable(areaString, new SqlParameter("@areaID", dt.Rows[0]["areaID"].ToString().Trim()));
			area.Text = tempAreaDt.Rows[0]["areaName"].ToString().Trim();


			// FindByValue returns null when the stored status is not one of the list items, and
			// setting Selected on null then throws, ending the load with the error alert.
			status.Items.FindByValue(dt.Rows[0]["status"].ToString().Trim()).Selected = true;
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
			this.status.SelectedIndexChanged += new System.EventHandler(this.status_SelectedIndexChanged);
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		#region 员工信息保存
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			try
			{			
				string sqlString = "";
			
				// A blank password box leaves the pwd column untouched; otherwise the MD5 hex hash
				// of the typed text replaces the stored value.
				if(pwd.Text.Trim()!="")
				{
					string pwdMd5 = FormsAuthentication.HashPasswordForStoringInConfigFile(pwd.Text.Trim(),"md5");
					// Text values have single quotes doubled, while formid comes from the query
					// string through Convert.ToInt32, so a missing id makes the where clause
					// target formid 0.
					sqlString = "update employee set employeeID='" + employeeID.Text.Trim().Replace("'", "''") + "',employeeName='" + employeeName.Text.Trim().Replace("'", "''") +
						"',pwd='" + pwdMd5.Trim() + "',deptID='" + deptID.Text.Trim().Replace("'", "''") + "',areaID='" + areaID.Text.Trim().Replace("'", "''")  + "',status='" + status.SelectedValue.ToString().Trim().Replace("'", "''") +
						"' where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";	
				}
				else
				{
					sqlString = "update employee set employeeID='" + employeeID.Text.Trim().Replace("'", "''") + "',employeeName='" + employeeName.Text.Trim().Replace("'", "''") + 
						"',deptID='" + deptID.Text.Trim().Replace("'", "''") + "',areaID='" + areaID.Text.Trim().Replace("'", "''")  + "',status='" + status.SelectedValue.ToString().Trim().Replace("'", "''") +
						"' where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";	
				}
				
				db.ExecuteTransaction(sqlString);
				Response.Write("<script>alert('员工信息保存成功');window.close()</script>");	
			}
			catch(System.Exception)
			{
				Response.Write("<script>alert('员工信息保存出错');</script>");
			}
		}
		#endregion
		private void status_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
