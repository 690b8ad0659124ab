/*
 * Deletes the area row whose formid is the id query parameter, then closes the window. A missing
 * or non-numeric id, or a failed delete, is caught and reported by an alert before closing.
 */
using System;
using System.Web;
using functionClass;

namespace soltaTra.sysManage
{
	public class areaDelete : System.Web.UI.Page
	{
        private DataBaseLink db = new DataBaseLink() ;
        
        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                string formID = Request.QueryString["id"].Trim();
                // Convert.ToInt32 runs before concatenation, so only an integer is spliced into
                // the SQL.
                string sqlstr = "delete from area where formid=" + Convert.ToInt32(formID) + "";
                db.ExecuteTransaction(sqlstr);

                Response.Write("<script>window.close();</script>");
            }
            catch
            {
                Response.Write("<script>alert('删除区域信息失败');window.close();</script>");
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
