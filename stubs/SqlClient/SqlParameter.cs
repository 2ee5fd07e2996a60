// SQL Server stand-in: System.Data.SqlClient.SqlParameter, as InstantHR uses it.
// SqlCommand hands its value to SQLite through Mono.Data.Sqlite (null goes as DBNull).
using System;

namespace System.Data.SqlClient
{
	/// <summary>
	/// One @name parameter and its value.
	/// </summary>
	public class SqlParameter
	{
		private string m_tParameterName = "";
		private object m_oValue;

		public SqlParameter()
		{
		}

		public SqlParameter(string parameterName, object value)
		{
			ParameterName = parameterName;
			m_oValue = value;
		}

		public string ParameterName
		{
			get
			{
				return m_tParameterName;
			}
			set
			{
				m_tParameterName = value == null ? "" : value;
			}
		}

		public object Value
		{
			get
			{
				return m_oValue;
			}
			set
			{
				m_oValue = value;
			}
		}
	}
}
