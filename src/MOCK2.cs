/*
 * Reads one test case per input line, builds a person for each index and writes a per-group
 * severity report into pOutput. For each line the constructor parses a TestCase and passes its
 * count, pairs and F0 list to f_CovidSeverity. That method runs f_F to set each person's F through
 * parent links, then f_Group to merge pairs into connected groups. Both consume pairs through
 * f_GetDirectContactList, which removes what it returns, so each works on its own copy of the pair
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WindowsFormsApp1
{
	internal partial class MOCK2
	{
		public class TestCase
		{
			public int n = 0;
			public List<List<int>> a = new List<List<int>>();
			public List<int> b = new List<int>();

			public List<int> result = new List<int>();

			/// <summary>
			/// Parses a line such as 5,[[1,2],[2,3]],[1] into n = 5, a = [1,2],[2,3] and b = [1].
			/// The MOCK2 constructor has already removed the spaces.
			/// </summary>
			public TestCase(string targetLine)
			{
				string tmpN = targetLine.Substring(0, targetLine.IndexOf(','));
				n = int.Parse(tmpN);

				// The +4 skips the four-character "]],[" separator, so only the F0 indices remain.
				string tmpF0List = targetLine.Substring(targetLine.IndexOf("]],[") + 4).Trim();
				tmpF0List = tmpF0List.Replace("[", "");
				tmpF0List = tmpF0List.Replace("]", "");
				// An empty list "[]" leaves "", which gives no index instead of one empty entry.
				var temp = tmpF0List.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
				temp.ForEach(value =>
				{
					b.Add(int.Parse(value));
				});


				string tmpDirectContactList = targetLine.Substring(targetLine.IndexOf("[[")).Trim();
				// Cuts at the first "]]", so "[[1,2],[2,3]],[1]" becomes "[[1,2],[2,3" before the
				// brackets are dropped.
				tmpDirectContactList = tmpDirectContactList.Substring(0, tmpDirectContactList.IndexOf("]]")).Trim();
				tmpDirectContactList = tmpDirectContactList.Replace("[", "");
				tmpDirectContactList = tmpDirectContactList.Replace("]", "");
				temp = tmpDirectContactList.Split(',').ToList();
				for (int i = 0; i < temp.Count; i++)
				{
					// i advances twice per pass, so each pair takes two consecutive numbers.
					a.Add(new List<int>() { int.Parse(temp[i]), int.Parse(temp[++i]) });
				}
			}
		}

		public MOCK2(string pInput, ref string pOutput)
		{
			pInput = pInput.Trim();
			pInput = pInput.Replace(" ", "");

			// Trimming each line also drops a trailing '\r'. Blank lines are skipped, so each
			// remaining line is one test case.
			List<string> testCaseList =
				(from line in pInput.Split('\n')
				 select line.Trim())
				.Where(line => !string.IsNullOrEmpty(line)).ToList();

			StringBuilder outputStringBuilder = new StringBuilder();

			for (int i = 1; i <= testCaseList.Count; i++)
			{
				outputStringBuilder.AppendLine("START---------------------------------" + i);
				outputStringBuilder.AppendLine();

				string line = testCaseList[i - 1];

				TestCase testCase = new TestCase(line);

				List<int> severityList = new List<int>();

				f_CovidSeverity(testCase.n, testCase.a, testCase.b, ref severityList, ref outputStringBuilder);

				outputStringBuilder.AppendLine();
				outputStringBuilder.AppendLine("END-------------------------------------" + i);
				outputStringBuilder.AppendLine();
			}

			pOutput = outputStringBuilder.ToString();
		}

		public void f_AddList(List<Man> pList, Man pElement)
		{
			// For a null list the test yields null, which is not false, so nothing is added.
			if (false == pList?.Contains(pElement))
			{
				pList.Add(pElement);
			}
		}

		public List<int> f_RemoveDuplicate(List<int> pList)
		{
			// GroupBy keeps first-seen order, so [2,3,2,1] becomes [2,3,1].
			List<int> retValue =
				pList
				.GroupBy(value => value)
				.Select(g => g.Key).ToList();

			return retValue;
		}

		public List<Man> f_CreateManList(int pTotalMan, List<int> pF0List)
		{
			List<Man> retValue = new List<Man>();

			for (int i = 1; i <= pTotalMan; i++)
			{
				Man man = new Man()
				{
					Index = i
				};

				if (pF0List.Contains(i))
				{
					man.IsF0 = true;
				}

				retValue.Add(man);
			}

			return retValue;
		}

		/// <summary>
		/// Returns the other member of every pair holding pTarget, without repeats, and removes
		/// those pairs from pDirectContactList so later calls no longer see them. Used on group
		/// lists, it returns the other members of every group holding pTarget and removes those
		/// groups.
		/// </summary>
		public List<int> f_GetDirectContactList(List<List<int>> pDirectContactList, int pTarget)
		{
			List<int> indexList = new List<int>();

			var checkList = pDirectContactList.Where(contact => contact.Contains(pTarget)).ToList();

			List<List<int>> removedContactList = new List<List<int>>();

			checkList.ForEach(contact =>
			{
				// Removing pTarget from a copy leaves the caller's inner list intact.
				List<int> temp = new List<int>(contact);

				removedContactList.Add(contact);

				temp.Remove(pTarget);

				temp.ForEach(target =>
				{
					if (false == indexList.Contains(target))
					{
						indexList.Add(target);
					}
				});
			});

			//whether checked or not
			foreach (var removedContact in removedContactList)
			{
				pDirectContactList.Remove(removedContact);
			}

			List<int> retValue = indexList;

			return retValue;
		}

		public List<Man> f_GetDirectContactManList(List<List<int>> pDirectContactList, int pTarget, List<Man> pManList)
		{
			List<int> indexList = f_GetDirectContactList(pDirectContactList, pTarget);

			// The result follows pManList order, not indexList order.
			List<Man> retValue = pManList?.Where(man => indexList.Contains(man.Index)).ToList();

			return retValue;
		}

		/// <summary>
		/// Builds one group per call from the first remaining pair. It merges all pairs touching
		/// either end and any earlier group containing either end or a person found through those
		/// pairs, then recurses until no pairs remain. For [1,2],[2,3] the first pass takes [1,2],
		/// finds 2 and then 3, and adds the group {2,3,1}.
		/// </summary>
		public void f_Group(List<List<int>> pDirectContactList, List<List<int>> pGroup)
		{
			List<int> target =
				null == pDirectContactList ? null
					: pDirectContactList.FirstOrDefault();

			if (null != target && 2 <= target.Count)
			{
				int value = target.First();
				int linkedValue = target[1];

				List<int> valueDirectContactList = f_GetDirectContactList(pDirectContactList, value);
				// Reading pGroup this way removes every earlier group holding value, and its
				// members are merged into the new group. With pairs [1,2],[3,4],[2,3], pass one
				// builds {2,3,1}. Pass two, on [3,4], pulls 2 and 1 out of that group and adds
				// {4,2,1,3}.
				List<int> valueGroupMemberList = f_GetDirectContactList(pGroup, value);

				List<int> linkedValueDirectContactList = f_GetDirectContactList(pDirectContactList, linkedValue);
				List<int> linkedValueGroupMemberList = f_GetDirectContactList(pGroup, linkedValue);

				List<int> directContactList = new List<int>();
				List<int> groupMemberList = new List<int>();

				directContactList.AddRange(valueDirectContactList);
				directContactList.AddRange(linkedValueDirectContactList);

				groupMemberList.AddRange(valueGroupMemberList);
				groupMemberList.AddRange(linkedValueGroupMemberList);
				// People reached through the pairs also pull in their earlier groups.
				directContactList.ForEach(index => groupMemberList.AddRange(f_GetDirectContactList(pGroup, index)));

				List<int> contactList = new List<int>();

				contactList.AddRange(directContactList);
				contactList.AddRange(groupMemberList);

				if (false == contactList.Contains(value))
				{
					contactList.Add(value);
				}

				if (false == contactList.Contains(linkedValue))
				{
					contactList.Add(linkedValue);
				}

				contactList = f_RemoveDuplicate(contactList);

				pGroup.Add(contactList);

				// Each pass removes at least the first pair, so the recursion ends once the list
				// is empty.
				f_Group(pDirectContactList, pGroup);
			}
		}

		/// <summary>
		/// Works level by level. Everyone whose F equals targetF becomes a parent of each person in
		/// their still-unused pairs, which gives those people targetF + 1 for the next round. Pairs
		/// are consumed from a copy, so a link never points back to an earlier level.
		/// </summary>
		public void f_F(List<Man> pManList, List<List<int>> pDirectContactList)
		{
			List<List<int>> tempDirectContactList = new List<List<int>>(pDirectContactList);
			List<Man> checkedManList = new List<Man>();

			int targetF = Man.FMIN;

			// The loop never shortens pDirectContactList, so it is left through the return once a
			// level is empty. With no pairs it does not run, yet each non-F0 person still reads as
			// Fx because they have no parents.
			while (0 < pDirectContactList.Count)
			{
				List<Man> list = pManList.Where(man => man.F == targetF).ToList();

				if (0 != list.Count)
				{
					checkedManList.AddRange(list);

					foreach (Man man in list)
					{
						List<Man> contactList = f_GetDirectContactManList(tempDirectContactList, man.Index, pManList);

						foreach (Man contact in contactList)
						{
							f_AddList(contact.ParentList, man);
							f_AddList(man.ChildList, contact);
						}
					}

					targetF++;
				}
				else
				{
					// Anyone never reached from an F0 person is pinned to Fx.
					List<Man> uncheckedManList = pManList.Where(man => !checkedManList.Contains(man)).ToList();
					uncheckedManList.ForEach(man => man.IsFx = true);

					return;
				}
			}
		}

		public void f_CovidSeverity(int pTotalMan, List<List<int>> pDirectContactList, List<int> pF0List, ref List<int> pSeverity, ref StringBuilder pOutput)
		{
			List<Man> manList = f_CreateManList(pTotalMan, pF0List);

			f_F(manList, pDirectContactList);

			manList = manList.OrderBy(m => m.F).ToList();

			List<List<Man>> manGroupList = new List<List<Man>>();

			// f_Group consumes pairs, so it gets a copy. The inner pair lists stay unchanged.
			List<List<int>> tempDirectContactList = new List<List<int>>(pDirectContactList);
			List<List<int>> groupList = new List<List<int>>();

			f_Group(tempDirectContactList, groupList);

			List<Man> tempManList = new List<Man>(manList);

			groupList.ForEach(group =>
			{
				List<Man> tempManGroup = manList?.Where(man => group.Contains(man.Index)).ToList();

				manGroupList.Add(tempManGroup);

				tempManGroup.ForEach(man => tempManList.Remove(man));
			});

			// People in no pair become single-person groups.
			tempManList.ForEach(man =>
			{
				manGroupList.Add(new List<Man>() { man });
			});

			pOutput.AppendLine("*DETAIL");

			for (int i = 0; i < manGroupList.Count; i++)
			{
				pOutput.AppendLine($"*Group {i + 1}");

				List<Man> manGroup = manGroupList[i];
				// A group with F0, F1 and F2 members totals 10 + 5 + 3 = 18.
				int groupSeverity = 0;

				foreach (Man man in manGroup)
				{
					pOutput.AppendLine(man.ToString());
					groupSeverity += man.Severity;
				}

				pOutput.AppendLine();

				pSeverity.Add(groupSeverity);
			}

			pOutput.AppendLine();

			// Totals print highest first, each followed by a comma, for example 18,0,.
			pSeverity = pSeverity.OrderByDescending(ser => ser).ToList();

			pOutput.AppendLine("*RESULT");

			foreach (int ser in pSeverity)
			{
				pOutput.Append($"{ser},");
			}

			pOutput.AppendLine();
		}
	}
}
