/*
 * Lists sales from salelist in a Repeater, newest formid first when unfiltered, or narrowed by the
 * saleID and customerName query values. Page_Load picks the path: with both keys present
 * querySaleList builds the filtered query, and when either key is absent saleList shows
 * everything.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra.SALE
{
    /// <summary>
    /// salesList 的摘要说明。
    /// </summary>
    public class salesList : System.Web.UI.Page
    {
        functionClass.DataBaseLink db = new functionClass.DataBaseLink();
        functionClass.dbLable dbAction = new functionClass.dbLable();
        protected System.Web.UI.WebControls.Repeater saleListRp;

        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // A missing key makes the indexer return null and ToString throw
                    // NullReferenceException, which the inner catch treats as no filter; any other
                    // exception, or one raised inside saleList, reaches the outer catch.
                    string saleID = Request.QueryString["saleID"].ToString().Trim();
                    string customerName = Request.QueryString["customerName"].ToString().Trim();
                    querySaleList(saleID,customerName);
                }
                catch(NullReferenceException)
                {
                    //没有查询条件时显示全部销售信息
                    saleList();
                }
            }
            catch(Exception)
            {
                Response.Write("<script>alert('销售信息初始化失败');</script>");
            }
        }
        public void saleList()
        {
            string sqlstr = "select * from salelist order by formid desc";

            DataTable dt = db.ExecuteQueryReturnTable(sqlstr);

            this.saleListRp.DataSource = dt;
            this.saleListRp.DataBind();
        }

        public void querySaleList(string saleID,string customerName)
        {
            // where 1=1 lets each filter be appended with a leading and; with both values empty
            // the query returns all rows, unsorted. For saleID S01 and customer Li the SQL ends
            // with and saleID = 'S01' and customer like '%Li%', an exact match plus a substring
            // match.
            string sqlstr = "select * from salelist where 1=1";
            
            if(saleID.ToString().Trim()!="")
                sqlstr = sqlstr + " and saleID = '"+saleID.Replace("'","''")+"'";

            if(customerName.ToString().Trim()!="")
                sqlstr = sqlstr + "  and customer like '%"+customerName.Replace("'","''")+"%'";

            DataTable dt = db.ExecuteQueryReturnTable(sqlstr);

            this.saleListRp.DataSource = dt;
            this.saleListRp.DataBind();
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
