/*
 * Shows the stock of one warehouse, summed per product code and type, from the instorage records.
 * Page_Load reads storageName and storageID from the query string and groups that warehouse's
 * instorage rows by pcode and productType. For each group it runs a second query to fetch the
 * display name, type and spec, then binds the assembled table to productStorageRp. There is no
 * try/catch, so a missing query parameter or a failed query raises an unhandled exception.
 */
using System;
using System.Web;
using System.Data ;
using functionClass;
namespace soltaTra.storageManage
{
	/// <summary>
	/// 仓库现有产品一览,从真正大库里面读取数据
	/// </summary>
	public class storageHaveProductDetail : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Repeater productStorageRp;
        private DataBaseLink db = new DataBaseLink();
        /// <summary>
        /// Set from the query string on every request and repeated in each output row's storageName
        /// column.
        /// </summary>
        public string storageName ;
        private void Page_Load(object sender, System.EventArgs e)
        {
            storageName = Request.QueryString["storageName"].ToString().Trim();
            // Example: two rows for this storageID with pcode P1, type T and productNum 3 and 5
            // collapse into one group, P1, T, 8.
            string sqlstr = "select pcode,productType,sum(productNum) as productNum from instorage where storageID = '" + Request.QueryString["storageID"].ToString().Trim().Replace("'", "''") + "' group by pcode,productType";
            DataTable dt = db.ExecuteQueryReturnTable(sqlstr) ;

            DataTable dtNew = new DataTable();
            dtNew.Columns.Add(new DataColumn("FormID"));
            dtNew.Columns.Add(new DataColumn("pCode"));
            dtNew.Columns.Add(new DataColumn("pName"));
            dtNew.Columns.Add(new DataColumn("pType"));
            dtNew.Columns.Add(new DataColumn("pSpec"));
            dtNew.Columns.Add(new DataColumn("storageName"));
            dtNew.Columns.Add(new DataColumn("pNum"));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // This lookup filters on pCode and productType only, not on storageID. Rows[0] is
                // simply the first match the database returns.
                string sqlstr1 = "select * from instorage where pCode = '" + dt.Rows[i]["pCode"].ToString().Trim().Replace("'", "''") + "' and productType = '" + dt.Rows[i]["productType"].ToString().Trim().Replace("'", "''") + "'";
                DataTable dt1 = db.ExecuteQueryReturnTable(sqlstr1);
                DataRow drNew = dtNew.NewRow();
                // FormID is the zero-based loop index, not a database formid, so it numbers rows
                // within this list only.
                drNew["FormID"] = i.ToString().Trim();
                drNew["pCode"] = dt.Rows[i]["pCode"].ToString().Trim();
                drNew["pName"] = dt1.Rows[0]["productName"].ToString().Trim();
                drNew["pType"] = dt1.Rows[0]["productType"].ToString().Trim();
                drNew["pSpec"] = dt1.Rows[0]["productSpec"].ToString().Trim();
                drNew["storageName"] = storageName;
                drNew["pNum"] = dt.Rows[i]["productNum"].ToString().Trim();
                dtNew.Rows.Add(drNew);
            }
            productStorageRp.DataSource = dtNew;
            productStorageRp.DataBind();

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
