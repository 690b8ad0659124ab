/*
 * Adds a product from a server form with an optional picture and attachment. saveBtn_Click takes
 * the file name part of each posted file and checks that the starred fields are filled and a real
 * unit is chosen. It also checks the picture with isPicture and the attachment with isServerFile.
 * submitData then inserts the row, and only after that saves the files under Pic and Attchment.
 * Any exception in these steps produces one generic failure alert.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;

namespace soltaTra.product
{
	/// <summary>
	/// product_add 的摘要说明。
	/// </summary>
	public class product_add : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox pCode;
		protected System.Web.UI.WebControls.DropDownList CBuss;
		protected System.Web.UI.WebControls.TextBox pCName;
		protected System.Web.UI.WebControls.TextBox pEName;
		protected System.Web.UI.WebControls.TextBox pSName;
		protected System.Web.UI.WebControls.TextBox pSpec;
		protected System.Web.UI.WebControls.TextBox productGroupID;
		protected System.Web.UI.WebControls.TextBox price1;
		protected System.Web.UI.WebControls.TextBox price2;
		protected System.Web.UI.HtmlControls.HtmlInputFile CLogoPic;
		protected System.Web.UI.HtmlControls.HtmlInputFile attFile;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.WebControls.TextBox pContents;
		protected System.Web.UI.WebControls.Repeater menuListRp;
		protected System.Web.UI.WebControls.DropDownList Unit;
		protected System.Web.UI.WebControls.TextBox productGroupName;
		protected System.Web.UI.WebControls.TextBox productTypeName;
		protected System.Web.UI.WebControls.TextBox productTypeID;

		DataBaseLink db = new DataBaseLink();

		dbLable dbAction = new dbLable();
		private void Page_Load(object sender, System.EventArgs e)
		{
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
				//如果有图片或附件, 得到图片或附件名称
				string picFiles = "";
				string attFiles = "";
				
				// An empty FileName means that input was left blank; its name stays empty, and its
				// type check and save are skipped.
				if(this.CLogoPic.PostedFile.FileName.Length > 0)
				{
					string pathValue = this.CLogoPic.PostedFile.FileName;
						
					picFiles = System.IO.Path.GetFileName(pathValue);
				}

				if(this.attFile.PostedFile.FileName.Length > 0 )
				{
					string pathValue = this.attFile.PostedFile.FileName;

					attFiles = System.IO.Path.GetFileName(pathValue);
				}
				// The unit list counts as unset both when its text is blank and when it still
				// shows the placeholder 请选择. Prices are only checked for being non-blank.
				if(this.pCode.Text.Trim() == "" || this.pCName.Text.Trim() == "" ||
				   this.productGroupName.Text.Trim() == "" || this.productTypeName.Text.Trim() == "" ||
				   this.Unit.SelectedItem.Text.Trim() == "" || this.Unit.SelectedItem.Text.Trim() == "请选择" ||
				   this.price1.Text.Trim() == "" || this.price2.Text.Trim() == "")
				{
					Response.Write("<script>alert('带*内容为必填项');</script>");
					return;
				}
				// A chosen picture must pass isPicture, and a chosen attachment must not match
				// isServerFile. A refusal returns before anything is inserted or saved.
				if((picFiles != "" && !fileCheck.isPicture(picFiles)) || (attFiles != "" && fileCheck.isServerFile(attFiles)))
				{
					Response.Write("<script>alert('图片或附件的文件类型不允许上传');</script>");
					return;
				}
				// The success alert is reached only if submitData returns without throwing.
				submitData(picFiles,attFiles);
				Response.Write("<script>alert('产品添加成功');window.close();</script>");

			}
			catch(Exception )
			{
				Response.Write("<script>alert('产品添加失败');</script>");

			}

		}

		//保存数据
		public void submitData(string picName,string attName)
		{
			

			// The next formid comes from getmaxID on the product table.
			int maxID = dbAction.getmaxID("formid","product");

			// The unit is stored as the selected item's text, and both prices are inserted as
			// quoted strings, so their format is left to the database column.
			string submitData = "insert into product(formid,pCode,productGroupID,productTypeID,productSpec,pCName,pEName,pSName," + 
				"Unit,price1,price2,picname,attname,pcontents)values(" + 
				maxID + ",'" + 
				this.pCode.Text.Trim().Replace("'", "''") + "','" + 
				this.productGroupID.Text.Trim().Replace("'", "''") + "','" + 
				this.productTypeID.Text.Trim().Replace("'", "''") + "','" + 
				this.pSpec.Text.Trim().Replace("'", "''") + "','" + 
				this.pCName.Text.Trim().Replace("'", "''") + "','" + 
				this.pEName.Text.Trim().Replace("'", "''") + "','" + 
				this.pSName.Text.Trim().Replace("'", "''") + "','" + 
				this.Unit.SelectedItem.Text.Trim().Replace("'", "''") + "','" + 
				this.price1.Text.Trim().Replace("'", "''") + "','" + 
				this.price2.Text.Trim().Replace("'", "''") + "','" +
				picName.Replace("'", "''") + "','" + 
				attName.Replace("'", "''") + "','" + 
				this.pContents.Text.Trim().Replace("'", "''") + "')";


			
			// The row is inserted before either file is written. If a SaveAs then throws, the row
			// stays and the user still sees the failure alert.
			db.ExecuteTransaction(submitData);

			//保存上载
			if(picName.ToString().Trim() != "")
				this.CLogoPic.PostedFile.SaveAs(Server.MapPath("Pic\\"+picName));
			 
			// The attachment goes to Attchment\name beside this page, replacing any file of the
			// same name.
			if(attName.ToString().Trim() != "")
				this.attFile.PostedFile.SaveAs(Server.MapPath("Attchment\\"+attName));


		}
	}
}
