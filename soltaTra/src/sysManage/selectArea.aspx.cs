/*
 * Shows every area in a repeater, reading the area table on each request, postbacks included. A
 * failed query or bind writes an alert instead.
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
	/// 选择所在区域
	/// </summary>
	public class selectArea : System.Web.UI.Page
	{
		private functionClass.DataBaseLink db = new functionClass.DataBaseLink();	
		private functionClass.dbLable dbAction = new functionClass.dbLable();
		protected System.Web.UI.WebControls.Repeater areaListRp;

		#region 页面载入
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				string areaSql = "select * from area ";
				DataTable returnDt = db.ExecuteQueryReturnTable(areaSql);
				// The table's DefaultView is bound, so the repeater receives every column of area
				// in the order the query returned the rows.
				areaListRp.DataSource	= returnDt.DefaultView; 
				areaListRp.DataBind();	
			}
			catch(System.Exception)
			{
				Response.Write("<Script>alert('区域信息初始化出错');</script>");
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
