/*
 * Gives a person a contact level F, the distance to the nearest F0 person along parent links, plus
 * a label and a severity score derived from it. MOCK2.f_F fills ParentList. F is recomputed
 * recursively on every read, so the label and severity always reflect the current parents.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsFormsApp1
{
	internal partial class MOCK2
	{
		public class Man
		{
			public int Index;
			public bool IsF0 = false;
			public bool IsFx = false;
			public const int FMIN = 0;
			public const int FMAX = 3;
			public const int FX = int.MaxValue;
			public List<Man> ParentList = new List<Man>();
			public List<Man> ChildList = new List<Man>();

			public int F
			{
				get
				{
					if (false != IsF0)
					{
						return FMIN;
					}
					else if (false != IsFx)
					{
						return FX;
					}
					else
					{
						//맨 앞이 가장 작음
						List<Man> parentList = ParentList.OrderBy(p => p.F).ToList();
						// The lowest parent F wins, so parents at F0 and F2 give F1. A person who
						// is not F0 and has no parents falls back to Fx.
						Man parent = parentList.FirstOrDefault();

						if (null != parent)
						{
							int retValue = parent.F + 1;

							return retValue;
						}
						else
						{
							return FX;
						}
					}
				}
			}

			public string FToString
			{
				get
				{
					if (FMIN <= F && FMAX >= F)
					{
						return $"F{F}";
					}
					else if (FX == F)
					{
						return "Fx";
					}
					else if (FMAX < F)
					{
						return $"F{FMAX}";
					}
					else
					{
						return "N/A";
					}
				}
			}

			public int Severity
			{
				get
				{
					switch (FToString)
					{
						case "F0":
							return 10;

						case "F1":
							return 5;

						case "F2":
							return 3;

						case "F3":
							return 1;

						case "Fx":
							return 0;
					}

					return 0;
				}
			}

			public override string ToString()
			{
				return $"Index{Index} {FToString} Severity:{Severity} FIndex:{F}";
			}
		}
	}
}
