/*
 * Lists every outstorage record, newest formid first, in the outStorageListRp repeater. Page_Load
 * calls outStorageListLoad, which copies seven columns of each row as trimmed strings into a new
 * table and binds it. Any exception is caught and reported as a browser alert. The area column is
 * copied as stored, with no code translation.
 */
using System;
using System.Web;
using System.Data;
using functionClass;

namespace soltaTra.storageManage
{
	/// <summary>
    /// 2006-8-18 产品出库列表
	/// </summary>
	public class productList_OUT : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Repeater outStorageListRp;
        private DataBaseLink db = new DataBaseLink();
        private dbLable dbAction = new dbLable();
		private void Page_Load(object sender, System.EventArgs e)
		{
            try 
            {
                outStorageListLoad() ;
            }
            catch (Exception)
            {
                // Reached on any failure in loading or binding. The alert script is written into
                // the response ahead of the rendered page markup.
                Response.Write("<script>alert('产品出库信息初始化出错');</script>");
            }
		}

        public void outStorageListLoad()
        {
            // Descending formid shows the highest-numbered out-storage records first.
            string sqlstr = "select * from outstorage order by formid desc";
            DataTable dt = db.ExecuteQueryReturnTable(sqlstr);

            DataTable dtNew = new DataTable();
            dtNew.Columns.Add(new DataColumn("Formid"));
            dtNew.Columns.Add(new DataColumn("outStorageID"));
            dtNew.Columns.Add(new DataColumn("productName"));
            dtNew.Columns.Add(new DataColumn("productType"));
            dtNew.Columns.Add(new DataColumn("productSpec"));
            dtNew.Columns.Add(new DataColumn("area" ));
            dtNew.Columns.Add(new DataColumn("productNum"));

            // Each source row becomes exactly one output row in the same order. An empty result
            // binds an empty repeater.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow drNew = dtNew.NewRow();
                // A database null becomes an empty string through ToString, so missing values
                // never throw here.
                drNew["Formid"] = dt.Rows[i]["formid"].ToString().Trim();
                drNew["outStorageID"] = dt.Rows[i]["outstorageID"].ToString().Trim();
                drNew["productName"] = dt.Rows[i]["productName"].ToString().Trim();
                drNew["productType"] = dt.Rows[i]["productType"].ToString().Trim();
                drNew["productSpec"] = dt.Rows[i]["productSpec"].ToString().Trim();
                // area is passed through as stored, trimmed but not mapped to any name.
                drNew["area"] = dt.Rows[i]["area"].ToString().Trim();
                drNew["productNum"] = dt.Rows[i]["productNum"].ToString().Trim();
                dtNew.Rows.Add(drNew);
            }
            outStorageListRp.DataSource = dtNew ;
            outStorageListRp.DataBind();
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
