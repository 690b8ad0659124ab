/*
 * Lists employees in a repeater, showing department and area by name and status as text. When both
 * deptID and areaID are in the query string, navEmployeeLoad filters by them; otherwise
 * employeeLoad lists everyone. Both build the same six-column string table row by row, run two
 * extra lookups per employee, and bind the result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;
namespace soltaTra.sysManage
{
	/// <summary>
	/// employeeList 的摘要说明。
	/// </summary>
	public class employeeList : System.Web.UI.Page
	{
		private functionClass.DataBaseLink db = new functionClass.DataBaseLink();	
		private functionClass.dbLable dbAction = new functionClass.dbLable();
		protected System.Web.UI.WebControls.Repeater employeeListRp;

		#region 页面载入
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					// A missing key gives null, and calling ToString on it throws, so the inner
					// catch falls back to the full list. Any other failure inside navEmployeeLoad
					// takes the same fallback.
					string deptID = Request.QueryString["deptID"].ToString().Trim();
					string areaID = Request.QueryString["areaID"].ToString().Trim();
					navEmployeeLoad(deptID,areaID);
				}
				catch(System.Exception)
				{
					employeeLoad();
				}
			}
			catch(System.Exception)
			{
				// This is reached only when the fallback employeeLoad fails as well.
				Response.Write("<script>alert('员工列表信息初始化出错');</script>");
			}
		}
		#endregion

		#region 导航区域的员工信息加载
		/// <summary>
		/// 导航区域的员工信息加载
		/// </summary>
		/// <param name="deptID"></param>
		/// <param name="areaID"></param>
		public void navEmployeeLoad(string deptID,string areaID)
		{
			// 'where 1=1' lets each filter be appended with ' and ...' whether or not an earlier
			// one was added. With both values empty, as in ?deptID=&areaID=, every employee is
			// listed.
			string sqlString = "select * from employee where 1=1";
			if(deptID.ToString().Trim()!="")
				sqlString = sqlString + " and deptID = '" + deptID.Replace("'", "''") + "'";
			if(areaID!="")
				sqlString = sqlString + "  and areaID = '" + areaID.Replace("'", "''") + "'";

			DataTable dt = db.ExecuteQueryReturnTable(sqlString);
			DataTable returnEmployeeDt = new DataTable();
			// These six string columns are the fields the repeater receives for each employee.
			returnEmployeeDt.Columns.Add(new DataColumn("formID"));
			returnEmployeeDt.Columns.Add(new DataColumn("employeeID"));
			returnEmployeeDt.Columns.Add(new DataColumn("employeeName"));
			returnEmployeeDt.Columns.Add(new DataColumn("deptName"));
			returnEmployeeDt.Columns.Add(new DataColumn("areaName"));
			returnEmployeeDt.Columns.Add(new DataColumn("status"));
			// An empty result skips the loop and binds an empty table, so the repeater shows no
			// rows.
			if(dt.Rows.Count>0)
			{
				for(int i=0;i<dt.Rows.Count;i++)
				{
					DataRow dr = returnEmployeeDt.NewRow();
					dr["formID"] = dt.Rows[i]["formID"].ToString().Trim();
					dr["employeeID"] = dt.Rows[i]["employeeid"].ToString().Trim();
					dr["employeeName"] = dt.Rows[i]["employeeName"].ToString().Trim();

					string deptString = "select * from dept where deptid=@deptid";
					// Each employee costs one dept query and one area query. An employee whose
					// deptid or areaid matches no row throws at Rows[0], which sends the whole
					// page to the fallback or to the error alert.
					DataTable tempDeptDt = db.ExecuteQueryReturnTable(deptString, new SqlParameter("@deptid", dt.Rows[i]["deptid"].ToString().Trim()));
					dr["deptName"] = tempDeptDt.Rows[0]["deptName"].ToString().Trim();
					
					string areaString = "select * from area where areaid=@areaid";
					DataTable tempAreaDt = db.ExecuteQueryReturnTable(areaString, new SqlParameter("@areaid", dt.Rows[i]["areaid"].ToString().Trim()));
					dr["areaName"] = tempAreaDt.Rows[0]["areaName"].ToString().Trim();

					// Any status other than 'Y', including an empty one, is shown as disabled.
					if(dt.Rows[i]["status"].ToString().Trim()=="Y")
						dr["status"] = "正常";
					else
						dr["status"] = "禁用";
					returnEmployeeDt.Rows.Add(dr);
				}

			}
			employeeListRp.DataSource	= returnEmployeeDt.DefaultView; 
			employeeListRp.DataBind();			
		}
		#endregion

		#region 函数，员工信息载入
		/// <summary>
		/// 员工信息载入
		/// </summary>
		public void employeeLoad()
		{
			// This path is unfiltered: every employee gets the same lookups, and a missing dept or
			// area row causes the same failure as in navEmployeeLoad.
			string sqlString = "select * from employee";
			DataTable dt = db.ExecuteQueryReturnTable(sqlString);
			DataTable returnEmployeeDt = new DataTable();
			returnEmployeeDt.Columns.Add(new DataColumn("formID"));
			returnEmployeeDt.Columns.Add(new DataColumn("employeeID"));
			returnEmployeeDt.Columns.Add(new DataColumn("employeeName"));
			returnEmployeeDt.Columns.Add(new DataColumn("deptName"));
			returnEmployeeDt.Columns.Add(new DataColumn("areaName"));
			returnEmployeeDt.Columns.Add(new DataColumn("status"));
			if(dt.Rows.Count>0)
			{
				for(int i=0;i<dt.Rows.Count;i++)
				{
					DataRow dr = returnEmployeeDt.NewRow();
					dr["formID"] = dt.Rows[i]["formID"].ToString().Trim();
					dr["employeeID"] = dt.Rows[i]["employeeid"].ToString().Trim();
					dr["employeeName"] = dt.Rows[i]["employeeName"].ToString().Trim();

					string deptString = "select * from dept where deptid=@deptid";
					DataTable tempDeptDt = db.ExecuteQueryReturnTable(deptString, new SqlParameter("@deptid", dt.Rows[i]["deptid"].ToString().Trim()));
					dr["deptName"] = tempDeptDt.Rows[0]["deptName"].ToString().Trim();
					
					string areaString = "select * from area where areaid=@areaid";
					DataTable tempAreaDt = db.ExecuteQueryReturnTable(areaString, new SqlParameter("@areaid", dt.Rows[i]["areaid"].ToString().Trim()));
					dr["areaName"] = tempAreaDt.Rows[0]["areaName"].ToString().Trim();

					if(dt.Rows[i]["status"].ToString().Trim()=="Y")
						dr["status"] = "正常";
					else
						dr["status"] = "禁用";
					returnEmployeeDt.Rows.Add(dr);
				}

			}
			employeeListRp.DataSource	= returnEmployeeDt.DefaultView; 
			employeeListRp.DataBind();			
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
