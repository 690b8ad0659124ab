/*
 * Popup page that binds every row of the storage table, unchanged, to productListRp for choosing a
 * warehouse. Nothing catches a query failure here, so an error ends as an unhandled exception.
 */
using System;
using System.Web;
using System.Data ;
using functionClass ;

namespace soltaTra.storageManage
{
	/// <summary>
    /// 2006-1-13 弹出选择仓库窗口
	/// </summary>
	public class shortStorageList : System.Web.UI.Page
	{
        private DataBaseLink db = new DataBaseLink();
        protected System.Web.UI.WebControls.Repeater productListRp;
		private void Page_Load(object sender, System.EventArgs e)
		{
            // No filter or ordering, so rows come in whatever order the database returns them.
            string sqlstr = "select * from storage ";
            DataTable dt = db.ExecuteQueryReturnTable(sqlstr);
            productListRp.DataSource = dt;
            productListRp.DataBind();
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
