/*
 * Lists warehouses in productListRp. The list is filtered by name and keeper substrings from the
 * query string, or is unfiltered when that is not possible. Page_Load tries the filtered query and
 * falls back to storageList on any exception. The fallback also covers requests where either
 * parameter is absent.
 */
using System;
using System.Web;
using System.Data ;
using functionClass ;

namespace soltaTra.storageManage
{
	/// <summary>
	/// 仓库列表
	/// </summary>
	public class storage_List : System.Web.UI.Page
	{
        #region 声明变量
        private DataBaseLink db = new DataBaseLink() ;
        protected System.Web.UI.WebControls.Repeater productListRp;
        #endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
            try 
            {
                //接收传入的信息
                string strStorageName = Request.QueryString["storageName"].ToString().Trim() ;
                // A missing parameter makes ToString throw NullReferenceException, which sends
                // control to the catch and the full list.
                string strStoragePeople = Request.QueryString["storagePeople"].ToString().Trim();
                queryStorageList(strStorageName, strStoragePeople);
            } 
            catch (Exception)
            {
                storageList();
            }
        }

		#region 仓库列表
		public void storageList()
		{
			string sqlstr = "select * from storage ";
			DataTable dt = db.ExecuteQueryReturnTable(sqlstr);
			productListRp.DataSource = dt;
			productListRp.DataBind();
		}
		#endregion 仓库列表结束

        public void queryStorageList(string storageName, string storagePeople)
        {
            string sqlstr = "select * from storage where 1=1 ";
            // The leading where 1=1 lets each filter be appended with " and" whether or not the
            // other was added. An empty value adds no filter, so two empty values return every
            // row.
            if (storageName.ToString().Trim() != "") sqlstr = sqlstr + " and storageName like '%" + storageName.Replace("'", "''") + "%'";
            // Example: a'b becomes like '%a''b%'. Doubling the quote keeps the value inside the
            // SQL literal.
            if (storagePeople != "") sqlstr = sqlstr + " and storagePeople like '%" + storagePeople.Replace("'", "''") + "%'";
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
