/*
 * Edits an area's areaID and areaName, located by the numeric id query parameter. On the first
 * request Page_Load fills both boxes from the row. On postback the boxes keep the user's input,
 * and saveBtn_Click checks that both are non-blank, updates the row and closes the window. Both
 * paths catch exceptions and report them as alerts.
 */
using System;
using System.Web;
using System.Data;
using functionClass;

namespace soltaTra.sysManage
{
    public class areaEdit : System.Web.UI.Page
    {
        #region 声明变量
        protected System.Web.UI.WebControls.TextBox areaID;
        protected System.Web.UI.WebControls.TextBox areaName;
        protected System.Web.UI.WebControls.Button saveBtn;
        private DataBaseLink db = new DataBaseLink();
        private dbLable dbAction = new dbLable();
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Skipping the load on postback keeps the user's edits in the boxes when the save
            // click is processed.
            if (!this.Page.IsPostBack)
            {
                try
                {
                    string sqlstr = "select * from area where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";
                    DataTable dt = db.ExecuteQueryReturnTable(sqlstr);

                    // An id that matches no row makes Rows[0] throw, which the catch reports as an
                    // initialization error.
                    areaID.Text = dt.Rows[0]["areaid"].ToString().Trim();
                    areaName.Text = dt.Rows[0]["areaName"].ToString().Trim();
                }
                catch (Exception)
                {
                    Response.Write("<script>alert('区域信息初始化出错');</script>");
                }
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
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void saveBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (areaID.Text.Trim() == "" || areaName.Text.Trim() == "")
                {
                    Response.Write("<script>alert('带*内容为必填项');</script>");
                    return;
                }
                else
                {
                    // Only areaID and areaName are updated; the row's other columns keep their
                    // values. A missing id converts to 0 in the where clause.
                    string sqlstr = "update area set areaID='" + areaID.Text.Trim().Replace("'", "''") + "',areaName='" + areaName.Text.Trim().Replace("'", "''") + "' where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";
                    db.ExecuteTransaction(sqlstr);

                    Response.Write("<script>alert('保存区域信息成功');window.close();</script>");
                }
            }
            catch (Exception)
            {
                Response.Write("<script>alert('保存区域信息出错');</script>");
            }
        }
        #endregion
    }
}
