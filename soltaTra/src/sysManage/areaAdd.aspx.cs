/*
 * Adds an area record from the areaID and areaName boxes and the belongTo dropdown when saveBtn is
 * clicked. The handler requires both text fields, takes the new formid from dbAction.getmaxID,
 * inserts one row and closes the window. Any exception is caught and reported as an alert.
 */
using System;
using System.Web;
using functionClass;

namespace soltaTra.sysManage
{
    public class areaAdd : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.TextBox areaID;
        protected System.Web.UI.WebControls.TextBox areaName;
        protected System.Web.UI.WebControls.Button saveBtn;
        private DataBaseLink db = new DataBaseLink();
        private dbLable dbAction = new dbLable() ;
        protected System.Web.UI.WebControls.DropDownList belongTo;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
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

        private void saveBtn_Click(object sender, System.EventArgs e)
        {
            try 
            {
                // Fields are compared after Trim, so whitespace-only input counts as missing and
                // nothing is written.
                if (areaID.Text.Trim() == "" || areaName.Text.Trim() == "")
                {
                    Response.Write("<script>alert('带*内容为必填项');</script>") ;
                    return ;
                }
                else 
                {
                    // The value getmaxID returns is used unchanged as formid.
                    int maxID = dbAction.getmaxID("formid", "area");
                    // belongTo is stored as the dropdown's selected value, not its displayed text.
                    // Its quotes are doubled like the text fields'.
                    string sqlstr = "insert into area(formid,areaid,areaname,belongTo)values(" + maxID + ",'" + areaID.Text.Trim().Replace("'", "''") + "','" + areaName.Text.Trim().Replace("'", "''") + "','" + belongTo.SelectedValue.ToString().Trim().Replace("'", "''") + "')";
                    db.ExecuteTransaction(sqlstr);
                    Response.Write("<script>alert('添加区域信息成功');window.close();</script>");
                }
            }
            catch (Exception)
            {
                Response.Write("<script>alert('添加区域信息出错');</script>");
            }
        }
        #endregion
    }
}
