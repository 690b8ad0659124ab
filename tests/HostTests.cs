/*
 * Checks that requests reach the pages through the hosting chain. Logout and contentMain answer
 * 200 with their expected markup, logout's link targets _top so it leaves any frameset, and pages
 * are sent with a UTF-8 content type.
 */
using System.Net;
using Xunit;

namespace soltaTra.Tests
{
	/// <summary>The chain from nginx through fastcgi-mono-server4 to the pages.</summary>
	public class HostTests
	{
		[Fact]
		public void LogoutIsServedAndLeadsBackToTheLoginPageOutOfAnyFrame()
		{
			Page page = new Site().Get("logout.aspx");
			Assert.Equal(HttpStatusCode.OK, page.Status);
			Assert.Contains("href=\"default.aspx\" target=\"_top\"", page.Body);
		}

		[Fact]
		public void ContentMainIsServed()
		{
			Page page = new Site().Get("contentMain.aspx");
			Assert.Equal(HttpStatusCode.OK, page.Status);
			Assert.Contains("<form", page.Body);
		}

		[Fact]
		public void PagesAreSentAsUtf8()
		{
			Assert.Equal("text/html; charset=utf-8", new Site().Get("contentMain.aspx").ContentType);
		}
	}
}
