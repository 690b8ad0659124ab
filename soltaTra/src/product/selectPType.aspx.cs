/*
 * Binds all productType rows to productTypeListRp on each request; if the query or binding throws,
 * the catch writes an alert that closes the window.
 */
namespace soltaTra.product
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	/// <summary>
	///	selectPType 的摘要说明。
	/// </summary>
	
	public class selectPType : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater productTypeListRp;

		functionClass.DataBaseLink db = new functionClass.DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// No filter or ordering, so every type appears in database order, and an empty
				// table yields an empty list.
				string sql = "select * from productType";
				DataTable dt = db.ExecuteQueryReturnTable(sql);
				productTypeListRp.DataSource = dt;
				productTypeListRp.DataBind();
			}
			catch(Exception)
			{
				Response.Write("<script>alert('产品型号初始化出错');window.close();</script>");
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
