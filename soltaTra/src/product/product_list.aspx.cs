/*
 * Lists products for the repeater, either those of one group when a "groupID" query value is given
 * or all products otherwise. GroupListLoad and productListLoad build the same six-column table;
 * for each product they run an extra productType query to replace the stored type ID with its
 * name, so a list of n products costs n + 1 queries.
 */
namespace soltaTra.product
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	product_list 的摘要说明。
	/// </summary>
	
	public class product_list : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater productListRp;

		functionClass.DataBaseLink db = new functionClass.DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The inner try picks the path: a missing groupID makes QueryString return null
				// and ToString throw, which falls back to the full list; any failure while loading
				// the group list also falls back.
				try
				{
					string groupID = Request.QueryString["groupID"].ToString().Trim();
					GroupListLoad(groupID);
				}
				catch(Exception)
				{
					productListLoad();
				}
			}
			catch(Exception)
			{
				// Reached only when the full-list fallback itself fails.
				Response.Write("<script>alert('产品列表初始化出错');</script>");
			}
		}

		#region 加载某产品组产品列表

		/// <summary>
		/// 加载某产品组产品列表
		/// </summary>
		/// <param name="groupID">分组ID</param>
		public void GroupListLoad(string groupID)
		{
			// The group ID is compared as text with quotes doubled; an unknown ID returns no rows
			// and binds an empty repeater.
			string sql = "select * from product where productGroupID = '"+groupID.Replace("'","''")+"'";

			DataTable dt = db.ExecuteQueryReturnTable(sql);
			// All six columns are untyped, since every value is stored as trimmed text before
			// reaching the repeater.
			DataTable dtTable = new DataTable();
			dtTable.Columns.Add(new DataColumn("formid"));
			dtTable.Columns.Add(new DataColumn("pCode"));
			dtTable.Columns.Add(new DataColumn("pCName"));
			dtTable.Columns.Add(new DataColumn("pEName"));
			dtTable.Columns.Add(new DataColumn("productType"));
			dtTable.Columns.Add(new DataColumn("specs"));

			if(dt.Rows.Count>0)
			{
				for(int i=0 ;i<dt.Rows.Count;i++)
				{
					DataRow myRow;
					myRow = dtTable.NewRow();
					myRow["formid"] = dt.Rows[i]["formid"].ToString().Trim();
					myRow["pCode"]  = dt.Rows[i]["pCode"].ToString().Trim();
					myRow["pCName"] = dt.Rows[i]["pCName"].ToString().Trim();
					myRow["pEName"]  = dt.Rows[i]["pEName"].ToString().Trim();


					//取得产品型号信息
					string sqlTypeName = "select * from productType where productTypeID='"+dt.Rows[i]["productTypeID"].ToString().Trim().Replace("'","''")+"'";
					DataTable dtTypeName = db.ExecuteQueryReturnTable(sqlTypeName);
					// When no productType row matches, the type column is set to an empty string
					// instead of failing, so products with an unknown type still appear.
					if(dtTypeName.Rows.Count>0)
						myRow["productType"] = dtTypeName.Rows[0]["productTypeName"].ToString().Trim();
					else
						myRow["productType"] = "";
					myRow["specs"] = dt.Rows[i]["productSpec"].ToString().Trim();
					dtTable.Rows.Add(myRow);
				}
			}
			
			productListRp.DataSource = dtTable;
			productListRp.DataBind();
		}
		#endregion

		#region 加载产品列表
		public void productListLoad()
		{
			// Same row shaping as GroupListLoad but over the whole product table; four products,
			// one of them with an unmatched type ID, yield four rows with one blank type.
			string sql = "select * from product ";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			DataTable dtTable = new DataTable();
			dtTable.Columns.Add(new DataColumn("formid"));
			dtTable.Columns.Add(new DataColumn("pCode"));
			dtTable.Columns.Add(new DataColumn("pCName"));
			dtTable.Columns.Add(new DataColumn("pEName"));
			dtTable.Columns.Add(new DataColumn("productType"));
			dtTable.Columns.Add(new DataColumn("specs"));

			if(dt.Rows.Count>0)
			{
				for(int i=0 ;i<dt.Rows.Count;i++)
				{
					DataRow myRow;
					myRow = dtTable.NewRow();
					myRow["formid"] = dt.Rows[i]["formid"].ToString().Trim();
					myRow["pCode"]  = dt.Rows[i]["pCode"].ToString().Trim();
					myRow["pCName"] = dt.Rows[i]["pCName"].ToString().Trim();
					myRow["pEName"]  = dt.Rows[i]["pEName"].ToString().Trim();


					//取得产品型号信息
					string sqlTypeName = "select * from productType where productTypeID='"+dt.Rows[i]["productTypeID"].ToString().Trim().Replace("'","''")+"'";
					DataTable dtTypeName = db.ExecuteQueryReturnTable(sqlTypeName);
					if(dtTypeName.Rows.Count>0)
						myRow["productType"] = dtTypeName.Rows[0]["productTypeName"].ToString().Trim();
					else
						myRow["productType"] = "";
					myRow["specs"] = dt.Rows[i]["productSpec"].ToString().Trim();
					dtTable.Rows.Add(myRow);
				}
			
			}
			productListRp.DataSource = dtTable;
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
