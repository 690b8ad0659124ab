/*
 * Builds the top navigation frame. On every request it reads parentMenu ordered by formid. For the
 * first eight parents by position, it concatenates one table cell per childMenu row into
 * meunTitle1 to meunTitle8; each cell links menuUrl into the dalroTo_main frame and shows the
 * parent and child names in the status bar. On the first load it also reads the company name and
 * the full parentMenu table and count. The logout button asks for confirmation in the browser,
 * then redirects to logout.aspx.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra
{
	/// <summary>
	/// top 的摘要说明。
	/// </summary>
	public class Top : System.Web.UI.Page
	{
		functionClass.DataBaseLink db = new functionClass.DataBaseLink();
        functionClass.dbLable dbaction = new functionClass.dbLable();
    
    
		//定义菜单分类
		DataTable menuDt1=new DataTable();//一级菜单
		DataTable menuDt2=new DataTable();//二级菜单
		DataTable menuDt3=new DataTable();//三级菜单
		DataTable menuDt4=new DataTable();//四级菜单
		DataTable menuDt5=new DataTable();//五级菜单
		DataTable menuDt6=new DataTable();//六级菜单
		DataTable menuDt7=new DataTable();//七级菜单
		DataTable menuDt8=new DataTable();//八级菜单
       
        /// <summary>
        /// meunTitle1 to meunTitle8 start as null and collect the HTML cells for parent positions 1
        /// to 8. Concatenating onto null yields just the new text, so a parent with no children
        /// leaves its title null.
        /// </summary>
        public string  meunTitle1;
        public string  meunTitle2;
        public string meunTitle3;
        public string meunTitle4;
        public string meunTitle5;
        public string meunTitle6;
        public string meunTitle7;
        public string meunTitle8;
        protected System.Web.UI.WebControls.LinkButton logoutBtn;
        

		public int menuNum;
        public DataTable parentMenuDt;
        public int parentMenuCount;
        public string  companyName;

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Ordering by formid fixes which parent maps to which meunTitle field: the first row
            // fills meunTitle1, and the ninth and later rows fall to default and are ignored.
            string rightCmd = "select * from parentMenu order by formid asc";
            DataTable rightDt =db.ExecuteQueryReturnTable(rightCmd);
            if (rightDt.Rows.Count > 0)
            {
                int countNum = rightDt.Rows.Count;
                for (int i = 0; i < countNum; i++)
                {
                    string parentMenuID = rightDt.Rows[i]["FormID"].ToString().Trim();
                    // The parent id is parsed as an integer before going into the SQL, so a
                    // non-numeric FormID throws FormatException here, outside any handler.
                    string menuCmd ="select * from childMenu where parentMenuID = "+ Convert.ToInt32(parentMenuID) +"";
                    DataTable dt =db.ExecuteQueryReturnTable(menuCmd);
                    // i + 1 is the 1-based position in the ordered parent list, not the FormID;
                    // with parents 3, 7 and 12, their children go to meunTitle1, meunTitle2 and
                    // meunTitle3.
                    switch (i + 1)
                    {
                        case 1:
                            menuDt1 = dt;
                            // Each child row appends one 100px-wide cell. On mouse move the status
                            // bar shows a leading space and then parent->child, so parent Sales
                            // with child Orders shows " Sales->Orders".
                            for (int j = 0; j < menuDt1.Rows.Count; j++)
                            {
                                //parentMenuName
                                meunTitle1 = meunTitle1 + "<td background=\"Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='" + menuDt1.Rows[j]["menuUrl"].ToString().Trim() + "' target='dalroTo_main' onMouseMove=\"javascript:window.status=' " + rightDt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt1.Rows[j]["childMenuName"].ToString().Trim() + "'\"><font color=\"#FFFFFF\">" + menuDt1.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";

         
                            }
                            break;
                        case 2:
                            menuDt2 = dt;
                            for (int j = 0; j < menuDt2.Rows.Count; j++)
                            {
                                //parentMenuName
                                meunTitle2 = meunTitle2 + "<td background=\"Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='" + menuDt2.Rows[j]["menuUrl"].ToString().Trim() + "' target='dalroTo_main' onMouseMove=\"javascript:window.status=' " + rightDt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt2.Rows[j]["childMenuName"].ToString().Trim() + "'\"><font color=\"#FFFFFF\">" + menuDt2.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";


                            }
                            break;
                        case 3:
                            menuDt3 = dt;
                            for (int j = 0; j < menuDt3.Rows.Count; j++)
                            {
                                //parentMenuName
                                meunTitle3 = meunTitle3 + "<td background=\"Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='" + menuDt3.Rows[j]["menuUrl"].ToString().Trim() + "' target='dalroTo_main' onMouseMove=\"javascript:window.status=' " + rightDt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt3.Rows[j]["childMenuName"].ToString().Trim() + "'\"><font color=\"#FFFFFF\">" + menuDt3.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";


                            }
                            break;
                        case 4:
                            menuDt4 = dt;
                            // Only this position wraps its loop in a try. A failure writes the
                            // menu error text to the response, and the outer loop moves on to the
                            // next parent.
                            try
                            {
                                for (int j = 0; j < menuDt4.Rows.Count; j++)
                                {
                                    //parentMenuName
                                    meunTitle4 = meunTitle4 + "<td background=\"Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='" + menuDt4.Rows[j]["menuUrl"].ToString().Trim() + "' target='dalroTo_main' onMouseMove=\"javascript:window.status=' " + rightDt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt4.Rows[j]["childMenuName"].ToString().Trim() + "'\"><font color=\"#FFFFFF\">" + menuDt4.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";


                                }
                            }
                            catch (Exception)
                            {

                                Response.Write("菜单信息初始化失败");
                            }
                            
                            break;
                        case 5:
                            menuDt5 = dt;
                            for (int j = 0; j < menuDt5.Rows.Count; j++)
                            {
                                //parentMenuName
                                meunTitle5 = meunTitle5 + "<td background=\"Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='" + menuDt5.Rows[j]["menuUrl"].ToString().Trim() + "' target='dalroTo_main' onMouseMove=\"javascript:window.status=' " + rightDt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt5.Rows[j]["childMenuName"].ToString().Trim() + "'\"><font color=\"#FFFFFF\">" + menuDt5.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";


                            }
                            break;
                        case 6:
                            menuDt6 = dt;
                            for (int j = 0; j < menuDt6.Rows.Count; j++)
                            {
                                //parentMenuName
                                meunTitle6 = meunTitle6 + "<td background=\"Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='" + menuDt6.Rows[j]["menuUrl"].ToString().Trim() + "' target='dalroTo_main' onMouseMove=\"javascript:window.status=' " + rightDt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt6.Rows[j]["childMenuName"].ToString().Trim() + "'\"><font color=\"#FFFFFF\">" + menuDt6.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";


                            }
                            break;
                        case 7:
                            menuDt7 = dt;
                            for (int j = 0; j < menuDt7.Rows.Count; j++)
                            {
                                //parentMenuName
                                meunTitle7 = meunTitle7 + "<td background=\"Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='" + menuDt7.Rows[j]["menuUrl"].ToString().Trim() + "' target='dalroTo_main' onMouseMove=\"javascript:window.status=' " + rightDt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt7.Rows[j]["childMenuName"].ToString().Trim() + "'\"><font color=\"#FFFFFF\">" + menuDt7.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";


                            }
                            break;
                        case 8:
                            menuDt8 = dt;
                            for (int j = 0; j < menuDt8.Rows.Count; j++)
                            {
                                //parentMenuName
                                meunTitle8 = meunTitle8 + "<td background=\"Image/smallmenu4.gif\" height=\"31px\" width=\"100px\" align=\"center\"><a href='" + menuDt8.Rows[j]["menuUrl"].ToString().Trim() + "' target='dalroTo_main' onMouseMove=\"javascript:window.status=' " + rightDt.Rows[i]["parentMenuName"].ToString().Trim() + "->" + menuDt8.Rows[j]["childMenuName"].ToString().Trim() + "'\"> <font color=\"#FFFFFF\">" + menuDt8.Rows[j]["childMenuName"].ToString().Trim() + "</font></a>&nbsp;</td>";

                                // menuNum rises once per child of the eighth parent only; no other
                                // case changes it.
                                menuNum++;
                            }
                            break;
                        default:
                            break;
                    }
                    // Clearing dt drops only the local reference; for positions 1 to 8 the table
                    // stays reachable through the menuDt field just assigned.
                    dt = null;
                }
                
            }
            // Company and parent-menu data load only on the first request, so on a postback such
            // as the logout click, companyName and parentMenuDt stay null and parentMenuCount
            // stays zero.
            if (Page.IsPostBack == false)
            {
                string cmdText = "select * from company where formid=1";
                DataTable dt = db.ExecuteQueryReturnTable(cmdText);
                // Rows[0] requires company row formid 1 from installation; without it this load
                // throws.
                companyName = dt.Rows[0]["CCName"].ToString().Trim();

                // Unlike the query at the top, this one has no ORDER BY, so the row order in
                // parentMenuDt is whatever the database returns.
                string parentMenuCmd = "select * from parentMenu ";
                parentMenuDt = db.ExecuteQueryReturnTable(parentMenuCmd);
                parentMenuCount = parentMenuDt.Rows.Count;
            }
            
            // The confirm runs in the browser before the postback; cancelling returns false and
            // stops it, so logoutBtn_Click runs only after the user agrees.
            logoutBtn.Attributes.Add("OnClick", "return confirm('您确定要退出系统吗?');");
  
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
            this.logoutBtn.Click +=new EventHandler(logoutBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        private void logoutBtn_Click(object sender, EventArgs e)
        {
            // Clearing the login is left to logout.aspx, which nulls the session keys on load.
            Response.Redirect("logout.aspx");
        }
	}
}
