/*
 * Adds a department row from deptID and deptName when saveBtn is clicked. The handler rejects
 * blank fields, takes the new formid from dbaction.getmaxID, inserts both values and closes the
 * window. Any exception from the lookup or the insert is caught and shown as an alert.
 */
using System;
using System.Web;
using functionClass;

namespace soltaTra.sysManage
{
	/// <summary>
	/// 添加部门信息
	/// </summary>
	public class deptAdd : System.Web.UI.Page
	{
        #region 声明变量
        protected System.Web.UI.WebControls.TextBox deptID;
        protected System.Web.UI.WebControls.TextBox deptName;
        protected System.Web.UI.WebControls.Button saveBtn;
        private DataBaseLink db = new DataBaseLink();
        private dbLable dbaction = new dbLable() ;
        #endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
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
                // The checks use trimmed text, so a field of spaces only is treated as empty and
                // nothing is inserted.
                if (deptID.Text.Trim() == "" || deptName.Text.Trim() == "")
                {
                    Response.Write("<script>alert('带*为必填项');</script>");
                    return ;
                }
                else 
                {
                    int maxID = dbaction.getmaxID("formid", "dept");
                    // Both strings are trimmed and have single quotes doubled so they stay inside
                    // their SQL literals. formid goes in as a bare number.
                    string sqlstr = "insert into dept(formid,deptid,deptname)values(" + maxID + ",'" + deptID.Text.Trim().Replace("'", "''") + "','"+deptName.Text.Trim().Replace("'", "''")+"')";
                    db.ExecuteTransaction(sqlstr);
                    Response.Write("<script>alert('添加部门信息成功');window.close();</script>");
                }
            }
            catch (Exception)
            {
                Response.Write("<script>alert('添加部门信息出错');</script>");
            }
        }
		#endregion
	}
}
