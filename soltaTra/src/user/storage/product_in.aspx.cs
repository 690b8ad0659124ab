/*
 * Lists outStorage records addressed to the session's area that still have status 'N', newest
 * formid first, for binding to inStorageListRp. Each row is copied into a fresh table with fixed
 * column names and trimmed values, and the inwhere column always holds the session's area name. A
 * failure anywhere, including a missing session value, replaces the list with an alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using functionClass;


namespace soltaTra.user.storage
{
	public class product_in : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater inStorageListRp;

		DataBaseLink db = new DataBaseLink();
		dbLable dbAction = new dbLable();

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				inStorageListLoad();
			}
			catch(Exception)
			{
				Response.Write("<script>alert('未入库产品信息初始化出错');</script>");
			}

		}

		public void inStorageListLoad()
		{
			// 'N' marks records not yet confirmed; product_shouldInConfirm accepts only such
			// records and switches them to 'Y', after which product_inOver lists them instead.
			string sql = "select * from outstorage where areaid = '" + Session["areaID"].ToString().Trim() + "'and status='N' order by formid desc";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			DataTable dttemp = new DataTable();
			dttemp.Columns.Add(new DataColumn("Formid"));
			dttemp.Columns.Add(new DataColumn("outStorageID"));
			dttemp.Columns.Add(new DataColumn("productName"));
			dttemp.Columns.Add(new DataColumn("productType"));
			dttemp.Columns.Add(new DataColumn("productSpec"));
			dttemp.Columns.Add(new DataColumn("inwhere"));
			dttemp.Columns.Add(new DataColumn("productNum"));
			// The repeater binds to the names defined in dttemp, such as Formid, not to the column
			// names the query returns.
			for(int i=0;i<dt.Rows.Count;i++)
			{
				DataRow dr = dttemp.NewRow();
				dr["Formid"] = dt.Rows[i]["formid"].ToString().Trim();
				dr["outStorageID"] = dt.Rows[i]["outstorageID"].ToString().Trim();
				dr["productName"] = dt.Rows[i]["productName"].ToString().Trim();
				dr["productType"] = dt.Rows[i]["productType"].ToString().Trim();
				dr["productSpec"] = dt.Rows[i]["productSpec"].ToString().Trim();
				dr["inwhere"] = Session["area"].ToString().Trim();
				dr["productNum"] = dt.Rows[i]["productNum"].ToString().Trim();
				dttemp.Rows.Add(dr);
			}
			inStorageListRp.DataSource = dttemp;
			inStorageListRp.DataBind();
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
