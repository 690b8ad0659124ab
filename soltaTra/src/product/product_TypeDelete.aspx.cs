/*
 * Deletes a productType row on every request, with no confirmation step, using the formid from the
 * "id" query value, then reports the outcome in an alert and closes the window.
 */
namespace soltaTra.product
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	product_TypeDelete 的摘要说明。
	/// </summary>
	
	public class product_TypeDelete : System.Web.UI.Page
	{
		functionClass.DataBaseLink db = new functionClass.DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Convert.ToInt32 turns a missing id into 0 and throws FormatException on
				// non-numeric text, which reaches the failure alert.
				string sql = "delete from productType where formid = "+Convert.ToInt32(Request.QueryString["id"])+"";
				db.ExecuteTransaction(sql);
				Response.Write("<script>alert('删除产品型号信息成功');window.close();</script>");
			}
			catch(Exception)
			{
				Response.Write("<script>alert('删除产品型号信息失败');window.close();</script>");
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
