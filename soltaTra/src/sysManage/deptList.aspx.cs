/*
 * Shows every row of the dept table in a repeater on each request, postbacks included, because
 * Page_Load calls deptLoad with no IsPostBack check.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;
namespace soltaTra.sysManage
{
	/// <summary>
	/// 部门列表
	/// </summary>
	public class deptList : System.Web.UI.Page
	{
		private functionClass.DataBaseLink db = new functionClass.DataBaseLink();	
		private functionClass.dbLable dbaction = new dbLable();
		protected System.Web.UI.WebControls.Repeater deptListRp;

		#region 页面载入
		private void Page_Load(object sender, System.EventArgs e)
		{
            deptLoad();
		}
		#endregion

		#region 部门信息载入
		/// <summary>
		/// 部门信息载入
		/// </summary>
		public void deptLoad()
		{
			// Every column is selected, so the repeater template can bind any dept field by name.
			string deptSql = "select * from dept ";
			DataTable deptDt = db.ExecuteQueryReturnTable(deptSql);
			// The DefaultView is bound with no sort or filter set, so rows appear in whatever
			// order the query returns them.
			deptListRp.DataSource	= deptDt.DefaultView; 
			deptListRp.DataBind();			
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
