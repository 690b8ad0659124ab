/*
 * Deletes the productGroup row whose formid is the entire raw query string and closes the window.
 * On failure it shows an alert but leaves the window open.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;
namespace soltaTra.product
{
	/// <summary>
	/// product_deleteGroup 的摘要说明。
	/// </summary>
	public class product_deleteGroup : System.Web.UI.Page
	{
		
		DataBaseLink db = new DataBaseLink();
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A query of ?7 deletes formid 7. Anything else, such as id=7 or an empty string,
				// throws in Convert.ToInt32 and reaches the alert.
				string id = Request.ServerVariables["Query_String"].ToString().Trim();
				string sql = "delete from productGroup where formid = " + System.Convert.ToInt32(id) + "";
				db.ExecuteQueryReturnTable(sql);
				Response.Write("<script>window.close();</script>");

			}
			catch
			{
				Response.Write("<script>alert('删除产品组信息出错');</script>");
			}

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
