/*
 * Lists every productGroup row through productListRp; getGroupData runs on each request, postbacks
 * included, so the repeater reflects the table's current contents.
 */
namespace soltaTra.product
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	/// <summary>
	///	product_GroupList 的摘要说明。
	/// </summary>
	
	public class product_GroupList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater productListRp;

		functionClass.DataBaseLink db = new functionClass.DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			getGroupData();
		}

		#region folderContent
		/// <summary>
		/// 产品组列表
		/// </summary>
		public void getGroupData()
		{
			// No filter or ordering is applied, so rows appear in the order the database returns
			// them, and an empty table binds an empty repeater.
			string sql = "select * from productGroup ";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			productListRp.DataSource = dt;
			productListRp.DataBind();
		}
		#endregion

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
