/*
 * Binds every row of the area table, unchanged, to areaListRp on each request through areaLoad. A
 * query or binding failure is caught in Page_Load and shown as an alert.
 */
using System;
using System.Web;
using System.Data;
using functionClass;

namespace soltaTra.sysManage
{
    public class areaList : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Repeater areaListRp;
        private DataBaseLink db = new DataBaseLink();
        private dbLable dbAction = new dbLable() ;
        private void Page_Load(object sender, System.EventArgs e)
        {
            try 
            {
                areaLoad();
            }
            catch (Exception)
            {
                // After a failure the alert is the only feedback, and the repeater is left
                // unbound.
                Response.Write("<script>alert('区域列表信息初始化出错');</script>");
            }
        }

        public void areaLoad()
        {
            // No where clause or order by, so the repeater shows all areas in the order the
            // database returns them.
            string sqlstr = "select * from area ";
            DataTable dt = db.ExecuteQueryReturnTable(sqlstr);

            areaListRp.DataSource = dt;
            areaListRp.DataBind();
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
