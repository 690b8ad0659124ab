/*
 * Checks a user's module permissions by department. GetUserInfo loads the user's DepartID and
 * PartID into public fields. Each module check reloads them, then looks for a row granting that
 * department the given parent or child module, returning true when one exists. Query errors are
 * rethrown with a message prefix.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace functionClass
{
	public class rule
	{
		private DataBaseLink db = new DataBaseLink();
		public string DepartID;
		public string PartID;
		public rule()
		{
		}

		public void GetUserInfo(string userID)
		{
			string strSql = "select * from rule_User where userID = @userID";
			DataTable dt = db.ExecuteQueryReturnTable(strSql, new SqlParameter("@userID", userID.Trim()));
			// Takes the first matching row; a user with no row makes Rows[0] throw, and a null
			// userID already fails at Trim above.
			DepartID = dt.Rows[0]["DepartID"].ToString().Trim();
			PartID = dt.Rows[0]["PartID"].ToString().Trim();
		}
		public void CheckRule(string userID,string parentModuleID,string childModuleID,string ActionID)
		{
			if(!CheckParentModule(userID,parentModuleID))
				return;
			// The child check runs only after the parent check has passed.
			if(!CheckChildModule(userID,childModuleID))
			{
					
				return;
			}
		}

		public bool CheckParentModule(string userID,string parentModuleID)
		{
			try
			{	
				// Reloads DepartID so a result never rests on the department left over from an
				// earlier user.
				GetUserInfo(userID);
				string strSql = "select * from rule_ParentModule where DepartID = @DepartID and ParentModuleID = @ParentModuleID";
				DataTable dt = db.ExecuteQueryReturnTable(strSql, new SqlParameter("@DepartID", DepartID.Trim()), new SqlParameter("@ParentModuleID", parentModuleID.Trim()));
				if(dt.Rows.Count>0)
					return true;
				else
					return false;
			}
			catch(Exception e)
			{
				throw new Exception("判断父模块权限出错! Source:"+e.Source.ToString()+" Message:"+e.Message.ToString());
			}

		}

		public bool CheckChildModule(string userID,string childModuleID)
		{
			try
			{	GetUserInfo(userID);
				string strSql = "select * from rule_childModule where DepartID = @DepartID and ChildModuleID = @ChildModuleID";
				DataTable dt = db.ExecuteQueryReturnTable(strSql, new SqlParameter("@DepartID", DepartID.Trim()), new SqlParameter("@ChildModuleID", childModuleID.Trim()));
				if(dt.Rows.Count>0)
					return true;
				else
					return false;
			}
			catch(Exception e)
			{
				throw new Exception("判断子模块权限出错! Source:"+e.Source.ToString()+" Message:"+e.Message.ToString());
			}
		}
	}
}
