/*
 * Lists the current area's sales in saleListRp, either all of them, newest formid first, or
 * filtered by sale id and customer name when both query values are present. Page_Load tries the
 * filtered path first and falls back to the full list whenever the inner block throws. If that
 * fallback also fails, for instance with no areaID in the session, the page writes an alert
 * instead.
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


namespace soltaTra.user.sale
{
	public class saleList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater saleListRp;

		DataBaseLink db = new DataBaseLink();
		dbLable dbAction = new dbLable();
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// If either saleID or customerName is absent, ToString on the null value throws,
				// and the catch loads the unfiltered list instead.
				try
				{
					string actionSaleID = Request.QueryString["saleID"].ToString().Trim();
					string actionCustomerName = Request.QueryString["customerName"].ToString().Trim();
                    querySaleList(actionSaleID, actionCustomerName);
				}
				catch(Exception)
				{
					saleListLoad();
				}
			}
			catch(Exception)
			{
				Response.Write("<script>alert('销售信息初始化失败');</script>");
			}
		}

		public void saleListLoad()
		{
			string sql = "select * from salelist where fromClass = '" + Session["areaID"].ToString().Trim() + "' order by formid desc";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			saleListRp.DataSource = dt;
			saleListRp.DataBind();
		}

        public void querySaleList(string saleID, string customerName)
        {
            string sql = "select * from salelist where fromClass = '" + Session["areaID"].ToString().Trim() + "' ";
            // Each filter is added only when non-empty, so saleID= and customerName= both blank
            // return every sale of the area, with no order by applied.
            if (saleID.ToString().Trim() != "")
                sql = sql + " and saleID = '" + saleID.Replace("'", "''") + "'";
            if (customerName.ToString().Trim() != "")
                sql = sql + "  and customer like '%" + customerName.Replace("'", "''") + "%'";
            DataTable dt = db.ExecuteQueryReturnTable(sql);
            saleListRp.DataSource = dt;
            saleListRp.DataBind();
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
