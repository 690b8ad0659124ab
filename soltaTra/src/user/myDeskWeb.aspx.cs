/*
 * Builds a per-area dashboard on the first request. Page_Load lists up to five status-N outstorage
 * rows for Session["areaID"], counts unread system messages addressed to that area, and then calls
 * getSaleChart and getStorageChart to fill two dotnetCHARTING charts. The sale chart stacks one
 * series per product per day that the session's employee sold in the current week. The storage
 * chart draws one single-bar series per product held in the area's branch stock. All queries go
 * through the shared DataBaseLink, and the code expects areaID and employeeid to be in the session
 * already, since ToString on a missing key throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;
using dotnetCHARTING;


namespace soltaTra.user
{
	/// <summary>
	/// myDeskWeb 的摘要说明。
	/// </summary>
	public class myDeskWeb : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Label getProductListNum;
        protected System.Web.UI.WebControls.Repeater inStorageListRp;
        /// <summary>
        /// 通知总数
        /// </summary>
        protected System.Web.UI.WebControls.Label emailNum_SystemIn;

        /// <summary>
        /// Filled by getSaleChart with stacked daily sales for the current week.
        /// </summary>
        protected dotnetCHARTING.Chart saleChart;

        /// <summary>
        /// Filled by getStorageChart with one bar per product in the area's stock.
        /// </summary>
        protected dotnetCHARTING.Chart storageChart;

        private DataBaseLink  db = new DataBaseLink();


        /// <summary>
        /// Doubles single quotes so a value can sit inside a single-quoted SQL literal, e.g. ab'c
        /// becomes ab''c; null becomes an empty string.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }


		private void Page_Load(object sender, System.EventArgs e)
        {
            // The queries and both charts run only on the first request; a postback does not rerun
            // them.
            if (!this.IsPostBack)
            {
                #region 代发货
                // Takes only status N rows of the session's area, newest formid first, at most
                // five; crrdate is crdate converted to datetime and cut to yyyy-mm-dd by style 120
                // with varchar(10).
                string sql = "select top 5 convert(varchar(10),convert(datetime,crdate),120) as crrdate, * from outstorage where areaid = '" + ToSqlText(Session["areaID"].ToString().Trim()) + "'"
                    + "and status='N' order by formid desc";

                DataTable dt = new DataTable();
                dt = db.ExecuteQueryReturnTable(sql);
                // The label shows the row count of this top-5 result, so it never exceeds 5.
                getProductListNum.Text = dt.Rows.Count.ToString().Trim();

                inStorageListRp.DataSource = dt;
                this.inStorageListRp.DataBind();

                #endregion

                #region  通知
                string sqlemail = "select * from Messge_SystemIn  where msgTo = '" + ToSqlText(Session["areaID"].ToString().Trim()) + "' and msgIsRead = 'N'";
                DataTable dtemail = new DataTable();
                dtemail = db.ExecuteQueryReturnTable(sqlemail);
                // Counts every unread message for the area; unlike the list above, this count has
                // no top limit.
                emailNum_SystemIn.Text = dtemail.Rows.Count.ToString().Trim();
                #endregion

                // Both chart methods read Session["areaID"] and Session["employeeid"] again to
                // build their image file names.
                getSaleChart();

                getStorageChart();

            }
        }


        /// <summary>
        /// 本周销售量走势图
        /// </summary>
        public void getSaleChart()
        {

            #region   chart属性设置
            // give the chart a title
            saleChart.Title = "本周销售量走势图";

            saleChart.ChartArea.XAxis.Label.Text = "Days";
            saleChart.ChartArea.YAxis.Label.Text = "销售量(单位:件)";

            // A relative path is given here, while getStorageChart passes its directory through
            // Server.MapPath.
            saleChart.TempDirectory = "i/saleChart";
            saleChart.Debug = true;
            saleChart.ShadingEffect = false;
            saleChart.Use3D = false;
            saleChart.Width = 770;
            saleChart.Height = 480;
            saleChart.ChartArea.XAxis.ReverseSeries = true;

            saleChart.DefaultSeries.DefaultElement.ShowValue = true;
            // With StackedColumn, every series is a layer, so each day's column height is the sum
            // of all product series for that day.
            saleChart.DefaultSeries.Type = SeriesType.StackedColumn;
            // Temporary image filename
            saleChart.FileName = "RalmeVex " + Session["areaID"].ToString().Trim() + "_" + Session["employeeid"].ToString().Trim()
                                  + "_" + System.DateTime.Now.ToString("yyyy-MM-dd");



            #region Create a SeriesCollection and add some Series objects to it:
            #region 计算本周周开始和周结束日期


            // DATEDIFF(wk,0,getdate()) counts week boundaries since day 0, which SQL Server treats
            // as a Monday. DATEADD adds that many weeks back to day 0 to get a Monday, and the +1
            // to +6 columns give the six days after it, each cut to yyyy-mm-dd. The result is one
            // row of seven unnamed columns, read by position.
            string sql = "SELECT     Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),0),120),1,10),"
                         + "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),0)+1,120),1,10),"
                         + "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),0)+2,120),1,10),"
                         + "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),0)+3,120),1,10),"
                         + "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),0)+4,120),1,10),"
                         + "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),0)+5,120),1,10),"
                         + "Substring(Convert(varchar,DATEADD(wk,DATEDIFF(wk,0,getdate()),0)+6,120),1,10)";
            DataTable dtWeekDate = db.ExecuteQueryReturnTable(sql);
            #endregion
            SeriesCollection SC = new SeriesCollection();
            // i walks the seven columns of dtWeekDate, so i = 0 is the Monday and i = 6 the
            // seventh day.
            for (int i = 0; i < 7; i++)
            {
                // Sums one day's saleList rows for the session's employee by pcode, giving one
                // total per product sold that day; the date comes from the query above.
                string sql1 = "select pcode,sum(productNum) as productNum from saleList where Substring(Convert(varchar,crdate,120),1,10) = '" + dtWeekDate.Rows[0][i].ToString().Trim()
                              + "' and employeeID = '" + ToSqlText(Session["employeeid"].ToString().Trim()) + "'"
                              + "  group by pcode";
                DataTable dt1 = db.ExecuteQueryReturnTable(sql1);
                for (int j = 0; j < dt1.Rows.Count; j++)
                {
                    // Reads any saleList row with that pcode only to take its productName; since
                    // the pcode was just read from saleList, at least one row is expected for
                    // Rows[0].
                    string findProductInfoSql = "select * from saleList where pCode = '" + ToSqlText(dt1.Rows[j]["pCode"].ToString().Trim()) + "'";
                    DataTable dtProduct = db.ExecuteQueryReturnTable(findProductInfoSql);

                    // A new series is made for every product on every day, so a product sold on
                    // two days appears as two series with the same name.
                    Series s1 = new Series();
                    s1.Name = dtProduct.Rows[0]["productName"].ToString().Trim();
                    // Puts the day's total in slot i and zeros in the other six, keeping every
                    // series seven elements long so the stacked columns line up. For example, i =
                    // 2 with a total of 8 gives 0,0,8,0,0,0,0.
                    switch (i)
                    {
                        case 0://mon

                            s1.Elements.Add(new Element("Mon", System.Convert.ToInt32(dt1.Rows[j]["productNum"])));
                            s1.Elements.Add(new Element("Tue", 0));
                            s1.Elements.Add(new Element("Wed", 0));
                            s1.Elements.Add(new Element("Thr", 0));
                            s1.Elements.Add(new Element("Fri", 0));
                            s1.Elements.Add(new Element("Sat", 0));
                            s1.Elements.Add(new Element("Sun", 0));
                            break;


                        case 1://Tue
                            s1.Elements.Add(new Element("Mon", 0));
                            s1.Elements.Add(new Element("Tue", System.Convert.ToInt32(dt1.Rows[j]["productNum"])));
                            s1.Elements.Add(new Element("Wed", 0));
                            s1.Elements.Add(new Element("Thr", 0));
                            s1.Elements.Add(new Element("Fri", 0));
                            s1.Elements.Add(new Element("Sat", 0));
                            s1.Elements.Add(new Element("Sun", 0));
                            break;

                        case 2://Wed
                            s1.Elements.Add(new Element("Mon", 0));
                            s1.Elements.Add(new Element("Tue", 0));
                            s1.Elements.Add(new Element("Wed", System.Convert.ToInt32(dt1.Rows[j]["productNum"])));
                            s1.Elements.Add(new Element("Thr", 0));
                            s1.Elements.Add(new Element("Fri", 0));
                            s1.Elements.Add(new Element("Sat", 0));
                            s1.Elements.Add(new Element("Sun", 0));
                            break;

                        case 3://Thr

                            s1.Elements.Add(new Element("Mon", 0));
                            s1.Elements.Add(new Element("Tue", 0));
                            s1.Elements.Add(new Element("Wed", 0));
                            s1.Elements.Add(new Element("Thr", System.Convert.ToInt32(dt1.Rows[j]["productNum"])));
                            s1.Elements.Add(new Element("Fri", 0));
                            s1.Elements.Add(new Element("Sat", 0));
                            s1.Elements.Add(new Element("Sun", 0));
                            break;

                        case 4://Fri
                            s1.Elements.Add(new Element("Mon", 0));
                            s1.Elements.Add(new Element("Tue", 0));
                            s1.Elements.Add(new Element("Wed", 0));
                            s1.Elements.Add(new Element("Thr", 0));
                            s1.Elements.Add(new Element("Fri", System.Convert.ToInt32(dt1.Rows[j]["productNum"])));
                            s1.Elements.Add(new Element("Sat", 0));
                            s1.Elements.Add(new Element("Sun", 0));
                            break;

                        case 5://Sat
                            s1.Elements.Add(new Element("Mon", 0));
                            s1.Elements.Add(new Element("Tue", 0));
                            s1.Elements.Add(new Element("Wed", 0));
                            s1.Elements.Add(new Element("Thr", 0));
                            s1.Elements.Add(new Element("Fri", 0));
                            s1.Elements.Add(new Element("Sat", System.Convert.ToInt32(dt1.Rows[j]["productNum"])));
                            s1.Elements.Add(new Element("Sun", 0));
                            break;

                        case 6://Sun
                            s1.Elements.Add(new Element("Mon", 0));
                            s1.Elements.Add(new Element("Tue", 0));
                            s1.Elements.Add(new Element("Wed", 0));
                            s1.Elements.Add(new Element("Thr", 0));
                            s1.Elements.Add(new Element("Fri", 0));
                            s1.Elements.Add(new Element("Sat", 0));
                            s1.Elements.Add(new Element("Sun", System.Convert.ToInt32(dt1.Rows[j]["productNum"])));
                            break;

                    }


                    SC.Add(s1);
                }

            }
            #endregion
            // Add the Series to the Chart
            saleChart.SeriesCollection.Add(SC);


            #endregion

        }



        /// <summary>
        /// 库存产品统计图
        /// </summary>
        public void getStorageChart()
        {
            #region  chart属性设置
            // give the chart a title
            storageChart.Debug = false;
            storageChart.Title = "库存产品统计分析";
            storageChart.XAxis.Label.Text = "产品名称";
            storageChart.YAxis.Label.Text = "库存量(单位:件)";
            // The temp directory is resolved to a physical path relative to the current page's
            // folder.
            storageChart.TempDirectory = Server.MapPath("i/storageChart");
            storageChart.ShadingEffect = true;
            storageChart.Use3D = false;
            storageChart.Width = 770;
            storageChart.Height = 480;
            storageChart.DefaultSeries.DefaultElement.ShowValue = true;

            // Temporary image filename
            storageChart.FileName = "RalmeVex " + Session["areaID"].ToString().Trim() + "_" + Session["employeeid"].ToString().Trim()
                                               + "_" + System.DateTime.Now.ToString("yyyy-MM-dd");
            #endregion

            #region Create a SeriesCollection and add some Series objects to it:
           
            //find storage
            DataTable dt = new DataTable();
            // distinct pCode yields each product held by the area once, so each loop pass draws
            // one product.
            string selectSql = "select distinct pCode from branch_Storage where  areaid = '" + ToSqlText(Session["areaID"].ToString().Trim()) + "'";
            dt = db.ExecuteQueryReturnTable(selectSql);


            SeriesCollection SC = new SeriesCollection();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Sums all of the area's rows for one product, e.g. rows of 5 and 7 give 12; pCode
                // and areaID are passed as SqlParameters instead of being concatenated.
                string sql1 =
                    "select pCode,sum(productNum) as productNum from branch_Storage  where pCode = @pCode and areaid = @areaID group by pCode ";
                // dt1 is expected to have exactly one row, because the pCode was just read from
                // branch_Storage for the same area.
                DataTable dt1 = db.ExecuteQueryReturnTable(sql1, new SqlParameter("@pCode", dt.Rows[i]["pCode"].ToString().Trim()), new SqlParameter("@areaID", Session["areaID"].ToString().Trim()));

                // The product name comes from headquarter_Storage; if that table has no row for
                // the pCode, Rows[0] throws.
                string findProductInfoSql = "select * from headquarter_Storage where pCode = '" + ToSqlText(dt1.Rows[0]["pCode"].ToString().Trim()) + "'";
                DataTable dtProduct = db.ExecuteQueryReturnTable(findProductInfoSql);

                Series s1 = new Series();
                s1.Name = dtProduct.Rows[0]["productName"].ToString().Trim();

                // Each series holds a single element labelled with the product name, so the chart
                // shows one bar per product.
                s1.Elements.Add(new Element(dtProduct.Rows[0]["productName"].ToString().Trim(), System.Convert.ToInt32(dt1.Rows[0]["productNum"])));

                SC.Add(s1);
            }

            #endregion
            // Add the Series to the Chart
            storageChart.SeriesCollection.Add(SC);



        }


		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches Page_Load; without it, neither the list nor the charts
		/// would be filled.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
