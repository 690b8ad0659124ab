using System;
using System.IO;

namespace functionClass
{
	/// <summary>
	/// 上传文件类型检查: the product pages save uploads under their client names into folders
	/// that the site serves (product/Pic, product/Attchment).
	/// </summary>
	public class fileCheck
	{
		private static readonly string[] pictureTypes = { ".jpg", ".jpeg", ".gif", ".png", ".bmp" };

		// The types ASP.NET runs as code when requested (machine web.config's handlers), and
		// .config, which it reads as the settings of the folder it lies in.
		private static readonly string[] serverTypes = { ".aspx", ".ashx", ".asmx", ".axd", ".rem", ".soap", ".svc", ".xoml", ".xamlx", ".config" };

		/// <summary>
		/// 是否为图片文件
		/// </summary>
		public static bool isPicture(string fileName)
		{
			return Array.IndexOf(pictureTypes, Path.GetExtension(fileName).ToLower()) >= 0;
		}

		/// <summary>
		/// 是否为服务器会执行的文件
		/// </summary>
		public static bool isServerFile(string fileName)
		{
			return Array.IndexOf(serverTypes, Path.GetExtension(fileName).ToLower()) >= 0;
		}
	}
}
