/*
 * Builds fixed-format date strings and zero-padded digit strings. Neither method touches shared
 * state, and each rethrows any failure as a new Exception carrying the original message.
 */
using System;

namespace functionClass
{
	public class formatFun
	{
		public formatFun()
		{
		}
		
		/// <summary>
		/// 日期时间格式化字符串转换
		/// </summary>
		/// <param name="formatDateTime">日期时间</param>
		/// <param name="formatSty">日期时间格式</param>
		/// <returns>返回格式化后的日期时间字符串</returns>
		public string formatDateTime(DateTime formatDateTime,string formatSty)
		{
			try
			{
				string returnStr = "";
				string cYear    = formatDateTime.Year.ToString().Trim();
				string cMonth   = formatDateTime.Month.ToString().Trim();
				// Single-digit parts get a leading zero, so 5 becomes 05; the year is not padded.
				if(cMonth.Length == 1) cMonth = "0"+cMonth;
				string cDate    = formatDateTime.Day.ToString().Trim();
				if(cDate.Length == 1) cDate = "0"+cDate;
				string cHour    = formatDateTime.Hour.ToString().Trim();
				if(cHour.Length == 1) cHour = "0"+cHour;
				string cMinute = formatDateTime.Minute.ToString().Trim();
				if(cMinute.Length == 1) cMinute = "0"+cMinute;
				string cSecond = formatDateTime.Second.ToString().Trim();
				if(cSecond.Length == 1) cSecond = "0"+cSecond;
			
				// Style names are compared exactly, case included; an unknown style returns an
				// empty string.
				if(formatSty == "YYYY-MM-DD")
					returnStr = cYear+"-"+cMonth+"-"+cDate;
				// At most one style can match, since the style strings all differ.
				if(formatSty == "YYYY/MM/DD")
					returnStr = cYear+"/"+cMonth+"/"+cDate;
				if(formatSty == "YYYYMMDD")
					returnStr = cYear+cMonth+cDate;
				// Hour comes from DateTime.Hour, which runs 0 to 23, so 2007-03-05 09:07:02 gives
				// 20070305090702.
				if(formatSty == "YYYYMMDDhhmmss")
					returnStr = cYear+cMonth+cDate+cHour+cMinute+cSecond;
				if(formatSty == "YYYYMMDDhhmm")
					returnStr = cYear+cMonth+cDate+cHour+cMinute;
				
				return returnStr;
			}
			catch(Exception e)
			{
				throw new Exception("格式化时间出错,错误:"+e.Message.ToString().Trim());
			}
		}

		/// <summary>
		/// 格式化为指定长度数字字符串
		/// </summary>
		/// <param name="IDStr">数字字符串</param>
		/// <param name="n">结果长度</param>
		/// <returns>返回指定长度数字字符串</returns>
		public string formatID(string IDStr,int n)
		{
			try
			{
				string returnStr = "";
				// A null IDStr throws here, and the catch below rewraps it.
				int    s         = IDStr.Length;
				// Pads with n-s zeros on the left, so "42" with n 6 gives "000042". A string of
				// length n or more is returned as is, never truncated.
				if(s < n)
				{
					for(int i=0;i < n-s;i++)
						returnStr = "0"+returnStr;
					returnStr = returnStr + IDStr;
				}
				else 
					returnStr = IDStr;
				
				return returnStr;
			}
			catch(Exception e)
			{
				throw new Exception("格式化为六位数字字符串出错,错误:"+e.Message.ToString());
			}
		}
		
	}

}
