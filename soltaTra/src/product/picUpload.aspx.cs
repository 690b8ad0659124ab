/*
 * Uploads one product picture when the button is clicked. It keeps only the file name from the
 * posted path and accepts only names that fileCheck.isPicture approves. The file is saved under
 * the Pic folder beside this page, and its name is put in picName.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra.product
{
	/// <summary>
	/// picUpload 的摘要说明。
	/// </summary>
	public class picUpload : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputFile CLogoPic;
		protected System.Web.UI.WebControls.TextBox picName;
		protected System.Web.UI.WebControls.TextBox msg;
		protected System.Web.UI.WebControls.Button picUploadBtn;
	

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
			this.picUploadBtn.Click += new System.EventHandler(this.picUploadBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void picUploadBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				
				// An empty FileName means no file was chosen, and the click does nothing.
				if(this.CLogoPic.PostedFile.FileName.Length > 0)
				{
					string pathValue = this.CLogoPic.PostedFile.FileName;

					// For example, D:\img\logo.jpg becomes logo.jpg and is saved as Pic\logo.jpg,
					// replacing any earlier file with that name.
					string fileValue = System.IO.Path.GetFileName(pathValue);

					if(!functionClass.fileCheck.isPicture(fileValue))
					{
						Response.Write("<script>alert('只能上传图片文件');</script>");
						return;
					}

					CLogoPic.PostedFile.SaveAs(Server.MapPath("Pic\\" + fileValue));

					picName.Text = fileValue;

					msg.Text = "上传成功";


				}
			
			}
			catch
			{
				Response.Write("<script>alert('上传产品图片出错');</script>");
			}

		}
	}
}
