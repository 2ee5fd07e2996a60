// SQL Server stand-in: System.Data.SqlClient.SqlParameterCollection, as InstantHR uses it.
// SqlCommand hands its parameters to SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;

namespace System.Data.SqlClient
{
	/// <summary>
	/// The @name parameters of one SqlCommand.
	/// </summary>
	public class SqlParameterCollection
	{
		private List<SqlParameter> m_rgParameters = new List<SqlParameter>();

		internal SqlParameterCollection()
		{
		}

		public int Count
		{
			get
			{
				return m_rgParameters.Count;
			}
		}

		public SqlParameter this[int index]
		{
			get
			{
				return m_rgParameters[index];
			}
		}

		/// <summary>
		/// The parameter of that name, with or without its '@', in any case.
		/// </summary>
		public SqlParameter this[string parameterName]
		{
			get
			{
				string tName = BareName(parameterName);
				foreach (SqlParameter oParameter in m_rgParameters)
				{
					if (string.Equals(BareName(oParameter.ParameterName), tName, StringComparison.OrdinalIgnoreCase))
					{
						return oParameter;
					}
				}
				throw new IndexOutOfRangeException("An SqlParameter with ParameterName '" + parameterName + "' is not contained by this SqlParameterCollection.");
			}
		}

		public SqlParameter Add(SqlParameter value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			m_rgParameters.Add(value);
			return value;
		}

		public SqlParameter AddWithValue(string parameterName, object value)
		{
			return Add(new SqlParameter(parameterName, value));
		}

		private static string BareName(string tName)
		{
			if (tName == null)
			{
				return "";
			}
			return tName.StartsWith("@") ? tName.Substring(1) : tName;
		}
	}
}
