/*
 * Edits the single company row whose formid is 1. On the first GET, loadCompanyInfo copies the
 * row's columns into the text boxes and selects the CBuss item whose text matches. On postback the
 * boxes keep their posted values, and Save runs saveCompany. That writes every field back in one
 * UPDATE, then writes a script that returns true to the opener and closes the window, or else
 * shows an error alert. The formid 1 row must exist.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using functionClass;



namespace soltaTra.admin
{
	/// <summary>
	/// company.
	/// </summary>
	public class company : System.Web.UI.Page
	{
		//文本框...
		protected System.Web.UI.WebControls.TextBox CCName;
		/// <summary>
		/// Each protected control field is filled by ASP.NET from the control with the same ID in
		/// the page markup.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox CEName;
		protected System.Web.UI.WebControls.TextBox CSName;
		protected System.Web.UI.WebControls.DropDownList CBuss;
		protected System.Web.UI.WebControls.TextBox CPhone;
		protected System.Web.UI.WebControls.TextBox CFax;
		protected System.Web.UI.WebControls.TextBox CCContact;
		protected System.Web.UI.WebControls.TextBox CEContact;
		protected System.Web.UI.WebControls.TextBox CEmail;
		protected System.Web.UI.WebControls.TextBox CWebSite;
		protected System.Web.UI.WebControls.TextBox CCAddress;
		protected System.Web.UI.WebControls.TextBox CEAddress;
		protected System.Web.UI.WebControls.TextBox CZip;
		protected System.Web.UI.WebControls.TextBox CCInfo;
		protected System.Web.UI.WebControls.TextBox province;
		protected System.Web.UI.WebControls.TextBox city;

		//保存按钮....
		protected System.Web.UI.WebControls.Button saveBtn;

		//logo文件
		protected System.Web.UI.HtmlControls.HtmlInputFile logo;

		//数据库
		private dbLable dbAction = new dbLable();
		private DataBaseLink db = new DataBaseLink();

		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Loading only on the first request keeps what the user typed. Reloading on postback
			// would overwrite the boxes before saveBtn_Click reads them.
			if(!Page.IsPostBack)
			{
				//加载公司信息
				loadCompanyInfo();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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

		
		/// <summary>
		/// 保存...
		/// </summary>
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			//保存公司基本信息....
			saveCompany();
		}

		//加载公司信息
		public void loadCompanyInfo()
		{
			//检索表
			string sql = "select * from company where formid=1";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			
			// Only row 0 is read, so an empty result throws here. Each value is trimmed, and a
			// DBNull column becomes an empty string through ToString.
			CCName.Text = dt.Rows[0]["CCName"].ToString().Trim(); 
			CEName.Text = dt.Rows[0]["CEName"].ToString().Trim();
			CSName.Text = dt.Rows[0]["CSName"].ToString().Trim();
			// An empty CBuss leaves the list's default selection. A non-empty value must match
			// some item's text, since FindByText returns null otherwise and setting Selected on it
			// then throws.
			if(dt.Rows[0]["CBuss"].ToString().Trim() != "") 
			{
				CBuss.Items.FindByText(dt.Rows[0]["CBuss"].ToString().Trim()).Selected=true;
			}			
			CPhone.Text = dt.Rows[0]["CPhone"].ToString().Trim();
			CFax.Text = dt.Rows[0]["CFax"].ToString().Trim();
			CCContact.Text = dt.Rows[0]["CCContact"].ToString().Trim();
			CEContact.Text = dt.Rows[0]["CEContact"].ToString().Trim();
			CEmail.Text = dt.Rows[0]["CEmail"].ToString().Trim();
			CWebSite.Text = dt.Rows[0]["CWebSite"].ToString().Trim();
			CCAddress.Text = dt.Rows[0]["CCAddress"].ToString().Trim();
			CEAddress.Text = dt.Rows[0]["CEAddress"].ToString().Trim();
			CZip.Text = dt.Rows[0]["CZip"].ToString().Trim();
			CCInfo.Text = dt.Rows[0]["CCInfo"].ToString().Trim();
			province.Text = dt.Rows[0]["province"].ToString().Trim();
			city.Text = dt.Rows[0]["city"].ToString().Trim();

		}

		//保存公司信息...
		public void saveCompany()
		{
			// Each value is trimmed and its single quotes are doubled, so O'Neil goes into its SQL
			// string literal as O''Neil. The province and city boxes write the Province and City
			// columns. Any exception inside the try ends in the error alert, and the window stays
			// open.
			try
			{
				//构造update字符串
				string updateString = "update company set CCName='"+CCName.Text.Trim().Replace("'","''")+"',"
									+ "CEName='"+CEName.Text.Trim().Replace("'","''")+"',"
									+ "CSName='"+CSName.Text.Trim().Replace("'","''")+"',"
									+ "CBuss='"+CBuss.SelectedItem.Text.Trim().Replace("'","''")+"',"
									+ "CPhone='"+CPhone.Text.Trim().Replace("'","''")+"',"
									+ "CFax='"+CFax.Text.Trim().Replace("'","''")+"',"
									+ "CCContact = '"+CCContact.Text.Trim().Replace("'","''")+"',"
									+ "CEContact='"+CEContact.Text.Trim().Replace("'","''")+"',"
									+ "CEmail='"+CEmail.Text.Trim().Replace("'","''")+"',"
									+ "CWebSite = '"+CWebSite.Text.Trim().Replace("'","''")+"',"
									+ "Province='"+province.Text.Trim().Replace("'","''")+"',"
									+ "City='"+city.Text.Trim().Replace("'","''")+"',"
									+ "CCAddress='"+CCAddress.Text.Trim().Replace("'","''")+"',"
									+ "CEAddress = '"+CEAddress.Text.Trim().Replace("'","''")+"',"
									+ "CZip='"+CZip.Text.Trim().Replace("'","''")+"',"
									+ "CCInfo='"+CCInfo.Text.Trim().Replace("'","''")+"' "
									+ "where formid=1";
				//执行
				db.ExecuteTransaction(updateString);

				// window.returnValue hands true back to a caller that opened this page as a modal
				// dialog, then the window closes.
				Response.Write("<script>window.returnValue=true;alert('保存公司信息成功');window.close();</script>");
			}
			catch(Exception)
			{
				//弹出对话框
				Response.Write("<script>alert('保存公司信息出错');</script>");
			}
		}
	}

}
