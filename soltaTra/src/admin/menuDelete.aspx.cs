/*
 * Deletes the childMenu row whose formid is the whole query string, as in menuDelete.aspx?12, and
 * then writes a script that closes the window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



using functionClass;

namespace soltaTra.admin
{
	/// <summary>
	/// menuDelete.
	/// </summary>
	public class menuDelete : System.Web.UI.Page
	{
		DataBaseLink db = new DataBaseLink();
		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			string menuid = Request.ServerVariables["Query_String"].ToString().Trim();
			// Convert.ToInt32 turns the text into a number before it goes into the SQL. An empty,
			// non-numeric or out-of-range query string throws here, and nothing is deleted.
			string sql = "delete from childMenu where formid = "+Convert.ToInt32(menuid)+" ";
			db.ExecuteTransaction(sql);

			Response.Write("<script>window.close();</script>");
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
