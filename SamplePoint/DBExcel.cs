using System;
using System.Data.Common;
using System.Windows.Forms;

namespace SamplePoint
{
	/// <summary>
	/// The classifier's workbook: one .xls whose sheet DATA holds a row per image. Every failure
	/// sets Form1.error and is shown in a message box unless Form1.IGNORE is set; GetRec then
	/// returns null, so the callers' dtr.Read() lands in their own catch blocks.
	/// </summary>
	public class DBExcel
	{
		private JetExcel.ExcelConnection con;

		public DBExcel(string fileName)
		{
			con = new JetExcel.ExcelConnection(fileName);
		}

		/// <summary>
		/// Reloads the workbook from the file. Callers open again without closing to see what
		/// was written since.
		/// </summary>
		public void Open()
		{
			try
			{
				con.Open();
			}
			catch(Exception ex)
			{
				fail("open the database", ex);
			}
		}

		public void Close()
		{
			con.Close();
		}

		public DbDataReader GetRec(string sql)
		{
			try
			{
				return con.ExecuteReader(sql);
			}
			catch(Exception ex)
			{
				fail("read the database\n" + sql, ex);
				return null;
			}
		}

		/// <summary>
		/// Runs UPDATE, INSERT or CREATE TABLE; each ? in sql takes the next value. The file is
		/// saved at once.
		/// </summary>
		public void UpDate(string sql, params object[] values)
		{
			try
			{
				con.ExecuteNonQuery(sql, values);
			}
			catch(Exception ex)
			{
				fail("update the database\n" + sql, ex);
			}
		}

		private void fail(string what, Exception ex)
		{
			Form1.error = true;
			if(!Form1.IGNORE)
			{
				MessageBox.Show("Could not " + what + "\n\n" + ex.Message, "Database ERROR");
			}
		}
	}
}
