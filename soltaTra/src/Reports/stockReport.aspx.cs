/*
 * Shows every row of headquarter_Storage in a Repeater, headed by the user name from session and
 * today's date. The work runs on every request, postbacks included, and any failure is reported
 * through an alert that then closes the window.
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
    /// stockReport 的摘要说明。
    /// </summary>
    public class stockReport : System.Web.UI.Page
    {
        functionClass.DataBaseLink db = new functionClass.DataBaseLink();
        protected System.Web.UI.WebControls.Repeater stockListRp;
        protected System.Web.UI.WebControls.Label employeeName;
        protected System.Web.UI.WebControls.Label reportCrdate;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            try
            {
                // A missing uName session entry makes ToString throw NullReferenceException, which
                // the catch turns into an alert with that exception's message before closing the
                // window.
                this.employeeName.Text = Session["uName"].ToString().Trim();
                // ToShortDateString follows the current culture of the server thread, so the date
                // format depends on that setting.
                this.reportCrdate.Text = DateTime.Now.ToShortDateString();

                string stockSearchSQL = "select * from headquarter_Storage";
                DataTable stockSearchTable = db.ExecuteQueryReturnTable(stockSearchSQL);
                this.stockListRp.DataSource = stockSearchTable;
                this.stockListRp.DataBind();
            }
            catch(Exception ee)
            {
                Response.Write("<script>alert('"+ee.Message.ToString().Trim()+"');window.close();</script>");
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
