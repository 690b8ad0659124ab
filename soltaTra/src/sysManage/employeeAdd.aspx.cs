/*
 * Collects a new employee's ID, name, password, department, area and status from a form, and
 * inserts one employee row when the save button is clicked. Nothing runs on first load.
 * saveBtn_Click checks the required fields, hashes the password, takes the new formid from
 * getmaxID and writes the row through ExecuteTransaction. The outcome is reported by writing an
 * alert script into the response.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;
using System.Web.Security;
namespace soltaTra.sysManage
{
	/// <summary>
	/// employeeAdd 的摘要说明。
	/// </summary>
	public class employeeAdd : System.Web.UI.Page
	{
		private functionClass.DataBaseLink db = new functionClass.DataBaseLink();	
		private functionClass.dbLable dbAction = new functionClass.dbLable();
		protected System.Web.UI.WebControls.TextBox employeeID;
		protected System.Web.UI.WebControls.TextBox employeeName;
		protected System.Web.UI.WebControls.TextBox pwd;
		protected System.Web.UI.WebControls.TextBox dept;
		protected System.Web.UI.WebControls.DropDownList status;
		protected System.Web.UI.WebControls.TextBox deptID;
		protected System.Web.UI.WebControls.TextBox area;
		protected System.Web.UI.WebControls.TextBox areaID;
		protected System.Web.UI.WebControls.Button saveBtn;

		#region 页面载入
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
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
		#region 员工信息保存
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The required check looks at the dept and area boxes, but the insert stores the
				// deptID and areaID boxes, so an ID box can be empty while its name box is filled.
				if(employeeID.Text.Trim() == "" || employeeName.Text.Trim() == "" || dept.Text.Trim() == "" || area.Text.Trim() == "") 
				{
					Response.Write("<script>alert('带*内容为必填项');</script>");
					return;
				}

				int formID = dbAction.getmaxID("formid", "employee");
				// The trimmed password is stored as the MD5 hex digest that
				// HashPasswordForStoringInConfigFile returns; an empty password is not rejected
				// and is hashed like any other.
				string pwdMd5 = FormsAuthentication.HashPasswordForStoringInConfigFile(pwd.Text.Trim(),"md5");

				// Each text value has its single quotes doubled so it stays inside its SQL string
				// literal, e.g. O'Brien becomes O''Brien; formid is an int and goes in unquoted.
				string insertSql = "insert into employee(formid,employeeid,pwd,employeeName,deptID,areaID,status)values(" +
						formID + ",'" + employeeID.Text.Trim().Replace("'", "''") + "','" + pwdMd5 + "','" + employeeName.Text.Trim().Replace("'", "''") + "','" +
						deptID.Text.Trim().Replace("'", "''") + "','" + areaID.Text.Replace("'", "''") + "','" + status.SelectedValue.ToString().Trim().Replace("'", "''") + "')";

				db.ExecuteTransaction(insertSql);
				Response.Write("<script>alert('添加员工信息成功');window.close();</script>");

			}
			catch(System.Exception)
			{
				// Any failure, whether from getmaxID, hashing or the insert, ends here and shows a
				// generic alert without the exception text; the window stays open, so the form can
				// be submitted again.
				Response.Write("<script>alert('添加员工信息出错');</script>");
			}
		}
		#endregion

	}
}
