using System;

namespace ApexBaseClasses
{
	/// <summary>
	/// How a grid cell behaves: editable, shown but read-only, or not applicable (shown empty).
	/// </summary>
	public enum CellBehaviorEnum
	{
		Normal,
		ReadOnly,
		Null
	}

	/// <summary>
	/// The value of one people-grid cell, with the person (RowID) and field (ColumnID) it
	/// belongs to and whether it may be edited.
	/// </summary>
	public class PossibleReadOnlyCell
	{
		public int RowID;
		public int ColumnID;
		public object Value = DBNull.Value;
		public CellBehaviorEnum Behavior = CellBehaviorEnum.Normal;
		public string MessageOnWriteAttempt = "";
		public string NullText = "";
		public Type Type = typeof(string);

		/// <summary>
		/// The value as it is written back: DBNull as null, bool cells as bool, int cells as int,
		/// a null date as null and a date as DateTime.
		/// </summary>
		public object CastedValue
		{
			get
			{
				if (Value == null || Value is DBNull)
				{
					return null;
				}
				NullableDate oDate = Value as NullableDate;
				if (oDate != null)
				{
					return oDate.IsNull ? null : (object) oDate.Value;
				}
				if (Type == typeof(bool))
				{
					return Convert.ToBoolean(Value);
				}
				if (Type == typeof(int) && !(Value is DateTime))
				{
					return Convert.ToInt32(Value);
				}
				return Value;
			}
		}

		public override string ToString()
		{
			return Value == null || Value is DBNull ? NullText : Value.ToString();
		}
	}
}
