/*
 * Edits a person's military service as one check box per MilitaryServiceEnum value except None.
 * MilitaryMask combines the checked boxes into a flags value and splits a mask back into boxes,
 * with each box named after its enum value.
 */
using System;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's military service: a check box for each kind.
	/// </summary>
	public class ctlMilitary : ctlAxEditor
	{
		public ctlMilitary()
		{
			// Enum.GetValues gives every member, so a new service value in the enum gets a check
			// box without a change here.
			foreach (MilitaryServiceEnum eService in Enum.GetValues(typeof(MilitaryServiceEnum)))
			{
				if (eService != MilitaryServiceEnum.None)
				{
					// The box is keyed by the enum name, and FormatObjectName of that name is
					// trimmed to make the caption.
					AddCheck(eService.ToString(), StringUtilities.FormatObjectName(eService.ToString()).Trim());
				}
			}
		}

		public MilitaryServiceEnum MilitaryMask
		{
			get
			{
				// Starts from None and ORs in each checked service; for example, two boxes checked
				// give a mask with both of their bits.
				MilitaryServiceEnum eMask = MilitaryServiceEnum.None;
				foreach (MilitaryServiceEnum eService in Enum.GetValues(typeof(MilitaryServiceEnum)))
				{
					if (eService != MilitaryServiceEnum.None && (bool) Get(eService.ToString()))
					{
						eMask |= eService;
					}
				}
				return eMask;
			}
			set
			{
				foreach (MilitaryServiceEnum eService in Enum.GetValues(typeof(MilitaryServiceEnum)))
				{
					if (eService != MilitaryServiceEnum.None)
					{
						// Each box is checked when its service's bits are set in the mask; None
						// has no box and is skipped.
						Set(eService.ToString(), (value & eService) != 0);
					}
				}
			}
		}
	}
}
