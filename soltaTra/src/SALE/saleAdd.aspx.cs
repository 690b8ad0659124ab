/*
 * Creates one sales order from a form. On the first load it proposes a sale number from today's
 * date and the next saleList formid, and it ties a confirmation prompt to the save button. Saving
 * first checks the required fields and the quantity. It can then check and deduct headquarters
 * stock for the signed-in user's area. It looks up that user's area and sends the stock update and
 * the saleList insert to ExecuteTransaction as one batch. Every outcome is reported by a browser
 * alert written into the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra.SALE
{
    /// <summary>
    /// saleAdd 的摘要说明。
    /// </summary>
    public class saleAdd : System.Web.UI.Page
    {
        functionClass.DataBaseLink db = new functionClass.DataBaseLink();
        functionClass.dbLable dbAction = new functionClass.dbLable();
        functionClass.formatFun formatStr = new functionClass.formatFun();
        protected System.Web.UI.WebControls.TextBox saleID;
        protected System.Web.UI.WebControls.TextBox productName;
        protected System.Web.UI.WebControls.TextBox pCode;
        protected System.Web.UI.WebControls.TextBox productTypeName;
        protected System.Web.UI.WebControls.TextBox productTypeID;
        protected System.Web.UI.WebControls.TextBox productNum;
        protected System.Web.UI.WebControls.TextBox productSpec;
        protected System.Web.UI.WebControls.TextBox customer;
        protected System.Web.UI.WebControls.TextBox storageNotes;
        protected System.Web.UI.WebControls.Button saveBtn;
        protected System.Web.UI.WebControls.TextBox money;
        protected System.Web.UI.WebControls.CheckBox confirmCheck;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if(!this.IsPostBack)
            {
                // This runs only on the first request, so a postback keeps whatever is in the
                // saleID box, and that text is saved as shown or as edited.
                int maxID = dbAction.getmaxID("formid","saleList");
                this.saleID.Text = formatStr.formatDateTime(DateTime.Now,"YYYYMMDD")+formatStr.formatID(maxID.ToString().Trim(),6);
            }
            // This is added on every request. When the user cancels the prompt, confirm returns
            // false and the click never posts back, so saveBtn_Click does not run.
            this.saveBtn.Attributes.Add("OnClick","return confirm('您确定新增该销售订单吗?添加后不再可以进行修改');");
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
                // saleID is checked as well because the user can clear it. pCode, productSpec and
                // money may be left empty.
                if(productName.Text.Trim()==""||saleID.Text.Trim()==""||productTypeName.Text.Trim()==""||customer.Text.Trim()==""||productNum.Text.Trim()=="")
                {
                    Response.Write("<script>alert('带*内容为必填项');</script>");
                    return;
                }
                // Text that is not a whole number makes Convert.ToInt32 throw. That lands in the
                // catch below with the generic error alert instead of this message.
                if(Convert.ToInt32(this.productNum.Text) <= 0)
                {
                    Response.Write("<script>alert('销售数量必须大于0');</script>");
                    return;
                }

                //更改总库存, 与销售记录在同一事务中执行
                string upProNumSQL = "";
                // The check box decides whether stock is checked and reduced at all. When it is
                // unchecked, upProNumSQL stays empty and storage is left unchanged.
                if(confirmCheck.Checked)
                {
                    // coalesce makes the sum 0 when the area holds no rows for this product, so
                    // one row always comes back. For example, rows of 3 and 4 sum to 7: selling 7
                    // passes, and selling 8 is refused with 7 shown.
                    string proNumSQL = "select coalesce(sum(productNum),0) as productNum from headquarter_Storage where pCode = '"+this.pCode.Text.ToString().Trim().Replace("'","''")+"' and areaID = '"+Session["areaID"].ToString().Trim()+"'";
                    DataTable proNumTable = db.ExecuteQueryReturnTable(proNumSQL);
                    if(Convert.ToInt32(this.productNum.Text) <= Convert.ToInt32(proNumTable.Rows[0]["productNum"])  )
                    {
                        upProNumSQL = "update headquarter_Storage set productNum = productNum - "+Convert.ToInt32(this.productNum.Text)+" where pCode = '"+this.pCode.Text.ToString().Trim().Replace("'","''")+"' and areaID = '"+Session["areaID"].ToString().Trim()+"' ";
                    }
                    else
                    {
                        Response.Write("<script>alert('没有足够的库存产品进行此次销售, 现有该产品的库存量为: "+proNumTable.Rows[0]["productNum"].ToString().Trim()+" ');</script>");
                        return;
                    }
                }

                // formid is fetched again at save time, so it is the number current now. It can
                // differ from the one built into saleID at first load.
                int maxID = dbAction.getmaxID("formid","saleList");

                // A missing Session employeeid, or no area row for the employee, throws and ends
                // in the generic error alert. The areaID of the first row becomes fromClass in the
                // insert.
                string areaSQL = "select a.belongto,a.areaID from area a,employee b where a.areaid=b.areaid and employeeid='"+Session["employeeid"].ToString().Trim()+"'";
                DataTable areaTable = db.ExecuteQueryReturnTable(areaSQL);

                // customerID is stored empty, status starts as 'N', and crdate is the server's
                // current time formatted by its current culture.
                string str = "insert into saleList(formid,saleID,fromClass,productName,pCode,productTypeID,productType,productSpec,productNum,money,customer,customerID,employeeID,crdate,status)values("+maxID+",'"+this.saleID.Text.ToString().Trim().Replace("'","''")+"','"+areaTable.Rows[0]["areaID"].ToString().Trim()+"','"+this.productName.Text.Trim().Replace("'","''")+"','"+this.pCode.Text.Trim().Replace("'","''")+"','"+this.productTypeID.Text.Trim().Replace("'","''")+"','"+this.productTypeName.Text.Trim().Replace("'","''")+"','"+this.productSpec.Text.Trim().Replace("'","''")+"',"+Convert.ToInt32(this.productNum.Text)+",'"+this.money.Text.Trim().Replace("'","''")+"','"+this.customer.Text.Trim().Replace("'","''")+"','','"+Session["employeeid"].ToString().Trim()+"','"+DateTime.Now.ToString().Trim()+"','N')";        
                // With the stock box unchecked, the batch is just a leading ';' followed by the
                // insert.
                db.ExecuteTransaction(upProNumSQL + ";" + str);

                Response.Write("<script>alert('销售信息添加成功');window.close();</script>");

            }
            catch(Exception)
            {
                Response.Write("<script>alert('销售信息添加出错');</script>");
            }
        }
    }
}
