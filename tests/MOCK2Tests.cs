/*
 * Feeds MOCK2 case lines made of a count, a pair list and a start list, then checks its report:
 * groups of indexes with generation and severity, followed by a RESULT line of group totals. Every
 * test goes through f_Run, so expected text can use "\n" line ends.
 */
using System;
using Xunit;

namespace WindowsFormsApp1
{
	public class MOCK2Tests
	{
		// Calls MOCK2 as the button does and gives the report with "\n" line ends.
		private static string f_Run(string pInput)
		{
			string output = "";

			// MOCK2's constructor writes the report through the ref argument, and the object
			// itself is dropped.
			new MOCK2(pInput, ref output);

			// Replacing Environment.NewLine keeps the expected strings the same on every platform.
			return output.Replace(Environment.NewLine, "\n");
		}

		[Fact]
		public void Report_TwoCaseLines()
		{
			// The empty middle line yields no case, so the cases are numbered 1 and 2, with group
			// totals 10+5+3=18 and 0.
			string report = f_Run("5,[[1,2],[2,3],[4,5]],[1]\n\n2, [[1, 2]], [2]\n");

			Assert.Equal(
				"START---------------------------------1\n\n"
				+ "*DETAIL\n"
				+ "*Group 1\n"
				+ "Index1 F0 Severity:10 FIndex:0\n"
				+ "Index2 F1 Severity:5 FIndex:1\n"
				+ "Index3 F2 Severity:3 FIndex:2\n\n"
				+ "*Group 2\n"
				+ "Index4 Fx Severity:0 FIndex:2147483647\n"
				+ "Index5 Fx Severity:0 FIndex:2147483647\n\n\n"
				+ "*RESULT\n"
				+ "18,0,\n\n"
				+ "END-------------------------------------1\n\n"
				+ "START---------------------------------2\n\n"
				+ "*DETAIL\n"
				+ "*Group 1\n"
				+ "Index2 F0 Severity:10 FIndex:0\n"
				+ "Index1 F1 Severity:5 FIndex:1\n\n\n"
				+ "*RESULT\n"
				+ "15,\n\n"
				+ "END-------------------------------------2\n\n",
				report);
		}

		[Fact]
		public void Generations_F0ToF3_PastF3_AndFx()
		{
			// The chain 1-2-3-4-5 reaches FIndex 4, yet Index5 still reads F3 with severity 1, so
			// the total is 10+5+3+1+1=20.
			string report = f_Run("7,[[1,2],[2,3],[3,4],[4,5],[6,7]],[1]");

			Assert.Contains(
				"*Group 1\n"
				+ "Index1 F0 Severity:10 FIndex:0\n"
				+ "Index2 F1 Severity:5 FIndex:1\n"
				+ "Index3 F2 Severity:3 FIndex:2\n"
				+ "Index4 F3 Severity:1 FIndex:3\n"
				+ "Index5 F3 Severity:1 FIndex:4\n\n"
				+ "*Group 2\n"
				+ "Index6 Fx Severity:0 FIndex:2147483647\n"
				+ "Index7 Fx Severity:0 FIndex:2147483647\n\n",
				report);
			Assert.Contains("*RESULT\n20,0,\n", report);

			report = f_Run("2,[[1,2]],[]");

			Assert.Contains("*Group 1\nIndex1 Fx Severity:0 FIndex:2147483647\nIndex2 Fx Severity:0 FIndex:2147483647\n\n", report);
			Assert.Contains("*RESULT\n0,\n", report);
		}

		[Fact]
		public void PersonInNoPair_IsGroupOfOne_AndResultIsDescending()
		{
			string report = f_Run("3,[[1,2]],[3]");

			Assert.Contains("*Group 2\nIndex3 F0 Severity:10 FIndex:0\n\n", report);
			Assert.Contains("*RESULT\n10,0,\n", report);
		}

		[Fact]
		public void Group_MergesEarlierGroupReachedThroughAContact()
		{
			// The pair [2,5] links {1,2} with {3,4,5}, so only one group remains.
			string report = f_Run("5,[[1,2],[3,4],[4,5],[2,5]],[1]");

			Assert.DoesNotContain("*Group 2", report);
			for (int i = 1; i <= 5; i++)
			{
				// The trailing space keeps Index1 from matching longer prefixes such as Index10,
				// and Single fails if an index is listed twice.
				Assert.Single(report.Split('\n'), line => line.StartsWith($"Index{i} "));
			}
			Assert.Contains("*RESULT\n20,\n", report);
		}
	}
}
