/*
 * Edits one product row identified by the "id" query value. On the first request productInfoLoad
 * fills the text boxes and unit list from the product table and resolves group and type names from
 * their IDs; on save, saveBtn_Click checks required fields and uploaded file names, then
 * submitData writes a parameterized update and stores any new files. Picture and attachment
 * columns change only when a new file is posted, so earlier uploads stay linked otherwise.
 */
namespace soltaTra.product
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	/// <summary>
	///	product_Edit 的摘要说明。
	/// </summary>
	
	public class product_Edit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox pCode;
		protected System.Web.UI.WebControls.TextBox pCName;
		protected System.Web.UI.WebControls.TextBox productGroupName;
		protected System.Web.UI.WebControls.TextBox productGroupID;
		protected System.Web.UI.WebControls.TextBox pEName;
		protected System.Web.UI.WebControls.TextBox productTypeName;
		protected System.Web.UI.WebControls.TextBox productTypeID;
		protected System.Web.UI.WebControls.TextBox pSName;
		protected System.Web.UI.WebControls.DropDownList Unit;
		protected System.Web.UI.WebControls.TextBox pSpec;
		protected System.Web.UI.WebControls.TextBox price1;
		protected System.Web.UI.WebControls.TextBox price2;
		protected System.Web.UI.WebControls.TextBox pContents;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.HtmlControls.HtmlInputFile CLogoPic;
		protected System.Web.UI.HtmlControls.HtmlInputFile attFile;

		functionClass.DataBaseLink db = new functionClass.DataBaseLink();
		functionClass.dbLable dbAction = new functionClass.dbLable();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Loading only on the first request keeps the values the user typed when the save
			// button posts back.
			if(!Page.IsPostBack)
			{
				try
				{
					// A missing id throws at Trim, a non-numeric one in Convert.ToInt32, and an
					// unknown one at Rows[0]; all end in the alert that closes the window.
					string formID = Request.QueryString["id"].Trim();
					productInfoLoad(formID);
				}
				catch(Exception)
				{
					Response.Write("<script>alert('产品信息初始化失败');window.close();</script>");
				}
			}
		}

		#region 读取产品基本信息

			/// <summary>
			/// 读取产品基本信息
			/// </summary>
			/// <param name="id">产品编号</param>
		public void productInfoLoad(string id)
		{
			string sql = "select * from product where formid="+Convert.ToInt32(id)+"";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			pCode.Text = dt.Rows[0]["pCode"].ToString().Trim();
			pCName.Text = dt.Rows[0]["pCName"].ToString().Trim();
			pEName.Text = dt.Rows[0]["pEName"].ToString().Trim();
			pSName.Text = dt.Rows[0]["pSName"].ToString().Trim();
			pSpec.Text = dt.Rows[0]["productSpec"].ToString().Trim();
			price1.Text = dt.Rows[0]["price1"].ToString().Trim();
			price2.Text = dt.Rows[0]["price2"].ToString().Trim();
			pContents.Text = dt.Rows[0]["pcontents"].ToString().Trim();
			productGroupID.Text = dt.Rows[0]["productGroupID"].ToString().Trim();
			productTypeID.Text = dt.Rows[0]["productTypeID"].ToString().Trim();

			//单位: 选中与保存的文字相同的一项
			ListItem unitItem = Unit.Items.FindByText(dt.Rows[0]["Unit"].ToString().Trim());
			// If no item's text equals the stored unit, the list keeps its default selection,
			// which the save check rejects only when that text is empty or "请选择".
			if(unitItem != null)
			{
				Unit.ClearSelection();
				unitItem.Selected = true;
			}

			//取得所属产品分组及产品型号名称
			DataTable dtGroupName = db.ExecuteQueryReturnTable("select * from productGroup where productGroupID=@id",
				new SqlParameter("@id", productGroupID.Text));
			// Group and type names are found by the IDs just loaded; with no matching row the name
			// box stays blank, and the required-field check on save then fails.
			if(dtGroupName.Rows.Count>0)
				productGroupName.Text = dtGroupName.Rows[0]["productGroupName"].ToString().Trim();

			DataTable dtTypeName = db.ExecuteQueryReturnTable("select * from productType where productTypeID=@id",
				new SqlParameter("@id", productTypeID.Text));
			if(dtTypeName.Rows.Count>0)
				productTypeName.Text = dtTypeName.Rows[0]["productTypeName"].ToString().Trim();
		}
		#endregion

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

				// Path.GetFileName keeps only the last name segment, since some browsers post the
				// full client path; an empty FileName means no new file was chosen.
				if(this.CLogoPic.PostedFile.FileName.Length > 0)
					picFiles = System.IO.Path.GetFileName(this.CLogoPic.PostedFile.FileName);

				if(this.attFile.PostedFile.FileName.Length > 0)
					attFiles = System.IO.Path.GetFileName(this.attFile.PostedFile.FileName);

				// All checks run before anything is written; a failed check returns after its
				// alert, leaving the row and disk untouched.
				if(this.pCode.Text.Trim() == "" || this.pCName.Text.Trim() == "" ||
				   this.productGroupName.Text.Trim() == "" || this.productTypeName.Text.Trim() == "" ||
				   this.Unit.SelectedItem.Text.Trim() == "" || this.Unit.SelectedItem.Text.Trim() == "请选择" ||
				   this.price1.Text.Trim() == "" || this.price2.Text.Trim() == "")
				{
					Response.Write("<script>alert('带*内容为必填项');</script>");
					return;
				}
				// The picture name must pass functionClass.fileCheck.isPicture and the attachment
				// name must not pass isServerFile; an empty name skips its check.
				if((picFiles != "" && !functionClass.fileCheck.isPicture(picFiles)) || (attFiles != "" && functionClass.fileCheck.isServerFile(attFiles)))
				{
					Response.Write("<script>alert('图片或附件的文件类型不允许上传');</script>");
					return;
				}
				// The row is again chosen by the query-string id; a missing or non-numeric value
				// throws and lands in the failure alert.
				submitData(Convert.ToInt32(Request.QueryString["id"].Trim()), picFiles, attFiles);
				Response.Write("<script>alert('产品修改成功');window.close();</script>");
			}
			catch(Exception)
			{
				Response.Write("<script>alert('产品修改失败');</script>");
			}
		}

		//保存数据; 没有上载新图片或附件时保留原来的
		public void submitData(int formID, string picName, string attName)
		{
			string sql = "update product set pCode=@pCode,productGroupID=@productGroupID,productTypeID=@productTypeID," +
				"productSpec=@productSpec,pCName=@pCName,pEName=@pEName,pSName=@pSName,Unit=@Unit," +
				"price1=@price1,price2=@price2,pcontents=@pcontents";
			// The picname and attname assignments are appended only for a new file name, so an
			// unchanged image or attachment keeps its stored name.
			if(picName != "")
				sql += ",picname=@picname";
			if(attName != "")
				sql += ",attname=@attname";
			sql += " where formid=@formid";

			ArrayList parameters = new ArrayList();
			parameters.Add(new SqlParameter("@pCode", this.pCode.Text.Trim()));
			parameters.Add(new SqlParameter("@productGroupID", this.productGroupID.Text.Trim()));
			parameters.Add(new SqlParameter("@productTypeID", this.productTypeID.Text.Trim()));
			parameters.Add(new SqlParameter("@productSpec", this.pSpec.Text.Trim()));
			parameters.Add(new SqlParameter("@pCName", this.pCName.Text.Trim()));
			parameters.Add(new SqlParameter("@pEName", this.pEName.Text.Trim()));
			parameters.Add(new SqlParameter("@pSName", this.pSName.Text.Trim()));
			parameters.Add(new SqlParameter("@Unit", this.Unit.SelectedItem.Text.Trim()));
			parameters.Add(new SqlParameter("@price1", this.price1.Text.Trim()));
			parameters.Add(new SqlParameter("@price2", this.price2.Text.Trim()));
			parameters.Add(new SqlParameter("@pcontents", this.pContents.Text.Trim()));
			// These conditions mirror those that added the placeholders, so every @name gets
			// exactly one parameter; with a picture but no attachment there are 13: eleven fields,
			// @picname and @formid.
			if(picName != "")
				parameters.Add(new SqlParameter("@picname", picName));
			if(attName != "")
				parameters.Add(new SqlParameter("@attname", attName));
			parameters.Add(new SqlParameter("@formid", formID));

			// The update runs before any file is saved, so a failed update throws before anything
			// reaches disk; files go to the Pic and Attchment folders that Server.MapPath resolves
			// relative to this page.
			db.ExecuteTransaction(sql, (SqlParameter[])parameters.ToArray(typeof(SqlParameter)));

			//保存上载
			if(picName != "")
				this.CLogoPic.PostedFile.SaveAs(Server.MapPath("Pic\\"+picName));

			if(attName != "")
				this.attFile.PostedFile.SaveAs(Server.MapPath("Attchment\\"+attName));
		}
	}
}
