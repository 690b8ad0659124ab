/*
 * Builds a per-product sales summary for one area: it sums saleList.productNum by pcode for
 * employees whose areaid matches the query string, optionally bounded by start and end dates, then
 * looks up each product's descriptive fields and binds the rows to saleAreaListRp under a header
 * of user name, today's date and area name.
 */
namespace soltaTra.Reports
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	sale_AreaReport 的摘要说明。
	/// </summary>
	
	public class sale_AreaReport : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label areaName;
		protected System.Web.UI.WebControls.Label employeeName;
		protected System.Web.UI.WebControls.Label reportCrdate;
		protected System.Web.UI.WebControls.Repeater saleAreaListRp;

		functionClass.DataBaseLink db = new functionClass.DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Session "uName" and the query keys areaName, areaID, sTime and eTime must all be
			// present; a missing one yields null and ToString throws.
			employeeName.Text = Session["uName"].ToString().Trim();
			reportCrdate.Text = DateTime.Now.ToShortDateString();
			areaName.Text = Server.HtmlEncode(Request.QueryString["areaName"].ToString().Trim());

			string sql = "select pcode ,sum(productNum) as productNum from saleList where employeeid in(select employeeid from employee where areaid = '"+Request.QueryString["areaID"].ToString().Trim().Replace("'","''")+"') ";
			// Dates are compared as text: style 120 gives "yyyy-mm-dd hh:mi:ss" and
			// Substring(...,1,10) keeps "yyyy-mm-dd", so sTime and eTime must use that same form
			// to order correctly; an empty value drops that bound.
			if(Request.QueryString["sTime"].ToString().Trim()!="")
				sql = sql +" and Substring(Convert(varchar,crDate,120),1,10)>='"+Request.QueryString["sTime"].ToString().Trim().Replace("'","''")+"'";
			if(Request.QueryString["eTime"].ToString().Trim()!="")
				sql = sql +"and Substring(Convert(varchar,crDate,120),1,10)<='"+Request.QueryString["eTime"].ToString().Trim().Replace("'","''")+"'";
			sql = sql +"  group by pcode";
			
			DataTable dt = db.ExecuteQueryReturnTable(sql);

			DataTable dtTable = new DataTable();
			dtTable.Columns.Add(new DataColumn("pCode"));
			dtTable.Columns.Add(new DataColumn("pName"));
			dtTable.Columns.Add(new DataColumn("pType"));
			dtTable.Columns.Add(new DataColumn("pSpec"));
			dtTable.Columns.Add(new DataColumn("pUnit"));
			dtTable.Columns.Add(new DataColumn("pNum"));

			for(int i=0 ;i<dt.Rows.Count;i++)
			{
				// Name, type, spec and unit come from the first saleList row with this pCode; the
				// code was read from saleList, so a row is expected, and with none Rows[0] throws.
				string sqlPro = "select * from saleList  where pCode = '"+dt.Rows[i]["pCode"].ToString().Trim().Replace("'","''")+"'";
				DataTable dtPro = db.ExecuteQueryReturnTable(sqlPro);

				DataRow myRow;
				myRow = dtTable.NewRow();
				myRow["pCode"] = dt.Rows[i]["pCode"].ToString().Trim();
				myRow["pName"]  = dtPro.Rows[0]["productName"].ToString().Trim();
				myRow["pType"] = dtPro.Rows[0]["productType"].ToString().Trim();
				myRow["pSpec"] = dtPro.Rows[0]["productSpec"].ToString().Trim();
				myRow["pUnit"]  = dtPro.Rows[0]["unit"].ToString().Trim();
				myRow["pNum"] = dt.Rows[i]["productNum"].ToString().Trim();
				dtTable.Rows.Add(myRow);
			}
			saleAreaListRp.DataSource = dtTable;
			saleAreaListRp.DataBind();

			
			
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
