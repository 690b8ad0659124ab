/*
 * Declares the controls of a company form: names, business list, phone, fax, contacts, email,
 * website, addresses, zip and info. Each is bound by ID to the page markup. OnInit runs
 * InitializeComponent, which attaches Page_Load to Load and saveBtn_Click to the Save button's
 * Click. These handlers are attached during Init, before the Load and postback events are raised.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using functionClass;


namespace soltaTra.admin
{
	/// <summary>
	/// j_companyInfo.
	/// </summary>
	public class j_companyInfo : System.Web.UI.Page
	{
		//文本框...
		protected System.Web.UI.WebControls.TextBox CCName;
		/// <summary>
		/// ASP.NET assigns each of these fields from the markup control with the same ID. Renaming
		/// a field without renaming that control leaves the field null.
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

		//保存
		protected System.Web.UI.WebControls.Button saveBtn;

		//数据库
		private DataBaseLink db = new DataBaseLink();

		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent must run here, not later, because the Load and Click events fire
		/// after Init.
		/// </summary>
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

		private void saveBtn_Click(object sender, System.EventArgs e)
		{
		}
	}
}
