/*
 * Popup page that lists every row of the product table in productListRp so one can be chosen. The
 * query result is bound directly, with no column reshaping. On any failure the page alerts and
 * closes its own window.
 */
using System;
using System.Web;
using System.Data ;
using functionClass;

namespace soltaTra.storageManage
{
	/// <summary>
	/// 2006-8-21 弹出窗口选择产品
	/// </summary>
	public class selectProduct : System.Web.UI.Page
	{
		private DataBaseLink db = new DataBaseLink();
        protected System.Web.UI.WebControls.Repeater productListRp;
		private void Page_Load(object sender, System.EventArgs e)
		{
            try 
            {
                string sqlstr = "select * from product" ;
                DataTable dt = db.ExecuteQueryReturnTable(sqlstr);
                productListRp.DataSource = dt;
                productListRp.DataBind();
            }
            catch (Exception)
            {
                // window.close() follows the alert so a failed popup does not stay open empty.
                Response.Write("<script>alert('产品列表初始化出错');window.close();</script>");
            }
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e) {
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
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
