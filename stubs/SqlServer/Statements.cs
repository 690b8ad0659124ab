// Part of the SQL Server replacement: splits a batch into its statements at the semicolons that
// stand outside strings, quoted names and comments, so each statement gets its own result.
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
	public static class Statements
	{
		public static List<string> Split(string batch)
		{
			List<string> statements = new List<string>();
			StringBuilder current = new StringBuilder();
			int i = 0;
			while (i < batch.Length)
			{
				char c = batch[i];
				int end = i + 1;
				if (c == '\'' || c == '"' || c == '[')
				{
					char close = c == '[' ? ']' : c;
					end = batch.IndexOf(close, i + 1);
					// A doubled quote inside a string stands for one quote.
					while (end >= 0 && end + 1 < batch.Length && batch[end + 1] == close && c != '[')
						end = batch.IndexOf(close, end + 2);
					end = end < 0 ? batch.Length : end + 1;
				}
				else if (c == '-' && i + 1 < batch.Length && batch[i + 1] == '-')
				{
					end = batch.IndexOf('\n', i);
					end = end < 0 ? batch.Length : end;
				}
				else if (c == '/' && i + 1 < batch.Length && batch[i + 1] == '*')
				{
					end = batch.IndexOf("*/", i + 2);
					end = end < 0 ? batch.Length : end + 2;
				}
				else if (c == ';')
				{
					Add(statements, current);
					i++;
					continue;
				}
				current.Append(batch, i, end - i);
				i = end;
			}
			Add(statements, current);
			return statements;
		}

		private static void Add(List<string> statements, StringBuilder current)
		{
			string statement = current.ToString().Trim();
			current.Length = 0;
			// A piece holding only comments is no statement.
			string withoutComments = System.Text.RegularExpressions.Regex.Replace(statement, @"--[^\n]*|/\*[\s\S]*?\*/", "").Trim();
			if (withoutComments.Length > 0)
				statements.Add(statement);
		}
	}
}
