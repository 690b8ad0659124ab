/*
 * Uploads one attachment when the button is clicked. It keeps only the file name from the posted
 * path and refuses names that fileCheck.isServerFile flags. Accepted files are saved under the
 * Attchment folder beside this page, and the name is shown in attchmentName.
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
	/// attUpload 的摘要说明。
	/// </summary>
	public class attUpload : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputFile attFile;
		protected System.Web.UI.WebControls.TextBox attchmentName;
		protected System.Web.UI.WebControls.TextBox msg;
		protected System.Web.UI.WebControls.Button attUploadBtn;

	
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
			this.attUploadBtn.Click += new System.EventHandler(this.attUploadBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void attUploadBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				
				// An empty FileName means no file was chosen, so nothing happens and no message is
				// shown.
				if(this.attFile.PostedFile.FileName.Length > 0)
				{
					string pathValue = this.attFile.PostedFile.FileName;

					// GetFileName drops any client directory. For example, C:\docs\spec.pdf
					// becomes spec.pdf and is saved as Attchment\spec.pdf, replacing any file with
					// that name.
					string attValue = System.IO.Path.GetFileName(pathValue);

					if(functionClass.fileCheck.isServerFile(attValue))
					{
						Response.Write("<script>alert('不能上传此类型的附件');</script>");
						return;
					}

					attFile.PostedFile.SaveAs(Server.MapPath("Attchment\\" + attValue));

					attchmentName.Text = attValue;

					msg.Text = "上传成功";


				}
			
			}
			catch
			{
				Response.Write("<script>alert('上传附件出错');</script>");
			}

		}
	}
}
