/*
 * Edits one storage row, selected by the numeric id query parameter, in a form. On the first
 * request loadData fills the text boxes from the row. On postback the boxes keep the user's input,
 * and saveBtn_Click writes all seven fields back in one update, then alerts and closes the window.
 * Neither path catches exceptions, so a missing row or a failed update ends in an unhandled error.
 */
using System;
using System.Web;
using System.Data ;
using functionClass;

namespace soltaTra.storageManage
{
	public class storage_edit : System.Web.UI.Page
	{
        #region 声明变量
		protected System.Web.UI.WebControls.TextBox storageID;
        protected System.Web.UI.WebControls.TextBox storageName;
        protected System.Web.UI.WebControls.TextBox storageAddress;
        protected System.Web.UI.WebControls.TextBox storagePeople;
        protected System.Web.UI.WebControls.TextBox storageFax;
        protected System.Web.UI.WebControls.TextBox storagePhone;
        protected System.Web.UI.WebControls.TextBox storageNotes;
        protected System.Web.UI.WebControls.Button saveBtn;
        private DataBaseLink db = new DataBaseLink() ;
        #endregion 

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Loading only when not a postback keeps the database values from overwriting the
            // user's edits before saveBtn_Click reads them.
            if (! this.Page.IsPostBack)
            {
                loadData() ;
            }
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e) {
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
		private void InitializeComponent() {
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

        private void saveBtn_Click(object sender, System.EventArgs e)
        {
            // Text values are trimmed and have quotes doubled. The where clause uses the id query
            // parameter converted to int, and a missing id converts to 0.
            string sqlstr = "update storage set storageID='" + storageID.Text.Trim().Replace("'", "''") + "'," +
                "storageName='" + storageName.Text.Trim().Replace("'", "''") + "'," +
                "storageAddress='" + storageAddress.Text.Trim().Replace("'", "''") + "'," +
                "storagePeople='" + storagePeople.Text.Trim().Replace("'", "''") + "'," +
                "storagePhone = '" + storagePhone.Text.Trim().Replace("'", "''") + "'," +
                "storageFax = '" + storageFax.Text.Trim().Replace("'", "''") + "'," +
                "notes = '" + storageNotes.Text.Trim().Replace("'", "''") + "'" +
                " where formid = " + Convert.ToInt32(Request.QueryString["id"]) + "";
            db.ExecuteTransaction(sqlstr);

            Response.Write("<script>alert('修改仓库信息成功');window.close();</script>");
        }

        public void loadData()
        {
            // Rows[0] assumes the id matched a row. With no match it throws
            // IndexOutOfRangeException.
            string sqlstr = "select * from storage where formid=" + Convert.ToInt32(Request.QueryString["id"]) + "";
            DataTable dt = db.ExecuteQueryReturnTable(sqlstr);

            // storageID here is the textual warehouse code column, separate from the formid used
            // to find the row.
            storageID.Text = dt.Rows[0]["storageID"].ToString().Trim();
            storageName.Text = dt.Rows[0]["storageName"].ToString().Trim();
            storageAddress.Text = dt.Rows[0]["storageAddress"].ToString().Trim();
            storagePeople.Text = dt.Rows[0]["storagePeople"].ToString().Trim();
            storagePeople.Text = dt.Rows[0]["storagePeople"].ToString().Trim();
            storagePhone.Text = dt.Rows[0]["storagePhone"].ToString().Trim();
            storageFax.Text = dt.Rows[0]["storageFax"].ToString().Trim();
            storageNotes.Text = dt.Rows[0]["notes"].ToString().Trim();
        }
		#endregion
	}
}
