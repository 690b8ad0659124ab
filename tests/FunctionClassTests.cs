/*
 * Calls functionClass's DataBaseLink, dbLable and formatFun directly, then checks the database
 * through Db. Transactions are shown to commit, to roll back as a whole and to bind parameters.
 * The query helpers and getmaxID are expected to refuse with Site.LicenceExpired. The formatting
 * helpers are checked on fixed inputs.
 */
using System;
using System.Data.SqlClient;
using functionClass;
using Xunit;

namespace soltaTra.Tests
{
	/// <summary>functionClass, run against the SQL Server replacement.</summary>
	public class FunctionClassTests
	{
		[Fact]
		public void ExecuteTransactionCommitsItsStatement()
		{
			Db.Execute("delete from dept where formid = 901");
			new DataBaseLink().ExecuteTransaction("insert into dept(formid,deptid,deptname) values(901,'D901','采购部')");
			Assert.Equal("采购部", Db.Scalar("select deptName from dept where formid = 901"));
		}

		[Fact]
		public void ExecuteTransactionRollsBackAndThrowsOnAFailingStatement()
		{
			Db.Execute("delete from dept where formid in (902, 903)");
			Db.Execute("insert into dept(formid,deptid,deptname) values(903,'D903','x')");
			// The first statement of the batch succeeds, the second fails: neither stays.
			Exception e = Assert.Throws<Exception>(() => new DataBaseLink().ExecuteTransaction(
				"insert into dept(formid,deptid,deptname) values(902,'D902','y'); insert into noSuchTable values(1)"));
			// The message prefix names ExecuteTransaction as the source of the error. The zero
			// count for 902 below is the rollback check.
			Assert.StartsWith("Error In ExecuteTransaction", e.Message);
			Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from dept where formid = 902")));
		}

		[Fact]
		public void ExecuteTransactionWithParametersBindsThem()
		{
			Db.Execute("delete from dept where formid = 904");
			new DataBaseLink().ExecuteTransaction("insert into dept(formid,deptid,deptname) values(@formid,@deptid,@deptname)",
				new SqlParameter("@formid", 904), new SqlParameter("@deptid", "D'904"), new SqlParameter("@deptname", "销售部"));
			// The apostrophe in D'904 would break a statement built by joining strings. Reading
			// the value back unchanged shows it went in as a bound parameter.
			Assert.Equal("D'904", Db.Scalar("select deptID from dept where formid = 904"));
		}

		[Fact]
		public void QueriesAndMaxIdRefuseWithTheLicenceMessageAndTouchNothing()
		{
			DataBaseLink db = new DataBaseLink();
			Assert.Contains(Site.LicenceExpired, Assert.Throws<Exception>(() => db.ExecuteQueryReturnTable("select * from dept")).Message);
			Assert.Contains(Site.LicenceExpired, Assert.Throws<Exception>(() => db.ExecuteQueryReturnTable("select * from dept where formid = @id", new SqlParameter("@id", 1))).Message);
			// getmaxID is given a table that does not exist, yet its message still carries the
			// licence text rather than a missing-table error.
			Assert.Contains(Site.LicenceExpired, Assert.Throws<Exception>(() => new dbLable().getmaxID("formid", "noSuchTable")).Message);
		}

		[Theory]
		[InlineData("YYYY-MM-DD", "2007-03-05")]
		[InlineData("YYYY/MM/DD", "2007/03/05")]
		[InlineData("YYYYMMDD", "20070305")]
		[InlineData("YYYYMMDDhhmmss", "20070305080907")]
		[InlineData("YYYYMMDDhhmm", "200703050809")]
		[InlineData("yyyy-mm-dd", "")]
		public void FormatDateTimeKnowsItsStyles(string style, string expected)
		{
			// Styles are matched exactly. For 5 March 2007 08:09:07, YYYYMMDDhhmmss gives
			// 20070305080907, but the lower-case yyyy-mm-dd is not a known style and gives an
			// empty string.
			Assert.Equal(expected, new formatFun().formatDateTime(new DateTime(2007, 3, 5, 8, 9, 7), style));
		}

		[Fact]
		public void FormatIdPadsShortIdsAndKeepsLongOnes()
		{
			// formatID left-pads with zeros to the given width, so 42 at width 6 becomes 000042.
			// An id already longer than the width, such as 1234567, comes back whole, not cut.
			Assert.Equal("000042", new formatFun().formatID("42", 6));
			Assert.Equal("1234567", new formatFun().formatID("1234567", 6));
		}
	}
}
