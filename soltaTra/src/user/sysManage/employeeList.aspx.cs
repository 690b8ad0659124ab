/*
 * Lists the employees of the signed-in user's area, taken from Session, in a repeater with
 * department and area names and a status text. When both employeeID and employeeName are in the
 * query string, navEmployeeLoad narrows the list by exact ID and by name fragment. Otherwise
 * employeeLoad lists the whole area. Both build the same six-column table with one dept lookup and
 * one area lookup per employee.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using functionClass;


namespace soltaTra.user.sysManage
{
	public class employeeList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater employeeListRp;
	

		DataBaseLink db = new DataBaseLink();
		dbLable dbAction = new dbLable();
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					// A missing key gives null and ToString throws, so the catch falls back to the
					// whole area. Any error inside navEmployeeLoad takes the same fallback.
					string actionEmployeeID = Request.QueryString["employeeID"].ToString().Trim();
					string actionEmployeeName = Request.QueryString["employeeName"].ToString().Trim();
					navEmployeeLoad(actionEmployeeID,actionEmployeeName);
				}
				catch(Exception)
				{
					employeeLoad();
				}
			}
			catch(Exception)
			{
				// This is reached when employeeLoad fails too, for example when Session holds no
				// areaID.
				Response.Write("<script>alert('员工列表信息初始化出错');</script>");
			}
		}

		public void navEmployeeLoad(string employeeID,string employeeName)
		{
			// The area filter always applies, so an empty employeeID and employeeName, as in
			// ?employeeID=&employeeName=, give the same list as employeeLoad.
			string sql="select * from employee where areaid = '" + Session["areaID"].ToString().Trim() + "'";
			if(employeeID.ToString().Trim()!= "")
				sql = sql + " and employeeID = '" + employeeID.Replace("'", "''") + "'";
			if(employeeName != "")
				sql = sql + "  and employeeName like  '%" + employeeName.Replace("'", "''") + "%'";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			DataTable dttemp = new DataTable();
			dttemp.Columns.Add(new DataColumn("formID"));
			dttemp.Columns.Add(new DataColumn("employeeID"));
			dttemp.Columns.Add(new DataColumn("employeeName"));
			dttemp.Columns.Add(new DataColumn("deptName"));
			dttemp.Columns.Add(new DataColumn("areaName"));
			dttemp.Columns.Add(new DataColumn("status"));
			if(dt.Rows.Count >0)
			{
				for(int i = 0;i<dt.Rows.Count;i++)
				{
					DataRow dr = dttemp.NewRow();
					dr["formID"] = dt.Rows[i]["formID"].ToString().Trim();
					dr["employeeID"] = dt.Rows[i]["employeeid"].ToString().Trim();
					dr["employeeName"] = dt.Rows[i]["employeeName"].ToString().Trim();
					string sql_dept = "select * from dept where deptid=@deptid";
					DataTable dt_dept = db.ExecuteQueryReturnTable(sql_dept, new SqlParameter("@deptid", dt.Rows[i]["deptid"].ToString().Trim()));
					// An employee with no dept row keeps an empty deptName instead of failing. A
					// missing area row still throws at Rows[0].
					if(dt_dept.Rows.Count > 0)
						dr["deptName"] = dt_dept.Rows[0]["deptName"].ToString().Trim();
					string sql_area = "select * from area where areaid=@areaid";
					DataTable dt_area = db.ExecuteQueryReturnTable(sql_area, new SqlParameter("@areaid", dt.Rows[i]["areaid"].ToString().Trim()));
					dr["areaName"] = dt_area.Rows[0]["areaName"].ToString().Trim();
					// Anything other than 'Y' is shown as disabled.
					if(dt.Rows[i]["status"].ToString().Trim() == "Y")
						dr["status"] = "正常";
					else
						dr["status"] = "禁用";
					dttemp.Rows.Add(dr);
				}
			}
			// The table itself is bound, with rows in the order the employee query returned them.
			employeeListRp.DataSource = dttemp;
			employeeListRp.DataBind();
		}

		public void employeeLoad()
		{
			// This builds the same table as navEmployeeLoad, with only the area filter applied.
			string sql="select * from employee where areaid = '" + Session["areaID"].ToString().Trim() + "'";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			DataTable dttemp = new DataTable();
			dttemp.Columns.Add(new DataColumn("formID"));
			dttemp.Columns.Add(new DataColumn("employeeID"));
			dttemp.Columns.Add(new DataColumn("employeeName"));
			dttemp.Columns.Add(new DataColumn("deptName"));
			dttemp.Columns.Add(new DataColumn("areaName"));
			dttemp.Columns.Add(new DataColumn("status"));
			if(dt.Rows.Count >0)
			{
				for(int i = 0;i<dt.Rows.Count;i++)
				{
					DataRow dr = dttemp.NewRow();
					dr["formID"] = dt.Rows[i]["formID"].ToString().Trim();
					dr["employeeID"] = dt.Rows[i]["employeeid"].ToString().Trim();
					dr["employeeName"] = dt.Rows[i]["employeeName"].ToString().Trim();
					string sql_dept = "select * from dept where deptid=@deptid";
					DataTable dt_dept = db.ExecuteQueryReturnTable(sql_dept, new SqlParameter("@deptid", dt.Rows[i]["deptid"].ToString().Trim()));
					if(dt_dept.Rows.Count > 0)
						dr["deptName"] = dt_dept.Rows[0]["deptName"].ToString().Trim();
					string sql_area = "select * from area where areaid=@areaid";
					DataTable dt_area = db.ExecuteQueryReturnTable(sql_area, new SqlParameter("@areaid", dt.Rows[i]["areaid"].ToString().Trim()));
					dr["areaName"] = dt_area.Rows[0]["areaName"].ToString().Trim();
					if(dt.Rows[i]["status"].ToString().Trim() == "Y")
						dr["status"] = "正常";
					else
						dr["status"] = "禁用";
					dttemp.Rows.Add(dr);
				}
			}
			employeeListRp.DataSource = dttemp;
			employeeListRp.DataBind();
		}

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
