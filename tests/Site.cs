// The tests' shared helpers: a browser-like HTTP client for the site that start.sh serves (it keeps
// cookies, so the session works, and posts WebForms forms back as a browser would), and plain SQL
// against the SQL Server replacement through System.Data.SqlClient.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace soltaTra.Tests
{
	public class Page
	{
		public HttpStatusCode Status;
		public string Location;
		public string ContentType;
		public string Body;
	}

	public class Site
	{
		public const string LicenceExpired = "软件授权已过期";
		public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
		public static readonly string WebRoot = Environment.GetEnvironmentVariable("WEB_ROOT") ?? "../soltaTra/src";

		private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });

		/// <summary>Gets a page by its path under the site, e.g. "sysManage/areaDelete.aspx?id=3".</summary>
		public Page Get(string path)
		{
			return Send(new HttpRequestMessage(HttpMethod.Get, Url + path));
		}

		/// <summary>Posts the fields as a plain form.</summary>
		public Page Post(string path, IDictionary<string, string> fields)
		{
			return Post(path, new FormUrlEncodedContent(fields));
		}

		public Page Post(string path, HttpContent content)
		{
			return Send(new HttpRequestMessage(HttpMethod.Post, Url + path) { Content = content });
		}

		/// <summary>
		/// Posts a page's form back as a browser would: every input and selected option the page
		/// rendered (view state included), with the given fields put in or over them; a multipart
		/// form also sends each file input as a file part: a field of its name gives the file's name
		/// (and content), else the part is empty, as when no file is chosen.
		/// </summary>
		public Page PostBack(string path, Page page, IDictionary<string, string> fields)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			List<string> files = new List<string>();
			foreach (Match input in Regex.Matches(page.Body, @"<input[^>]*>", RegexOptions.IgnoreCase))
			{
				string name = Attribute(input.Value, "name"), type = Attribute(input.Value, "type") ?? "text";
				if (name != null && type == "file")
				{
					files.Add(name);
					continue;
				}
				if (name == null || type == "submit" || type == "image" || type == "button"
					|| ((type == "checkbox" || type == "radio") && input.Value.IndexOf("checked", StringComparison.OrdinalIgnoreCase) < 0))
					continue;
				form[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
			}
			foreach (Match select in Regex.Matches(page.Body, @"<select[^>]*name=""([^""]+)""[^>]*>([\s\S]*?)</select>", RegexOptions.IgnoreCase))
			{
				Match option = Regex.Match(select.Groups[2].Value, @"<option[^>]*selected[^>]*>", RegexOptions.IgnoreCase);
				if (!option.Success)
					option = Regex.Match(select.Groups[2].Value, @"<option[^>]*>", RegexOptions.IgnoreCase);
				if (option.Success)
					form[select.Groups[1].Value] = WebUtility.HtmlDecode(Attribute(option.Value, "value") ?? "");
			}
			foreach (Match area in Regex.Matches(page.Body, @"<textarea[^>]*name=""([^""]+)""[^>]*>([\s\S]*?)</textarea>", RegexOptions.IgnoreCase))
				form[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
			foreach (KeyValuePair<string, string> field in fields)
				form[field.Key] = field.Value;
			if (!Regex.IsMatch(page.Body, @"<form[^>]*multipart/form-data", RegexOptions.IgnoreCase))
				return Post(path, form);
			MultipartFormDataContent content = new MultipartFormDataContent();
			foreach (KeyValuePair<string, string> field in form)
				if (!files.Contains(field.Key))
					content.Add(new StringContent(field.Value), field.Key);
			foreach (string file in files)
			{
				string name;
				fields.TryGetValue(file, out name);
				ByteArrayContent part = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(name ?? ""));
				part.Headers.Add("Content-Disposition", "form-data; name=\"" + file + "\"; filename=\"" + name + "\"");
				part.Headers.Add("Content-Type", "application/octet-stream");
				content.Add(part);
			}
			return Post(path, content);
		}

		private static string Attribute(string tag, string name)
		{
			Match m = Regex.Match(tag, @"\s" + name + @"=""([^""]*)""", RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[1].Value : null;
		}

		private Page Send(HttpRequestMessage request)
		{
			HttpResponseMessage response = client.SendAsync(request).Result;
			return new Page
			{
				Status = response.StatusCode,
				Location = response.Headers.Location == null ? null : response.Headers.Location.ToString(),
				ContentType = response.Content.Headers.ContentType == null ? null : response.Content.Headers.ContentType.ToString(),
				Body = response.Content.ReadAsStringAsync().Result
			};
		}
	}

	/// <summary>Plain SQL against the replacement, for seeding rows and reading them back.</summary>
	public static class Db
	{
		public static readonly string ConnectionString = ConfigurationManager.AppSettings["connectionstring"];

		public static int Execute(string sql, params object[] values)
		{
			using (SqlConnection connection = Open())
				return Command(connection, sql, values).ExecuteNonQuery();
		}

		public static object Scalar(string sql, params object[] values)
		{
			using (SqlConnection connection = Open())
				return Command(connection, sql, values).ExecuteScalar();
		}

		public static int Count(string from)
		{
			return Convert.ToInt32(Scalar("select count(*) from " + from));
		}

		public static DataTable Table(string sql, params object[] values)
		{
			using (SqlConnection connection = Open())
			{
				DataTable table = new DataTable();
				new SqlDataAdapter(Command(connection, sql, values)).Fill(table);
				return table;
			}
		}

		private static SqlConnection Open()
		{
			SqlConnection connection = new SqlConnection(ConnectionString);
			connection.Open();
			return connection;
		}

		/// <summary>The values bind to @p0, @p1, ... in the SQL.</summary>
		private static SqlCommand Command(SqlConnection connection, string sql, object[] values)
		{
			SqlCommand command = new SqlCommand(sql, connection);
			for (int i = 0; i < values.Length; i++)
				command.Parameters.AddWithValue("@p" + i, values[i]);
			return command;
		}
	}
}
