/*
 * Deletes the department row whose formid is the id query parameter, then closes the window. Any
 * failure goes to the catch, which alerts and still closes the window. That includes a missing id,
 * which throws on Trim, and a non-numeric one, which fails in Convert.ToInt32.
 */
using System;
using System.Web;
using functionClass ;

namespace soltaTra.sysManage
{
    /// <summary>
    /// 删除部门信息
    /// </summary>
    public class deptDelete : System.Web.UI.Page
    {
        #region 声明变量
        private DataBaseLink db = new DataBaseLink() ;
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                string formID = Request.QueryString["id"].Trim();
                // The integer conversion happens before concatenation, so only an integer's text
                // reaches the SQL.
                string sqlstr = "delete from dept where formid=" + Convert.ToInt32(formID) + "";
                db.ExecuteTransaction(sqlstr);

                Response.Write("<script>window.close();</script>");
            }
            catch
            {
                Response.Write("<script>alert('删除部门信息失败');window.close();</script>");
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
