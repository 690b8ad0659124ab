/*
 * Lists every instorage record, newest formid first, in the inStorageListRp repeater. Page_Load
 * calls inStorageListLoad, which reads the rows, copies seven columns as trimmed strings into a
 * new table and binds that table. Any exception on the way is caught and turned into a browser
 * alert. The copy step also turns the numeric toclass code into a destination label.
 */
using System;
using System.Web;
using System.Data ;
using functionClass;

namespace soltaTra.storageManage
{
	/// <summary>
    /// 2006-8-18 产品入库信息列表
	/// </summary>
	public class productList_IN : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Repeater inStorageListRp;
		private DataBaseLink db = new DataBaseLink();
        private dbLable dbAction = new dbLable() ;
		private void Page_Load(object sender, System.EventArgs e)
		{
            try 
            {
                inStorageListLoad() ;
            }
            catch (Exception)
            {
                Response.Write("<script>alert('产品入库信息初始化出错');</script>");
            }
		}

        public void inStorageListLoad()
        {
            // Descending formid puts the highest-numbered records at the top of the list.
            string sqlstr = "select * from instorage order by formid desc";
            DataTable dt = db.ExecuteQueryReturnTable(sqlstr);

            // Built by hand so every value is a trimmed string and toclass can be replaced by a
            // label before binding. The repeater sees these seven column names, not the
            // database's.
            DataTable dtNew = new DataTable();
            dtNew.Columns.Add(new DataColumn("Formid"));
            dtNew.Columns.Add(new DataColumn("inStorageID"));
            dtNew.Columns.Add(new DataColumn("productName"));
            dtNew.Columns.Add(new DataColumn("productType"));
            dtNew.Columns.Add(new DataColumn("productSpec"));
            dtNew.Columns.Add(new DataColumn("inwhere"));
            dtNew.Columns.Add(new DataColumn("productNum"));

            // An empty instorage table yields an empty dtNew, so the repeater binds with no items.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow drNew = dtNew.NewRow();
                // ToString on a database null gives an empty string, so null columns show as blank
                // rather than throwing.
                drNew["Formid"] = dt.Rows[i]["formid"].ToString().Trim();
                drNew["inStorageID"] = dt.Rows[i]["instorageID"].ToString().Trim();
                drNew["productName"] = dt.Rows[i]["productName"].ToString().Trim();
                drNew["productType"] = dt.Rows[i]["productType"].ToString().Trim();
                drNew["productSpec"] = dt.Rows[i]["productSpec"].ToString().Trim();
                // toclass "1" maps to the headquarters label and "2" to the branch/office label.
                // Any other value leaves inwhere unset, so that cell shows empty.
                if (dt.Rows[i]["toclass"].ToString().Trim() == "1") drNew["inwhere"] = "总部";
                if (dt.Rows[i]["toclass"].ToString().Trim() == "2") drNew["inwhere"] = "分公司/办事处";
                drNew["productNum"] = dt.Rows[i]["productNum"].ToString().Trim();
                dtNew.Rows.Add(drNew);
            }

            inStorageListRp.DataSource = dtNew;
            inStorageListRp.DataBind();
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
