/*
 * Edits a department's deptID and deptName, located by the numeric id query parameter. The first
 * request loads both boxes from the row. On postback the boxes keep the user's input, and
 * saveBtn_Click updates the row and closes the window. Both steps catch exceptions: a load failure
 * writes plain text to the response, and a save failure shows an alert.
 */
using System;
using System.Web;
using System.Data ;
using functionClass;

namespace soltaTra.sysManage
{
	/// <summary>
	/// 编辑部门信息
	/// </summary>
	public class deptEdit : System.Web.UI.Page
	{
        #region 声明变量
		protected System.Web.UI.WebControls.TextBox deptID;
        protected System.Web.UI.WebControls.TextBox deptName;
        protected System.Web.UI.WebControls.Button saveBtn;
        private DataBaseLink db = new DataBaseLink();
        private dbLable dbAction = new dbLable() ;
        #endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Reloading on postback would replace the user's edits with the stored values before
            // the save runs.
            if (! this.Page.IsPostBack)
            {
                try 
                {
                    string sqlstr = "select * from dept where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";
                    DataTable dt = db.ExecuteQueryReturnTable(sqlstr);

                    deptID.Text = dt.Rows[0]["deptID"].ToString().Trim();
                    deptName.Text = dt.Rows[0]["deptName"].ToString().Trim();
                }
                catch (Exception)
                {
                    Response.Write("部门信息初始化失败");
                }
            }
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
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

        private void saveBtn_Click(object sender, System.EventArgs e)
        {
            try 
            {
                // Unlike the add page, no blank check runs before this update, so empty boxes are
                // written as empty strings.
                string sqlstr = "update dept set deptID='" + deptID.Text.Trim().Replace("'", "''") + "' ,deptName='" + deptName.Text.Trim().Replace("'", "''") + "' where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";
                db.ExecuteTransaction(sqlstr);
                Response.Write("<script>alert('保存部门信息成功');window.close();</script>");
            }
            catch (Exception)
            {
                Response.Write("<script>alert('保存部门信息出错');</script>");
            }
        }
		#endregion
	}
}
