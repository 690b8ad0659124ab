/*
 * Deletes the saleList row whose formid is the id query value, then closes the window; any
 * exception, including one from a non-numeric id, shows an alert and also closes the window.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra.SALE
{
	/// <summary>
	/// saleDelete 的摘要说明。
	/// </summary>
	public class saleDelete : System.Web.UI.Page
	{
        functionClass.DataBaseLink db = new functionClass.DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			try
			{
				// Convert.ToInt32 turns a missing id into 0 and throws FormatException for text
				// such as 12a, so only an integer reaches the SQL.
				string str = "delete from saleList where formid="+Convert.ToInt32(Request.QueryString["id"])+"";
				db.ExecuteTransaction(str);

				Response.Write("<script>window.close();</script>");
			}
			catch(Exception)
			{
				Response.Write("<script>alert('删除销售记录信息出错');window.close();</script>");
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
