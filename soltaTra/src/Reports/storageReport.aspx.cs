/*
 * Builds the stock report for one storage named by the storageID and storageName query values that
 * selectStorage.aspx sends. Received quantities in instorage are summed per pcode, each code's
 * name, type, unit and spec are looked up, and the rows are gathered into a six-column in-memory
 * table bound to the Repeater. A missing session or query value throws NullReferenceException,
 * with no handler in this class.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra.Reports
{
    /// <summary>
    /// storageReport 的摘要说明。
    /// </summary>
    public class storageReport : System.Web.UI.Page
    {
        functionClass.DataBaseLink db = new functionClass.DataBaseLink();
        protected System.Web.UI.WebControls.Label employeeName;
        protected System.Web.UI.WebControls.Label reportCrdate;
        protected System.Web.UI.WebControls.Label storageName;
        protected System.Web.UI.WebControls.Repeater storageListRp;


        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            employeeName.Text = Session["uName"].ToString().Trim();
            reportCrdate.Text = DateTime.Now.ToShortDateString();
            // A Label writes its Text unencoded, so the name is HTML-encoded first; A&B is then
            // shown literally rather than read as markup.
            storageName.Text = Server.HtmlEncode(Request.QueryString["storageName"].ToString().Trim());
            string sID = Request.QueryString["storageID"].ToString().Trim();

            // Doubling single quotes keeps the id inside the SQL literal, so O'x becomes 'O''x'.
            // Grouping yields one row per pcode: receipts of 3 and 4 for the same code give one
            // row with productNum 7.
            string storageSQL = "select pcode,sum(productNum) as productNum from instorage where storageID = '"+sID.Replace("'","''")+"' group by pcode";
            DataTable storageTable = db.ExecuteQueryReturnTable(storageSQL);

            DataTable newTable = new DataTable();
            newTable.Columns.Add(new DataColumn("pCode"));
            newTable.Columns.Add(new DataColumn("pName"));
            newTable.Columns.Add(new DataColumn("pType"));
            newTable.Columns.Add(new DataColumn("pSpec"));
            newTable.Columns.Add(new DataColumn("pUnit"));
            newTable.Columns.Add(new DataColumn("pNum"));

            for(int i=0;i<storageTable.Rows.Count;i++)
            {
                // Each code needs a product row joined to productType; with no match Rows[0]
                // throws, and with several only the first is used. The column selected as pcode is
                // read as pCode because DataTable name lookup falls back to a case-insensitive
                // match.
                string pSQL = "select a.pCName,b.productTypeName,a.unit,a.productSpec from product a,productType b where a.pCode = '"+storageTable.Rows[i]["pCode"].ToString().Trim().Replace("'","''")+"' and a.productTypeID = b.productTypeID";
                DataTable pTable = db.ExecuteQueryReturnTable(pSQL);

                DataRow newRow = newTable.NewRow();
                newRow["pCode"] = storageTable.Rows[i]["pCode"].ToString().Trim();
                newRow["pName"] = pTable.Rows[0]["pCName"].ToString().Trim();
                newRow["pType"] = pTable.Rows[0]["productTypeName"].ToString().Trim();
                newRow["pSpec"] = pTable.Rows[0]["productSpec"].ToString().Trim();
                newRow["pUnit"] = pTable.Rows[0]["unit"].ToString().Trim();
                newRow["pNum"] = storageTable.Rows[i]["productNum"].ToString().Trim();

                newTable.Rows.Add(newRow);
            }

            this.storageListRp.DataSource = newTable;
            this.storageListRp.DataBind();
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
