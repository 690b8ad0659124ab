/*
 * Builds a personal desk page on every request. It counts the current area's unread system
 * messages, binds the eight newest sale records to a repeater, and fills two charts: a weekly
 * sales line chart with one line per product, and a stock chart with one bar series per product.
 * Every query goes through the single DataBaseLink instance. The code reads Session areaID and
 * employeeid with ToString, so both must be set before this page is requested, or the load throws.
 * The two chart methods only add series to their controls, and the controls draw them when the
 * page renders.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using dotnetCHARTING;

using functionClass;
namespace soltaTra.i
{
	/// <summary>
	/// i_myDeskWeb 的摘要说明。
	/// </summary>
	public class i_myDeskWeb : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label emailNum_SystemIn;
		protected dotnetCHARTING.Chart saleChart;

		/// <summary>
		/// One DataBaseLink is created with each page instance and serves every query in the
		/// request.
		/// </summary>
		functionClass.DataBaseLink db = new DataBaseLink();
        /// <summary>
        /// Bound to the eight newest sales; the template can use the extra computed columns cus and
        /// crrdate from sql4.
        /// </summary>
        protected System.Web.UI.WebControls.Repeater saleListRp;
        protected dotnetCHARTING.Chart storageChart;

		
	

		/// <summary>
		/// There is no IsPostBack check, so every query and both charts are rebuilt on each
		/// request.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
        {
            //统计本人在系统中的邮件数
            string sql  = "select * from Messge_SystemIn " + 
                          " where msgTo = '" + Session["areaID"].ToString().Trim().Replace("'", "''") + "'" +
                          " and msgIsRead = 'N'";
            // The count is taken by fetching all matching rows and counting them in memory; no
            // unread messages shows 0.
            DataTable dt = db.ExecuteQueryReturnTable(sql);
            this.emailNum_SystemIn.Text = dt.Rows.Count.ToString().Trim();



            //绑定最新销售情况
            string sql4 = "select top 8 *,left(customer,7) as cus," +  
                                       "Substring(Convert(varchar,crdate,120),1,10) as crrdate" +
                          " from  saleList" +
                          " order by crDate desc";
            // Style 120 formats as yyyy-mm-dd hh:mi:ss, so Substring(...,1,10) keeps just the
            // date; cus is the first seven characters of customer.
            DataTable dt4 = db.ExecuteQueryReturnTable(sql4);
            this.saleListRp.DataSource = dt4;
            this.saleListRp.DataBind();


            
            //绑定每周的走势图
            getSaleChart();

            //绑定库存产品统计分析图
            getStorageChart();
 
		}

		//测试函数
		public void testChart()
		{
			// Fills saleChart with fixed sample figures in two series. The second series is built
			// by assigning Element and then calling Elements.Add() with no argument.
			this.saleChart.Title = "Weekday Report";
			this.saleChart.ChartArea.XAxis.Label.Text = "Days";
			this.saleChart.ChartArea.YAxis.Label.Text = "Dollars (Thousands)";
			this.saleChart.TempDirectory = "saleChart";
			this.saleChart.Debug = true;
			this.saleChart.DefaultSeries.DefaultElement.ShowValue = true;
			this.saleChart.ChartArea.XAxis.ReverseSeries = true;
			this.saleChart.DefaultSeries.Type = SeriesType.Line;
			this.saleChart.ShadingEffect = false;
			this.saleChart.FileName = "RalmeVex_" + System.DateTime.Now.ToString("yyyy-MM-dd");
			
			SeriesCollection mySeriesCollection =  new SeriesCollection();
			Series myseries = new Series();
			myseries.Name = "Vancouver";
			myseries.Elements.Add(new Element("Mon", 2));
			myseries.Elements.Add(new Element("Tue", 4));
			myseries.Elements.Add(new Element("Wed", 6));
			myseries.Elements.Add(new Element("Thr", 7));
			myseries.Elements.Add(new Element("Fri", 4));
			myseries.Elements.Add(new Element("Sat", 0));
			mySeriesCollection.Add(myseries);
			Series myseries2 = new Series();
			myseries2.Name = "Vancouver";
			myseries2.Element = new Element("Mon", 0);
			myseries2.Elements.Add();
			myseries2.Element = new Element("Tue", 3);
			myseries2.Elements.Add();
			myseries2.Element = new Element("Wed", 7);
			myseries2.Elements.Add();
			myseries2.Element = new Element("Thr", 0);
			myseries2.Elements.Add();
			myseries2.Element = new Element("Fri", 15);
			myseries2.Elements.Add();
			mySeriesCollection.Add(myseries2);
			this.saleChart.SeriesCollection.Add(mySeriesCollection);
		}


		//得到本周销售量走势
		public void getSaleChart()
		{
			//基本配置
			this.saleChart.Title = "本周销售量走势图";
			// Sets the look of the weekly chart: a flat, unshaded line chart, 770 by 480, with
			// each point's value printed.
			this.saleChart.ChartArea.XAxis.Label.Text = "日期";
			this.saleChart.ChartArea.YAxis.Label.Text = "销售量(单位:件)";
			this.saleChart.TempDirectory = "saleChart";
			this.saleChart.Debug = true;
			this.saleChart.ShadingEffect = false;
			this.saleChart.Use3D = false;


			this.saleChart.Width = new Unit(770);
			this.saleChart.Height = new Unit(480);
			this.saleChart.ChartArea.XAxis.ReverseSeries = true;
			this.saleChart.DefaultSeries.DefaultElement.ShowValue = true;
			this.saleChart.DefaultSeries.Type = SeriesType.Line;
			// The image file name joins the session employeeid and today's date, so each employee
			// gets a separate image per day, e.g. employee 12 gives ..._12_yyyy-MM-dd.
			this.saleChart.FileName = "RalmeVex _" + 
									   Session["employeeid"].ToString().Trim() + 
									   "_" + 
									  System.DateTime.Now.ToString("yyyy-MM-dd");

			//计算一周内的日期
			string sqlCWD = "SELECT     " + 
							 "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),-1),120),1,10)," +
							 "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),0),120),1,10)," +
							 "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),1),120),1,10)," +
							 "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),2),120),1,10)," +
							 "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),3),120),1,10)," +
							 "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),4),120),1,10)," +
							 "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),5),120),1,10)";

			// Returns one row of seven yyyy-mm-dd strings. Day 0 is 1900-01-01, a Monday, and
			// DATEDIFF(wk,...) counts Sunday boundaries up to today. Adding that many weeks to
			// days -1 through 5 therefore gives Sunday through Saturday of the current
			// Sunday-started week.
			DataTable dtCWD = db.ExecuteQueryReturnTable(sqlCWD);


			//得到用户销售的产品名称
			string sqlSL = "";

			sqlSL = "select distinct pcode as pCode from saleList ";

			// Takes the distinct pCode values over the whole saleList table; each becomes one line
			// on the chart.
			DataTable dtSL = db.ExecuteQueryReturnTable(sqlSL);



			//在图表中绘出数据
			for(int i = 0; i < dtSL.Rows.Count; i++)
			{
				//根据此产品名称去找销售记录
				string sqlP = "select * from saleList where pCode = '" + 
							  dtSL.Rows[i]["pCode"].ToString().Trim().Replace("'", "''") + "'";

				// Only the first row of this result is read, to name the series.
				DataTable dtP = db.ExecuteQueryReturnTable(sqlP);

				
				// The name and points go on saleChart.Series. The parameterless
				// SeriesCollection.Add() after the inner loop commits that series, once per
				// product.
				this.saleChart.Series.Name = dtP.Rows[0]["productName"].ToString().Trim();

				// j runs from 0 to 6 over the seven date columns of dtCWD row 0, so each line has
				// seven points in Sunday-to-Saturday order.
				for(int j = 0; j < 7; j++)
				{

					// Comparing the first 10 characters of crDate in style 120 matches whole days,
					// so all of that product's sales on that date are summed.
					string sqlEle = "select sum(productNum) as productNum " + 
									"from saleList " + 
									"where pCode = '" + 
									dtSL.Rows[i]["pCode"].ToString().Trim().Replace("'", "''") +
									"' and Substring(Convert(varchar,crDate,120),1,10) = '" + 
									dtCWD.Rows[0][j].ToString().Trim() + "'";
					
					DataTable dtEle = db.ExecuteQueryReturnTable(sqlEle);

					int totalNum = 0;

					// SUM over no rows yields one row holding NULL. Convert.ToInt32 on DBNull
					// throws, so a day without sales is plotted as 0.
					try
					{
						totalNum = System.Convert.ToInt32(dtEle.Rows[0]["productNum"]);

					}
					catch(Exception)
					{

						totalNum = 0;
					}
					// Each point is labelled with its date string and valued at that day's total.
					this.saleChart.Series.Elements.Add(new Element(dtCWD.Rows[0][j].ToString().Trim(), totalNum)); 
					
				}
				this.saleChart.SeriesCollection.Add();



			}
			


		}





		//得到库存状况分析图
		public void getStorageChart()
		{
			//基本配置
			this.storageChart.Debug = false;
			// Sets up the stock chart: shaded, flat, 770 by 480, with values shown. Unlike
			// saleChart, TempDirectory here is mapped to a physical path.
			this.storageChart.Title = "库存产品统计分析";
			this.storageChart.XAxis.Label.Text = "产品名称";
			this.storageChart.YAxis.Label.Text = "库存量(单位:件)";
			this.storageChart.TempDirectory = Server.MapPath("storageChart");
			this.storageChart.ShadingEffect = true;
			this.storageChart.Use3D = false;
			storageChart.Width = new Unit(770);
			storageChart.Height = new Unit(480);
			
			this.storageChart.DefaultSeries.DefaultElement.ShowValue = true;

			// The file name joins areaID, employeeid and today's date, so users in different areas
			// get separate images.
			this.storageChart.FileName = "RalmeVex " + 
										  Session["areaID"].ToString().Trim() + 
										  "_" + 
										  Session["employeeid"].ToString().Trim() + 
										  "_" + 
										  System.DateTime.Now.ToString("yyyy-MM-dd");
			

			//得到公司库存表发放记录表中的条数
			DataTable dt = new DataTable();

			// Lists the distinct product codes held in stock for the session's area; each becomes
			// one series.
			string sqlStorageCount = "select distinct pCode from headquarter_Storage where "  +
                                     " areaid = '" + Session["areaID"].ToString().Trim().Replace("'", "''") + "'";
			dt = db.ExecuteQueryReturnTable(sqlStorageCount);

			SeriesCollection mySeriesCollection =  new SeriesCollection();


			// Each iteration builds a series holding a single element, so the chart shows one bar
			// per product.
			for(int i = 0; i < dt.Rows.Count; i++)
			{
				//得到当前的产品编号
				string sqlpCode = "select pCode,sum(productNum) as productNum" + 
								  " from headquarter_Storage"  + 
								  " where pCode = @pCode and areaid = @areaID" +
								  " group by pCode " ;

				// Sums productNum for this product within the session's area, passing both values
				// as SQL parameters.
				DataTable dtpCode = db.ExecuteQueryReturnTable(sqlpCode, new SqlParameter("@pCode", dt.Rows[i]["pCode"].ToString().Trim()), new SqlParameter("@areaID", Session["areaID"].ToString().Trim()));


				//根据产品编号得到产品名称
				string sqlpName = "select * from headquarter_Storage where pCode = '" + 
								  dtpCode.Rows[0]["pCode"].ToString().Trim().Replace("'", "''") + "'";

				// The name lookup filters by pCode only, and productName is taken from the first
				// row returned.
				DataTable dtName = db.ExecuteQueryReturnTable(sqlpName);



				Series mySeries = new Series();

				mySeries.Name = dtName.Rows[0]["productName"].ToString().Trim();

				// The element is labelled with the product name and valued at the summed stock
				// from dtpCode.
				mySeries.Elements.Add(new Element(dtName.Rows[0]["productName"].ToString().Trim(),
												  System.Convert.ToInt32(dtpCode.Rows[0]["productNum"])));
				
				
				mySeriesCollection.Add(mySeries);

				
			}
			
			

			// The whole collection is added in one call, unlike getSaleChart, which commits one
			// series per product.
			this.storageChart.SeriesCollection.Add(mySeriesCollection);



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
