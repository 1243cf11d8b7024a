////////////////////////////////////////////////////////////////////////////////////////
//	Jet (Microsoft.Jet.OLEDB.4.0) OleDb 공급자 대역 : Windows 가 아닌 곳에서만 빌드된다.
//	Mono 에는 OleDb 가 없으므로 프로그램이 부르는 멤버만 두고 일은 SQLite (Mono.Data.Sqlite) 에 넘긴다.
//	.mdb 파일이 없으면 옆에 있는 같은 이름의 .sql 스키마로 만든다. Jet 의 키(암호 포함)는 무시한다.
////////////////////////////////////////////////////////////////////////////////////////
using System;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		public String ConnectionString = "";
		internal SqliteConnection ioin_sqlite;

		public ConnectionState State
		{
			get { return ioin_sqlite == null ? ConnectionState.Closed : ioin_sqlite.State; }
		}

		public void Open()
		{
			/// Data Source 값에서 따옴표를 떼고 파일 이름 앞의 \ 를 이 시스템의 구분자로 바꾼다.
			String ls_path = Regex.Match(ConnectionString, "Data Source=\"?([^\";]*)").Groups[1].Value.Replace('\\', Path.DirectorySeparatorChar);
			bool lb_new = !File.Exists(ls_path);

			ioin_sqlite = new SqliteConnection("Data Source=" + ls_path);
			ioin_sqlite.Open();

			if(lb_new)
			{
				new SqliteCommand(File.ReadAllText(Path.ChangeExtension(ls_path, ".sql")), ioin_sqlite).ExecuteNonQuery();
			}
		}

		public void Close()
		{
			if(ioin_sqlite != null) ioin_sqlite.Close();
		}
	}

	public class OleDbCommand
	{
		private SqliteCommand ioi_command = new SqliteCommand();

		public OleDbCommand() {}

		public OleDbCommand(String as_sql, OleDbConnection aoin_data)
		{
			ioi_command = new SqliteCommand(as_sql, aoin_data.ioin_sqlite);
		}

		public OleDbParameterCollection Parameters
		{
			get { return new OleDbParameterCollection(ioi_command); }
		}

		public Object ExecuteScalar() { return ioi_command.ExecuteScalar(); }
		public IDataReader ExecuteReader() { return ioi_command.ExecuteReader(); }
		public int ExecuteNonQuery() { return ioi_command.ExecuteNonQuery(); }
		public void Dispose() { ioi_command.Dispose(); }
	}

	public class OleDbParameterCollection
	{
		private SqliteCommand ioi_command;

		internal OleDbParameterCollection(SqliteCommand aoi_command) { ioi_command = aoi_command; }

		/// Jet 처럼 이름은 보지 않고 ? 에 순서대로 묶는다.
		public void AddWithValue(String as_name, Object ao_value)
		{
			ioi_command.Parameters.Add(new SqliteParameter { Value = ao_value });
		}
	}
}
