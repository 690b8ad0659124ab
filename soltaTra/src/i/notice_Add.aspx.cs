/*
 * Saves a new notice when the save button is clicked. saveBtn_Click rejects a blank title or
 * contents with an alert. It then takes the next formid from dbLable.getmaxID and inserts the row
 * with the session employeeid, the current time, the chosen grade text and status 'N'. Any
 * exception, including a missing employeeid session value, is shown in an alert; on success the
 * window closes.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;

namespace soltaTra.i
{
	/// <summary>
	/// notice_Add 的摘要说明。
	/// </summary>
	public class notice_Add : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList belongTo;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.WebControls.TextBox noticeTitle;
		protected System.Web.UI.WebControls.TextBox noticeContents;
		protected System.Web.UI.WebControls.DropDownList noticeGrade;

		//实例化数据库类
		DataBaseLink db = new DataBaseLink();

		dbLable dbAction = new dbLable();
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.IsPostBack)
			{
				
			}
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
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.noticeTitle.Text.Trim() == "" || 
				   this.noticeContents.Text.Trim() == "")
				{
					Response.Write("<script>alert('请填写标题和公告内容!');</script>");
					return;
				}
				int maxID = dbAction.getmaxID("formid","oa_notice");

				// Every text value has its single quotes doubled so it stays inside its SQL string
				// literal. crdate is DateTime.Now written in the server culture's format.
				string submitData = "insert into oa_notice(formid,title,contents,employeeID,crdate,grade,status)values(" +
									maxID + ",'" + 
									this.noticeTitle.Text.Trim().Replace("'", "''") + "','" +
									this.noticeContents.Text.Trim().Replace("'", "''") + "','" +
									Session["employeeid"].ToString().Trim().Replace("'", "''") + "','" + 
									System.DateTime.Now.ToString().Trim() + "','" + 
									this.noticeGrade.SelectedItem.Text.ToString().Trim().Replace("'", "''") + "','N')";
				db.ExecuteTransaction(submitData);

				Response.Write("<script>alert('发布公告成功!');window.close();</script>");

			}
			catch(Exception err)
			{
				// JavaScriptStringEncode stops quotes or line breaks in the message from ending
				// the alert's string literal.
				Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(err.Message.ToString().Trim()) + "');</script>");
			}
		}
	}
}
