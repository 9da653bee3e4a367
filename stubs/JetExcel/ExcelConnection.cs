// Stand-in for the Jet OLE DB Excel driver (System.Data.OleDb with Provider=Microsoft.Jet.OLEDB.4.0 and
// Extended Properties "Excel 8.0"), which Mono lacks: Mono's OleDb throws NotImplementedException and the
// driver does not exist outside Windows. It does the driver's work on a real .xls file through NPOI HSSF,
// for the small SQL subset the classifier sends:
//   SELECT * | col, col FROM t [WHERE col = value]
//   UPDATE t SET col = value [, col = value] [WHERE col = value]
//   CREATE TABLE t (col type, ...)
//   INSERT INTO t (col, ...) VALUES (value, ...)
// A table is the sheet of that name (DATA or [DATA$]); row 1 holds the column names. A value is a number,
// a 'text' or "text" literal, or ? taking the next parameter. Names and keywords ignore case.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace JetExcel
{
	public class ExcelConnection
	{
		// One lock for the whole process: a background thread opens its own connection on the same file
		// while the UI thread writes through another.
		private static readonly object fileLock = new object();

		private readonly string fileName;
		private HSSFWorkbook book;

		public ExcelConnection(string fileName)
		{
			this.fileName = fileName;
		}

		/// <summary>Loads the workbook; a file that does not exist yet is an empty workbook.</summary>
		public void Open()
		{
			lock (fileLock)
			{
				book = null;
				if (!File.Exists(fileName))
				{
					book = new HSSFWorkbook();
					return;
				}
				using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					book = new HSSFWorkbook(fs);
				}
			}
		}

		public void Close()
		{
			lock (fileLock)
			{
				book = null;
			}
		}

		public DbDataReader ExecuteReader(string sql, params object[] values)
		{
			lock (fileLock)
			{
				Parser p = new Parser(sql, values);
				p.Expect("SELECT");
				List<string> names = null;
				if (!p.Accept("*"))
				{
					names = new List<string>();
					do { names.Add(p.Name()); } while (p.Accept(","));
				}
				p.Expect("FROM");
				ISheet sheet = Sheet(p.Name());
				Where where = ParseWhere(p, sheet);
				p.End();

				List<int> cols = new List<int>();
				DataTable table = new DataTable(sheet.SheetName);
				if (names == null)
				{
					IRow head = sheet.GetRow(0);
					if (head != null)
					{
						for (int c = 0; c < head.LastCellNum; c++)
						{
							string name = CellValue(head.GetCell(c)) as string;
							if (!string.IsNullOrEmpty(name))
							{
								cols.Add(c);
								table.Columns.Add(name, typeof(object));
							}
						}
					}
				}
				else
				{
					foreach (string name in names)
					{
						cols.Add(Column(sheet, name));
						table.Columns.Add(name, typeof(object));
					}
				}
				for (int r = 1; r <= sheet.LastRowNum; r++)
				{
					IRow row = sheet.GetRow(r);
					if (!where.Matches(row))
					{
						continue;
					}
					object[] items = new object[cols.Count];
					for (int i = 0; i < cols.Count; i++)
					{
						items[i] = row == null ? DBNull.Value : CellValue(row.GetCell(cols[i]));
					}
					table.Rows.Add(items);
				}
				return new DataTableReader(table);
			}
		}

		/// <summary>Runs UPDATE, CREATE TABLE or INSERT and saves the file at once.</summary>
		public int ExecuteNonQuery(string sql, params object[] values)
		{
			lock (fileLock)
			{
				Parser p = new Parser(sql, values);
				int count = 0;
				if (p.Accept("UPDATE"))
				{
					ISheet sheet = Sheet(p.Name());
					p.Expect("SET");
					List<int> cols = new List<int>();
					List<object> vals = new List<object>();
					do
					{
						cols.Add(Column(sheet, p.Name()));
						p.Expect("=");
						vals.Add(p.Value());
					} while (p.Accept(","));
					Where where = ParseWhere(p, sheet);
					p.End();
					for (int r = 1; r <= sheet.LastRowNum; r++)
					{
						IRow row = sheet.GetRow(r);
						if (row == null || !where.Matches(row))
						{
							continue;
						}
						for (int i = 0; i < cols.Count; i++)
						{
							SetCell(row, cols[i], vals[i]);
						}
						count++;
					}
				}
				else if (p.Accept("CREATE"))
				{
					p.Expect("TABLE");
					string name = p.Name();
					Book();
					if (FindSheet(name) != null)
					{
						throw new InvalidOperationException("Table '" + name + "' already exists.");
					}
					List<string> names = new List<string>();
					p.Expect("(");
					do
					{
						names.Add(p.Name());
						p.SkipType();
					} while (p.Accept(","));
					p.Expect(")");
					p.End();
					IRow head = book.CreateSheet(name).CreateRow(0);
					for (int i = 0; i < names.Count; i++)
					{
						head.CreateCell(i).SetCellValue(names[i]);
					}
				}
				else if (p.Accept("INSERT"))
				{
					p.Expect("INTO");
					ISheet sheet = Sheet(p.Name());
					List<int> cols = new List<int>();
					List<object> vals = new List<object>();
					p.Expect("(");
					do { cols.Add(Column(sheet, p.Name())); } while (p.Accept(","));
					p.Expect(")");
					p.Expect("VALUES");
					p.Expect("(");
					do { vals.Add(p.Value()); } while (p.Accept(","));
					p.Expect(")");
					p.End();
					if (cols.Count != vals.Count)
					{
						throw new InvalidOperationException("INSERT has " + cols.Count + " columns but " + vals.Count + " values.");
					}
					IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
					for (int i = 0; i < cols.Count; i++)
					{
						SetCell(row, cols[i], vals[i]);
					}
					count = 1;
				}
				else
				{
					throw new InvalidOperationException("Unsupported statement: " + sql);
				}
				MemoryStream ms = new MemoryStream();
				book.Write(ms);
				File.WriteAllBytes(fileName, ms.ToArray());
				return count;
			}
		}

		private HSSFWorkbook Book()
		{
			if (book == null)
			{
				throw new InvalidOperationException("The connection to '" + fileName + "' is not open.");
			}
			return book;
		}

		private ISheet FindSheet(string name)
		{
			for (int i = 0; i < book.NumberOfSheets; i++)
			{
				if (string.Equals(book.GetSheetName(i), name, StringComparison.OrdinalIgnoreCase))
				{
					return book.GetSheetAt(i);
				}
			}
			return null;
		}

		private ISheet Sheet(string name)
		{
			Book();
			ISheet sheet = FindSheet(name);
			if (sheet == null)
			{
				throw new InvalidOperationException("The table '" + name + "' does not exist in '" + fileName + "'.");
			}
			return sheet;
		}

		private static int Column(ISheet sheet, string name)
		{
			IRow head = sheet.GetRow(0);
			if (head != null)
			{
				for (int c = 0; c < head.LastCellNum; c++)
				{
					if (string.Equals(CellValue(head.GetCell(c)) as string, name, StringComparison.OrdinalIgnoreCase))
					{
						return c;
					}
				}
			}
			throw new InvalidOperationException("The column '" + name + "' does not exist in table '" + sheet.SheetName + "'.");
		}

		private static object CellValue(ICell cell)
		{
			if (cell == null)
			{
				return DBNull.Value;
			}
			CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
			switch (type)
			{
				case CellType.Numeric:
					return cell.NumericCellValue;
				case CellType.String:
					return cell.StringCellValue;
				case CellType.Boolean:
					return cell.BooleanCellValue;
				default:
					return DBNull.Value;
			}
		}

		private static void SetCell(IRow row, int col, object value)
		{
			ICell cell = row.GetCell(col);
			if (value == null)
			{
				if (cell != null)
				{
					row.RemoveCell(cell);
				}
				return;
			}
			if (cell == null)
			{
				cell = row.CreateCell(col);
			}
			if (value is double)
			{
				cell.SetCellValue((double)value);
			}
			else
			{
				cell.SetCellValue((string)value);
			}
		}

		private static Where ParseWhere(Parser p, ISheet sheet)
		{
			Where where = new Where();
			if (p.Accept("WHERE"))
			{
				where.Col = Column(sheet, p.Name());
				p.Expect("=");
				where.Value = p.Value();
			}
			return where;
		}

		private class Where
		{
			public int Col = -1;
			public object Value;

			// A number matches numeric cells equal to it, text matches text cells without regard to case.
			public bool Matches(IRow row)
			{
				if (Col < 0)
				{
					return true;
				}
				object cell = row == null ? DBNull.Value : CellValue(row.GetCell(Col));
				if (Value is double && cell is double)
				{
					return (double)Value == (double)cell;
				}
				if (Value is string && cell is string)
				{
					return string.Equals((string)Value, (string)cell, StringComparison.OrdinalIgnoreCase);
				}
				return false;
			}
		}

		/// <summary>Splits the statement into tokens and reads them in order.</summary>
		private class Parser
		{
			private readonly List<string> tokens = new List<string>();
			private readonly string sql;
			private readonly object[] values;
			private int pos;
			private int param;

			public Parser(string sql, object[] values)
			{
				this.sql = sql;
				this.values = values ?? new object[0];
				int i = 0;
				while (i < sql.Length)
				{
					char c = sql[i];
					if (char.IsWhiteSpace(c))
					{
						i++;
					}
					else if (c == '\'' || c == '"')
					{
						// Kept with its opening quote so that it stays a literal; a doubled quote is one quote.
						StringBuilder sb = new StringBuilder();
						sb.Append(c);
						i++;
						while (true)
						{
							if (i >= sql.Length)
							{
								throw Error("unterminated text");
							}
							if (sql[i] == c)
							{
								if (i + 1 < sql.Length && sql[i + 1] == c)
								{
									sb.Append(c);
									i += 2;
									continue;
								}
								i++;
								break;
							}
							sb.Append(sql[i++]);
						}
						tokens.Add(sb.ToString());
					}
					else if (c == '[')
					{
						int end = sql.IndexOf(']', i);
						if (end < 0)
						{
							throw Error("unterminated [name]");
						}
						tokens.Add(sql.Substring(i, end - i));
						i = end + 1;
					}
					else if (char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '.' ||
						(c == '-' && i + 1 < sql.Length && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '.')))
					{
						int start = i++;
						while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '$' || sql[i] == '.' ||
							((sql[i] == '+' || sql[i] == '-') && (sql[i - 1] == 'E' || sql[i - 1] == 'e') && char.IsDigit(sql[start]))))
						{
							i++;
						}
						tokens.Add(sql.Substring(start, i - start));
					}
					else
					{
						tokens.Add(c.ToString());
						i++;
					}
				}
			}

			private Exception Error(string what)
			{
				return new InvalidOperationException("Syntax error (" + what + ") in: " + sql);
			}

			private string Peek()
			{
				return pos < tokens.Count ? tokens[pos] : null;
			}

			public bool Accept(string word)
			{
				if (pos < tokens.Count && string.Equals(tokens[pos], word, StringComparison.OrdinalIgnoreCase))
				{
					pos++;
					return true;
				}
				return false;
			}

			public void Expect(string word)
			{
				if (!Accept(word))
				{
					throw Error("expected " + word + " at '" + (Peek() ?? "end") + "'");
				}
			}

			public void End()
			{
				if (pos < tokens.Count)
				{
					throw Error("unexpected '" + tokens[pos] + "'");
				}
			}

			/// <summary>A table or column name; [DATA$] and DATA$ name the sheet DATA.</summary>
			public string Name()
			{
				string t = Peek();
				if (t == null || t.Length == 0 || !(t[0] == '[' || char.IsLetter(t[0]) || t[0] == '_'))
				{
					throw Error("expected a name at '" + (t ?? "end") + "'");
				}
				pos++;
				t = t.TrimStart('[');
				return t.EndsWith("$") ? t.Substring(0, t.Length - 1) : t;
			}

			/// <summary>Skips a column type in CREATE TABLE, up to the next ',' or ')' outside brackets.</summary>
			public void SkipType()
			{
				int depth = 0;
				while (pos < tokens.Count && (depth > 0 || (tokens[pos] != "," && tokens[pos] != ")")))
				{
					if (tokens[pos] == "(") depth++;
					if (tokens[pos] == ")") depth--;
					pos++;
				}
			}

			/// <summary>A double, a string, or null for a blank cell.</summary>
			public object Value()
			{
				string t = Peek();
				if (t == null)
				{
					throw Error("expected a value at end");
				}
				pos++;
				if (t == "?")
				{
					if (param >= values.Length)
					{
						throw Error("more ? than parameters");
					}
					object v = values[param++];
					if (v == null || v is DBNull)
					{
						return null;
					}
					if (v is string)
					{
						return v;
					}
					if (v is int || v is long || v is short || v is byte || v is double || v is float || v is decimal)
					{
						return Convert.ToDouble(v, CultureInfo.InvariantCulture);
					}
					return Convert.ToString(v, CultureInfo.InvariantCulture);
				}
				if (t[0] == '\'' || t[0] == '"')
				{
					return t.Substring(1);
				}
				double d;
				if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				{
					return d;
				}
				throw Error("expected a value at '" + t + "'");
			}
		}
	}
}
