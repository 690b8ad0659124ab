/*
 * Builds the top navigation frame. On every request, Page_Load reads u_parentMenu in formid order.
 * For each of the first eight parents, it loads that parent's u_childMenu rows and concatenates
 * one HTML table cell per child into meunTitle1 to meunTitle8. On the first request only, it also
 * reads the company name and the full parent menu table. The logout button gets a confirm prompt
 * and, when clicked, redirects to ../logout.aspx.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;
namespace soltaTra.user
{
	/// <summary>
	/// top 的摘要说明。
	/// </summary>
	public class top : System.Web.UI.Page
	{
		DataBaseLink db = new DataBaseLink();
		dbLable dbaction = new dbLable();

        /// <summary>
        /// 菜单集合
        /// </summary>
        DataTable menuDt1 = new DataTable();
        /// <summary>
        /// menuDt1 to menuDt8 hold the child rows of the first to eighth parent in formid order;
        /// each is replaced with a fresh table on every request.
        /// </summary>
        DataTable menuDt2 = new DataTable();
        DataTable menuDt3 = new DataTable();
        DataTable menuDt4 = new DataTable();
        DataTable menuDt5 = new DataTable();
        DataTable menuDt6 = new DataTable();
        DataTable menuDt7 = new DataTable();
        DataTable menuDt8 = new DataTable();

        /// <summary>
        /// meunTitle1 to meunTitle8 start null, and += on null treats it as empty; a parent with no
        /// children leaves its string null.
        /// </summary>
        public string meunTitle1;
        public string meunTitle2;
        public string meunTitle3;
        public string meunTitle4;
        public string meunTitle5;       
        public string meunTitle6;
        public string meunTitle7;
        public string meunTitle8;

        protected System.Web.UI.WebControls.LinkButton logoutBtn;
        /// <summary>
        /// Incremented only in the eighth parent's loop, so it equals that parent's child count and
        /// stays 0 when there are fewer than eight parents.
        /// </summary>
        public  int menuNum;
        public DataTable parentMenuDt;
        public int parentMenuCount;
        public string companyName;
        private void Page_Load(object sender, System.EventArgs e)
        {
            #region 菜单处理
            // Menu building runs on postbacks too, because these string fields are not kept in
            // view state and would otherwise be empty after a postback.
            string sql = "select * from u_parentMenu order by formid asc";
            DataTable dt = db.ExecuteQueryReturnTable(sql);
            if (dt.Rows.Count > 0)
            {
                int dtCount = dt.Rows.Count;
                for (int i = 0; i < dtCount; i++)
                {
                    string parentMenuId = dt.Rows[i]["FormID"].ToString().Trim();

                    // FormID is converted to int before being placed in the SQL, so only a number
                    // reaches the query; a non-numeric value throws FormatException.
                    string findChildMenu = "select * from u_childMenu where parentMenuID = " + System.Convert.ToInt32(parentMenuId) + "";
                    DataTable childMenuDt = db.ExecuteQueryReturnTable(findChildMenu);

                    // i + 1 maps the parent's position to slots 1 to 8; a ninth or later parent
                    // matches no case and is skipped.
                    switch (i + 1)
                    {
                        case 1:
                            menuDt1 = childMenuDt;
                            for (int j = 0; j < menuDt1.Rows.Count; j++)
                            {
                                // Each cell links to the child's menuUrl in the user_main frame
                                // and sets the status bar to parent->child on mouse move. For
                                // example, parent A with children B and C yields two cells,
                                // showing A->B and A->C.
                                this.meunTitle1 += "<td background=\"../Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='"
                                + menuDt1.Rows[j]["menuUrl"].ToString().Trim() + "' target='user_main' onMouseMove=\"javascript:window.status=' "
                                + dt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt1.Rows[j]["childMenuName"].ToString().Trim()
                                + "'\"><font color=\"#FFFFFF\">" + menuDt1.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";
                            }
                            break;
                        case 2:
                            menuDt2 = childMenuDt;
                            for (int j = 0; j < menuDt2.Rows.Count; j++)
                            {
                                this.meunTitle2 += "<td background=\"../Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='"
                                + menuDt2.Rows[j]["menuUrl"].ToString().Trim() + "' target='user_main' onMouseMove=\"javascript:window.status=' "
                                + dt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt2.Rows[j]["childMenuName"].ToString().Trim()
                                + "'\"><font color=\"#FFFFFF\">" + menuDt2.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";
                            }
                            break;
                        case 3:
                            menuDt3 = childMenuDt;
                            for (int j = 0; j < menuDt3.Rows.Count; j++)
                            {
                                this.meunTitle3 += "<td background=\"../Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='"
                                + menuDt3.Rows[j]["menuUrl"].ToString().Trim() + "' target='user_main' onMouseMove=\"javascript:window.status=' "
                                + dt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt3.Rows[j]["childMenuName"].ToString().Trim()
                                + "'\"><font color=\"#FFFFFF\">" + menuDt3.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";
                            }
                            break;
                        case 4:
                            menuDt4 = childMenuDt;
                            // Only the fourth slot catches errors: a failure writes a message into
                            // the response and keeps the cells already appended to meunTitle4.
                            try
                            {
                                for (int j = 0; j < menuDt4.Rows.Count; j++)
                                {
                                    this.meunTitle4 += "<td background=\"../Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='"
                                    + menuDt4.Rows[j]["menuUrl"].ToString().Trim() + "' target='user_main' onMouseMove=\"javascript:window.status=' "
                                    + dt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt4.Rows[j]["childMenuName"].ToString().Trim()
                                    + "'\"><font color=\"#FFFFFF\">" + menuDt4.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";
                                }
                            }
                            catch (Exception)
                            {
                                Response.Write("菜单信息初始化失败");
                            }

                            break;
                        case 5:
                            menuDt5 = childMenuDt;
                            for (int j = 0; j < menuDt5.Rows.Count; j++)
                            {
                                this.meunTitle5 += "<td background=\"../Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='"
                                + menuDt5.Rows[j]["menuUrl"].ToString().Trim() + "' target='user_main' onMouseMove=\"javascript:window.status=' "
                                + dt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt5.Rows[j]["childMenuName"].ToString().Trim()
                                + "'\"><font color=\"#FFFFFF\">" + menuDt5.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";
                            }
                            break;

                        case 6:
                            menuDt6 = childMenuDt;
                            for (int j = 0; j < menuDt6.Rows.Count; j++)
                            {
                                this.meunTitle6 += "<td background=\"../Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='"
                                + menuDt6.Rows[j]["menuUrl"].ToString().Trim() + "' target='user_main' onMouseMove=\"javascript:window.status=' "
                                + dt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt6.Rows[j]["childMenuName"].ToString().Trim()
                                + "'\"><font color=\"#FFFFFF\">" + menuDt6.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";
                            }
                            break;

                        case 7:
                            menuDt7 = childMenuDt;
                            for (int j = 0; j < menuDt7.Rows.Count; j++)
                            {
                                this.meunTitle7 += "<td background=\"../Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='"
                                + menuDt7.Rows[j]["menuUrl"].ToString().Trim() + "' target='user_main' onMouseMove=\"javascript:window.status=' "
                                + dt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt7.Rows[j]["childMenuName"].ToString().Trim()
                                + "'\"><font color=\"#FFFFFF\">" + menuDt7.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";
                            }
                            break;

                        case 8:
                            menuDt8 = childMenuDt;
                            for (int j = 0; j < menuDt8.Rows.Count; j++)
                            {
                                this.meunTitle8 += "<td background=\"../Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='"
                                + menuDt8.Rows[j]["menuUrl"].ToString().Trim() + "' target='user_main' onMouseMove=\"javascript:window.status=' "
                                + dt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt8.Rows[j]["childMenuName"].ToString().Trim()
                                + "'\"> <font color=\"#FFFFFF\">" + menuDt8.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";
                                // The only place menuNum changes.
                                this.menuNum += 1;
                            }
                            break;
                    }
                }
            }
            #endregion

            // On a postback, companyName, parentMenuDt and parentMenuCount are not reassigned and
            // stay null, null and 0.
            if (!this.IsPostBack)
            {
                #region 公司名称

                string selectSql = "select * from company where formid=1";
                DataTable dtCompany = db.ExecuteQueryReturnTable(selectSql);
                // Expects a company row with formid 1; if there is none, Rows[0] throws.
                companyName = dtCompany.Rows[0]["CCName"].ToString().Trim();

                #endregion


                #region 父菜单行数
                // Unlike the menu query above, this one has no ORDER BY, and parentMenuCount
                // counts every parent, including those past the eighth that got no menu cells.
                string parentMenuCmd = "select * from u_parentMenu ";
                parentMenuDt = db.ExecuteQueryReturnTable(parentMenuCmd);
                parentMenuCount = parentMenuDt.Rows.Count;
                #endregion
            }
            // Returning false from confirm cancels the link's postback, so logoutBtn_Click runs
            // only after the user agrees.
            this.logoutBtn.Attributes.Add("OnClick", "return confirm('您确定要退出系统吗?');");
            
        }

        /// <summary>
        /// Attached to logoutBtn.Click in InitializeComponent.
        /// </summary>
        private void logoutBtn_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("../logout.aspx");
        }

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches both logoutBtn.Click and Page_Load during Init, before
		/// ASP.NET raises postback events, so a logout click reaches its handler.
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
            this.logoutBtn.Click += new System.EventHandler(this.logoutBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
