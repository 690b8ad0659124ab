/*
 * Covers the root pages. Install builds this machine's serial from Linux system files, and
 * registering writes the company row and the install marker. default.aspx redirects to Install
 * until that marker exists, and with the marker in place the login path ends in
 * Site.LicenceExpired. Marker is shared state on disk, so each test that needs it creates and
 * removes it itself, through Installed or a finally block. Other tests check the check-code image,
 * the news pages against news.xml and the plain pages for their markup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace soltaTra.Tests
{
	/// <summary>The pages at the web root (install, login, head-office frames, news) and the static pages.</summary>
	public class RootPagesTests
	{
		/// <summary>
		/// The tests treat this file's presence as installed: without it, default.aspx redirects to
		/// Install.aspx.
		/// </summary>
		private static readonly string Marker = Path.Combine(Site.WebRoot, "admin", "RalmeVexLicenseXml.XML");

		/// <summary>Runs the action with the install marker in place, and removes it after.</summary>
		private static void Installed(Action action)
		{
			// The content is a bare root element. The finally removes the marker even when the
			// action's assertion fails, so later tests see an uninstalled site.
			File.WriteAllText(Marker, "<RalmeVexLicense />");
			try { action(); }
			finally { File.Delete(Marker); }
		}

		private static string Field(Page page, string id)
		{
			// Takes the first input tag whose name is id, then its value attribute, HTML-decoded.
			// A missing input or value gives an empty string.
			string input = Regex.Match(page.Body, "<input[^>]*name=\"" + id + "\"[^>]*>").Value;
			return WebUtility.HtmlDecode(Regex.Match(input, "value=\"([^\"]*)\"").Groups[1].Value);
		}

		private static string Read(string path)
		{
			// Trims the file's text and turns any read failure into an empty string, so the
			// expected serial still builds.
			try { return File.ReadAllText(path).Trim(); }
			catch (Exception) { return ""; }
		}

		[Fact]
		public void InstallShowsThisMachinesSerialAndToday()
		{
			string cpuinfo = Read("/proc/cpuinfo");
			// Reads the decimal value from a line that starts with key, so a line such as cpu
			// family : 6 gives 6. int.Parse throws if cpuinfo lacks the key.
			Func<string, int> number = key => int.Parse(Regex.Match(cpuinfo, @"(^|\n)" + key + @"\s*:\s*(\d+)").Groups[2].Value);
			int f = number("cpu family"), m = number("model"), s = number("stepping");
			// Packs the values into the CPUID processor signature as eight hex digits. Family 6,
			// model 158 and stepping 10 give 0xA | 0xE0 | 0x600 | 0x90000, which is 000906EA. A
			// family above 15 puts the excess in bits 20 and up.
			string cpu = (s | (m & 0xF) << 4 | Math.Min(f, 15) << 8 | (m >> 4) << 16 | Math.Max(f - 15, 0) << 20).ToString("X8");
			// Among the block devices that have a device folder, taken in path order, the last
			// one's model is used; with none, it is an empty string.
			string disk = Directory.GetDirectories("/sys/block").Where(d => Directory.Exists(d + "/device")).OrderBy(d => d)
				.Select(d => Read(d + "/device/model")).LastOrDefault() ?? "";

			Page page = new Site().Get("Install.aspx");
			// The expected serial is the cpu value, the DMI product serial and the disk model,
			// joined by hyphens. regDate must match today's short date as this process formats it.
			Assert.Equal(cpu + "-" + Read("/sys/class/dmi/id/product_serial") + "-" + disk, Field(page, "windowSN"));
			Assert.Equal(DateTime.Now.ToShortDateString(), Field(page, "regDate"));
		}

		[Fact]
		public void RegisteringWritesTheCompanyRowAndTheMarkerAndGoesToDefault()
		{
			Db.Execute("delete from company where formid = 1");
			try
			{
				Site site = new Site();
				Page form = site.Get("Install.aspx");
				Page page = site.PostBack("Install.aspx", form, new Dictionary<string, string>
				{
					{ "CCName", "星河贸易有限公司" }, { "CSName", "星河" }, { "area", "上海" }, { "CMode", "贸易型" },
					{ "CBuss", "制造" }, { "license", "ABCD-1234" }, { "regBtn", "注册" }
				});
				Assert.Equal(HttpStatusCode.Found, page.Status);
				Assert.EndsWith("default.aspx", page.Location);
				var row = Db.Table("select * from company where formid = 1").Rows.Cast<System.Data.DataRow>().Single();
				// The serial and date expected in the row are read from the form first served, so
				// the test does not compute them again.
				string[] expected = { "星河贸易有限公司", "星河", "上海", "贸易型", "制造", Field(form, "windowSN"), Field(form, "regDate"), "ABCD-1234" };
				string[] columns = { "CCName", "CSName", "area", "CMode", "CBuss", "windowSN", "regDate", "license" };
				Assert.Equal(expected, columns.Select(c => row[c].ToString()));
				string marker = File.ReadAllText(Marker);
				for (int i = 0; i < columns.Length; i++)
					Assert.Contains("<" + columns[i] + ">" + expected[i] + "</" + columns[i] + ">", marker);
			}
			finally
			{
				// Both the marker and the company row are removed even on failure, leaving the
				// site uninstalled for other tests.
				File.Delete(Marker);
				Db.Execute("delete from company where formid = 1");
			}
		}

		[Fact]
		public void DefaultWithoutTheMarkerSendsToInstall()
		{
			// Deleting the marker first makes sure the site is uninstalled, whatever ran before.
			File.Delete(Marker);
			Page page = new Site().Get("default.aspx");
			Assert.Equal(HttpStatusCode.Found, page.Status);
			Assert.EndsWith("/Install.aspx", page.Location);
		}

		[Theory]
		[InlineData("default.aspx", false)]
		[InlineData("top.aspx", false)]
		[InlineData("checkUser.aspx", true)]
		public void InstalledPagesEndInTheLicenceMessage(string path, bool postLoginHtmFields)
		{
			// checkUser.aspx is posted the username and pwd fields that login.htm's form sends.
			// The other two pages are plain GETs.
			Installed(() => Assert.Contains(Site.LicenceExpired, (postLoginHtmFields
				? new Site().Post(path, new Dictionary<string, string> { { "username", "admin" }, { "pwd", "admin" } })
				: new Site().Get(path)).Body));
		}

		[Fact]
		public void CheckCodeAnswersAPictureOfTheCode()
		{
			Page page = new Site().Get("checkCode.aspx");
			Assert.Equal("image/gif", page.ContentType);
			// GIF8 begins the signature of both GIF87a and GIF89a, so the body must be the image
			// itself and not an error page.
			Assert.StartsWith("GIF8", page.Body);
		}

		[Theory]
		[InlineData("news.aspx")]
		[InlineData("newsTop.aspx")]
		public void NewsListsTheItemsOfNewsXml(string path)
		{
			string body = new Site().Get(path).Body;
			// Every Title value found in news.xml must appear on the page. If news.xml cannot be
			// read, Read gives an empty string and no titles are checked.
			foreach (Match title in Regex.Matches(Read(Path.Combine(Site.WebRoot, "news.xml")), "ColumnName=\"Title\">([^<]+)<"))
				Assert.Contains(title.Groups[1].Value, body);
			Assert.DoesNotContain("读取软件更新信息出错", body);
		}

		[Theory]
		[InlineData("webSet.aspx", "<frame name=\"dalroTo_main\" src=\"contentMain.aspx\">", "src=\"top.aspx\"")]
		[InlineData("main.htm", "<frameset", "src=\"admin/main.aspx\"")]
		[InlineData("login.htm", "action=\"checkUser.aspx\"", "name=\"username\"")]
		[InlineData("CRM/index.aspx", "客户关系管理", "<form")]
		[InlineData("OA/index.aspx", "办公自动化", "<form")]
		[InlineData("Help/index.aspx", "href=\"HelpInfo.aspx\"", "<form")]
		[InlineData("Help/HelpInfo.aspx", "使用说明", "<form")]
		[InlineData("productAdd/p_menu.aspx", "href=\"../product/product_add.aspx\"", "<form")]
		[InlineData("msgAlert.aspx", "id=\"Label1\"", "<form")]
		[InlineData("picInfo.aspx", "图片信息", "<form")]
		public void PlainPagesAreServed(string path, string text, string more)
		{
			Page page = new Site().Get(path);
			// Each page must answer 200 and contain both pieces of expected markup.
			Assert.Equal(HttpStatusCode.OK, page.Status);
			Assert.Contains(text, page.Body);
			Assert.Contains(more, page.Body);
		}
	}
}
