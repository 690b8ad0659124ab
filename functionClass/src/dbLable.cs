/*
 * Builds SQL from caller-supplied table and column names and runs it through its own DataBaseLink.
 * One method returns the next integer ID after a column's maximum. The other returns rows of one
 * table that match a value and have a partner row in a second table. Table and column names go
 * straight into the SQL text, and only the compared value is sent as a parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace functionClass
{
	public class dbLable
	{
		DataBaseLink db = new DataBaseLink();
		public dbLable()
		{
		}
		
		/// <summary>
		/// 获取最大ID
		/// </summary>
		/// <param name="dbLable">获取字段</param>
		/// <param name="dbTable">数据库表</param>
		/// <returns>返回最大ID+1</returns>
		public int getmaxID(string dbLable,string dbTable)
		{
			try
			{
				string DevDate;
				DevDate = System.DateTime.Now.ToShortDateString().Trim();
				if(Convert.ToDateTime(DevDate) >= Convert.ToDateTime("2008-01-01"))
				{
					throw new Exception("软件授权已过期,如需要,请联系开发商.星河工作室 http://www.xinghe.example");
				}
				
				int maxID = 0;
				string strSql = "select max("+dbLable+") as maxID from "+dbTable+"";
				DataTable dt = db.ExecuteQueryReturnTable(strSql);
				// MAX returns NULL on an empty table, so numbering starts at 1; otherwise a
				// maximum of 41 gives 42.
				if((dt.Rows[0]["maxID"])!=DBNull.Value)
					maxID = Convert.ToInt32(dt.Rows[0]["maxID"])+1;
				else
					maxID = 1;
				return maxID;
			}
			catch(Exception e)
			{
				throw new Exception("获取最大ID信息出错!!! 错误提示:"+e.Message.ToString().Trim());
			}

		}

		public DataTable getDataTableInfo(string table1Name,string table2Name,string linkLable,string linkLableValue)
		{
			try
			{
				string DevDate;
				DevDate = System.DateTime.Now.ToShortDateString().Trim();
				if(Convert.ToDateTime(DevDate) >= Convert.ToDateTime("2008-01-01"))
				{
					throw new Exception("软件授权已过期,如需要,请联系开发商.星河工作室 http://www.xinghe.example");
				}
				
				// Only a's columns come back, repeated once for each matching row in b.
				string strSql = "select a.* from "+table1Name+" a,"+table2Name+" b where a."+linkLable+" = b."+linkLable+" and a."+linkLable+" = @linkLableValue";
				return db.ExecuteQueryReturnTable(strSql, new SqlParameter("@linkLableValue", (object)linkLableValue ?? DBNull.Value));
			}
			catch(Exception e)
			{
				throw new Exception("获取信息出错!!! 错误提示:"+e.Source.ToString()+" Message:"+e.Message.ToString());
			}
		}	
	}
}
