/*
 * Deletes the parentMenu row whose formid is the id query parameter, then closes the window after
 * a success or failure alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



using functionClass;

namespace soltaTra.admin
{
	/// <summary>
	/// parentMenuDelete.
	/// </summary>
	public class parentMenuDelete : System.Web.UI.Page
	{
		//数据库
		DataBaseLink db = new DataBaseLink();

		/// <summary>
		/// 父菜单删除
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A missing id reaches Convert.ToInt32 as null and yields 0, while a non-numeric
				// id throws and gives the failure alert. Only parentMenu is touched, so childMenu
				// rows pointing to it remain.
				string sql = "delete  from parentMenu where formid="+Convert.ToInt32(Request.QueryString["id"])+"";
				db.ExecuteTransaction(sql);

				Response.Write("<script>alert('父菜单信息删除成功');window.close();</script>");
			}
			catch(Exception)
			{
				Response.Write("<script>alert('父菜单信息删除失败');window.close();</script>");
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
