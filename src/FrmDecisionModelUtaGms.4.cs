using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace StochasticUta
{
	public partial class FrmDecisionModelUtaGms : Form
	{
		/// <summary>
		/// Fills both action lists from the current utility strings, then sorts each by its utility
		/// column descending. ActionGlobalUtilityStructureArray is indexed in step with
		/// ActionFinalStructureWithUtilitiesArray, so both arrays must hold the actions in the same
		/// order and length.
		/// </summary>
		public void FixResults()
		{
			FrmMain frmMain = (FrmMain)MdiParent;
			ClassForms.ProblemSolvingUtaGmsForm.ListActions.Items.Clear();
			ListReferenceActionsResults.Items.Clear();
			int num = 0;
			FrmDecisionModelUtaGms.ActionFinalStructureWithUtilities[] actionFinalStructureWithUtilitiesArray = ActionFinalStructureWithUtilitiesArray;
			for (int i = 0; i < actionFinalStructureWithUtilitiesArray.Length; i++)
			{
				FrmDecisionModelUtaGms.ActionFinalStructureWithUtilities actionFinalStructureWithUtilities = actionFinalStructureWithUtilitiesArray[i];
				int num2 = 0;
				int num3 = 0;
				int num4 = 0;
				int num5 = 0;
				string text = "";
				// Both arrays are rebuilt from sUtilities for every action, so each action sees
				// the same cumulative breakpoint values. FixWeightsOfTheCriteria also reads
				// uUtilitiesNormal, which is why it runs only after this loop.
				uUtilities = new string[0];
				uUtilitiesNormal = new string[0];
				int num6 = 0;
				while (num6 < frmMain.VariablesClass.CriterionName.Length)
				{
					double num7 = 0.0;
					double num8 = 0.0;
					num3++;
					double num9 = 0.0;
					// Starts at 1 because a criterion with n breakpoints has n-1 increments in
					// sUtilities. num9 totals them but is not read afterwards.
					int num10 = 1;
					while (num10 < frmMain.VariablesClass.CriterionNumberOfSegmentsSpecial[num6])
					{
						num9 += Convert.ToDouble(sUtilities[num5].Split(new char[]
						{
							'='
						})[1]);
						num5++;
						num10++;
					}
					num10 = 0;
					// Builds cumulative marginal utilities per breakpoint: the first stays 0 and
					// each later one adds the next increment. With increments 0.1 and 0.2 over
					// three breakpoints the values are 0, 0.1, 0.3. num4 advances only on nonzero
					// breakpoints, so it walks sUtilities in the same order as the loop above.
					while (num10 < frmMain.VariablesClass.CriterionNumberOfSegmentsSpecial[num6])
					{
						if (num10 != 0)
						{
							num7 += Convert.ToDouble(sUtilities[num4].Split(new char[]
							{
								'='
							})[1]);
							num8 += Convert.ToDouble(sUtilities[num4].Split(new char[]
							{
								'='
							})[1]);
						}
						Array.Resize<string>(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
						// Segment names always come from the first action, so every action must
						// share one segment layout in the same order.
						text = ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[num2];
						uUtilitiesNormal[uUtilitiesNormal.Length - 1] = text + "=" + Math.Round(num8, 10);
						Array.Resize<string>(ref uUtilities, uUtilities.Length + 1);
						text = ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[num2];
						uUtilities[uUtilities.Length - 1] = text + "=" + Math.Round(num7, 10);
						num3 += 1;
						num2 += 1;
						if (num10 != 0)
						{
							num4++;
						}
						num10 += 1;
					}
					num6++;
				}
				FixWeightsOfTheCriteria();
				int num13 = 0;
				double num14 = 0.0;
				double num15 = 0.0;
				string[] actionFunctionSegmentPosibility = actionFinalStructureWithUtilities.ActionFunctionSegmentPosibility;
				// The global utility is the sum of each segment possibility times the matching
				// cumulative utility. uUtilities and uUtilitiesNormal must therefore hold at least
				// as many entries as ActionFunctionSegmentPosibility.
				for (int j = 0; j < actionFunctionSegmentPosibility.Length; j++)
				{
					string s = actionFunctionSegmentPosibility[j];
					num14 += Convert.ToSingle(s) * Convert.ToDouble(uUtilities[num13].Split(new char[]
					{
						'='
					})[1]);
					num15 += Convert.ToSingle(s) * Convert.ToDouble(uUtilitiesNormal[num13].Split(new char[]
					{
						'='
					})[1]);
					num13++;
				}
				frmMain.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtility = string.Format("{0:0.000}", Math.Round(num14, 3));
				frmMain.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtilityNormal = string.Format("{0:0.000}", Math.Round(num15, 3));
				// num21 equals num15, so the difference computed below is only the rounding gap
				// between the 5-decimal and 3-decimal strings. A nonzero value shows only when the
				// rounding moved the figure by at least 0.0005.
				double num21 = num15;
				frmMain.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtilityNormalWithErrors = string.Format("{0:0.00000}", num21);
				frmMain.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtilityNormalWithErrorsRounded = string.Format("{0:0.000}", Math.Round(num21, 3));
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = actionFinalStructureWithUtilities.ActionName;
				listViewItem.SubItems.Add(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtility);
				ClassForms.ProblemSolvingUtaGmsForm.ListActions.Items.Add(listViewItem);
				// Only actions with a reference rank go into the reference list; "null" is the
				// marker for unranked actions.
				if (actionFinalStructureWithUtilities.ActionRank != "null")
				{
					// Both strings are parsed back with the current culture, so they must have
					// been written under that same culture.
					double num22 = Math.Round(Convert.ToDouble(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtilityNormalWithErrors) - Convert.ToDouble(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtilityNormal), 3);
					listViewItem = new ListViewItem();
					listViewItem.Text = actionFinalStructureWithUtilities.ActionName;
					listViewItem.SubItems.Add(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtilityNormal);
					if (num22 != 0.0)
					{
						listViewItem.SubItems.Add(string.Format("{0:0.000}", num22));
					}
					else
					{
						listViewItem.SubItems.Add("");
					}
					listViewItem.SubItems.Add(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtilityNormalWithErrorsRounded);
					ListReferenceActionsResults.Items.Add(listViewItem);
				}
				num++;
				Application.DoEvents();
			}
			this.lvwColumnSorter = new ListViewColumnSorter();
			this.lvwColumnSorter.SortColumn = 1;
			this.lvwColumnSorter.OrderOfSort = SortOrder.Descending;
			ClassForms.ProblemSolvingUtaGmsForm.ListActions.ListViewItemSorter = this.lvwColumnSorter;
			ClassForms.ProblemSolvingUtaGmsForm.ListActions.Sort();
			this.lvwColumnSorter = new ListViewColumnSorter();
			this.lvwColumnSorter.SortColumn = 3;
			this.lvwColumnSorter.OrderOfSort = SortOrder.Descending;
			ListReferenceActionsResults.ListViewItemSorter = this.lvwColumnSorter;
			ListReferenceActionsResults.Sort();
			Application.DoEvents();
		}
		/// <summary>
		/// A criterion's weight is its last cumulative normal utility, which is its maximum. That
		/// value is scaled to a percentage and renormalised so the weights sum to about 100.
		/// If every weight is zero, num2 is 0 and the division gives NaN.
		/// </summary>
		private void FixWeightsOfTheCriteria()
		{
			CriterionWeight = new double[MainForm.CriteriaThreshold.Length];
			for (int i = 0; i < CriterionWeight.Length; i++)
			{
				for (int j = 0; j < uUtilitiesNormal.Length; j++)
				{
					if (uUtilitiesNormal[j].StartsWith("u" + (i + 1) + "("))
					{
						double num = Convert.ToDouble(uUtilitiesNormal[j].Split(new char[]
						{
							'='
						})[1]);
						// The assignment runs once per match, so the last matching segment, the
						// highest breakpoint, is kept.
						CriterionWeight[i] = Math.Round(num * 100.0, 2);
					}
				}
			}
			double num2 = 0.0;
			for (int j = 0; j < CriterionWeight.Length; j++)
			{
				num2 += CriterionWeight[j];
			}
			for (int j = 0; j < CriterionWeight.Length; j++)
			{
				CriterionWeight[j] = Math.Round(CriterionWeight[j] / num2 * 100.0, 2);
			}
		}
		/// <summary>
		/// Fills the four per-sample lists. Each column is one sampled utility function, taken from
		/// a row of ListUtilities and ListUtilitiesNormal. Those two lists must have matching row
		/// counts and sub-item layouts.
		/// </summary>
		private void FixUtilitiesOfTheActions()
		{
			ClassForms.UtilitiesOfTheActionsForm.ListActionsRank.Items.Clear();
			int num = 0;
			FrmDecisionModelUtaGms.ActionFinalStructureWithUtilities[] actionFinalStructureWithUtilitiesArray = ActionFinalStructureWithUtilitiesArray;
			for (int i = 0; i < actionFinalStructureWithUtilitiesArray.Length; i++)
			{
				FrmDecisionModelUtaGms.ActionFinalStructureWithUtilities actionFinalStructureWithUtilities = actionFinalStructureWithUtilitiesArray[i];
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = MainForm.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionName;
				listViewItem.SubItems.Add(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[num].ActionGlobalUtility);
				ClassForms.UtilitiesOfTheActionsForm.ListActionsRank.Items.Add(listViewItem);
				num++;
			}
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Items.Clear();
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns.Clear();
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Clear();
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Clear();
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Items.Clear();
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns.Clear();
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Clear();
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Clear();
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns.Add("Action Name", 120);
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Add("Action Name", 120);
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns.Add("Action Name", 120);
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Add("Action Name", 120);
			for (int j = 0; j < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count; j++)
			{
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns.Add(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[j].Text, 90);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns.Count - 1].TextAlign = HorizontalAlignment.Center;
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Add(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[j].Text, 90);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count - 1].TextAlign = HorizontalAlignment.Center;
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns.Add(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[j].Text, 110);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns.Count - 1].TextAlign = HorizontalAlignment.Center;
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Add(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[j].Text, 90);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count - 1].TextAlign = HorizontalAlignment.Center;
			}
			// Columns[1] requires at least one sampled utility row. With none, this index throws.
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns[1].Width = 110;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns.Count - 1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count - 1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count - 1].Width = 110;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count - 1].Width = 120;
			// array is sized by ActionFinalStructureArray but filled by index over
			// UtilityTransformationStructureArray, so the second must be no longer than the first.
			// Segment data is looked up by action name.
			ClassSolverVariables.ActionFinalStructure[] array = new ClassSolverVariables.ActionFinalStructure[MainForm.VariablesClass.ActionFinalStructureArray.Length];
			for (int j = 0; j < UtilityTransformationStructureArray.Length; j++)
			{
				array[j].ActionName = UtilityTransformationStructureArray[j].ActionName;
				array[j].ActionRank = UtilityTransformationStructureArray[j].ActionRank;
				for (int k = 0; k < MainForm.VariablesClass.ActionFinalStructureArray.Length; k++)
				{
					if (array[j].ActionName == MainForm.VariablesClass.ActionFinalStructureArray[k].ActionName)
					{
						array[j].FinalSegmentProbabilityWithSegments = MainForm.VariablesClass.ActionFinalStructureArray[k].FinalSegmentProbabilityWithSegments;
					}
				}
			}
			int num2 = 0;
			for (int j = 0; j < array.Length; j++)
			{
				ListViewItem listViewItem = new ListViewItem(array[j].ActionName);
				ListViewItem listViewItem2 = new ListViewItem(array[j].ActionName);
				ListViewItem listViewItem3 = new ListViewItem(array[j].ActionName);
				for (int k = 0; k < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count; k++)
				{
					double num5 = 0.0;
					double num6 = 0.0;
					double num7 = 0.0;
					double num8 = 0.0;
					double num9 = 0.0;
					double num10 = 0.0;
					int num11 = 0;
					int num12 = 0;
					// The outer loop uses the per-criterion length of
					// FinalSegmentProbabilityWithSegments as the criterion count. num11 is the
					// offset of the criterion's first segment, and SubItems is shifted by 1 past
					// the name column.
					while (num12 < array[j].FinalSegmentProbabilityWithSegments.Length)
					{
						int num13 = 0;
						while (num13 < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[num12])
						{
							num8 = Convert.ToDouble(ActionFinalStructureWithUtilitiesArray[j].ActionFunctionSegmentPosibility[num11 + num13]);
							num9 = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[k].SubItems[num11 + num13 + 1].Text);
							num10 = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k].SubItems[num11 + num13 + 1].Text);
							num7 += num8 * num9;
							num6 += num8 * num10;
							// num5 and num6 are the same sum, so the Complete and Data lists show
							// identical values. The Normal list gets num7, the non-normalised sum.
							num5 += num8 * num10;
							num13++;
						}
						num11 += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[num12];
						num12++;
					}
					listViewItem2.SubItems.Add(string.Format("{0:0.000}", num7));
					listViewItem3.SubItems.Add(string.Format("{0:0.000}", num6));
					listViewItem.SubItems.Add(string.Format("{0:0.000}", num5));
				}
				if (array[j].ActionRank != "null")
				{
					num2++;
				}
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Items.Add(listViewItem2);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Items.Add(listViewItem);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Add(listViewItem3);
			}
			int num14 = 0;
			for (int j = 0; j < UtilityTransformationStructureArray.Length; j++)
			{
				if (UtilityTransformationStructureArray[j].ActionRank != "null")
				{
					num14++;
				}
			}
			// Ranks each reference action within one sampled function. The rank starts at the
			// count of reference actions and drops by 1 for every other reference action whose
			// utility, rounded to 3 decimals, is at most its own. With 4 reference actions the
			// highest ranks 1, and ties share the better rank. Unranked actions end up with the
			// full count.
			for (int j = 0; j < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Count; j++)
			{
				ListViewItem listViewItem4 = new ListViewItem(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items[j].Text);
				for (int k = 1; k < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count; k++)
				{
					int num15 = num14;
					for (int l = 0; l < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Count; l++)
					{
						if (j != l && !(UtilityTransformationStructureArray[l].ActionRank == "null") && !(UtilityTransformationStructureArray[j].ActionRank == "null"))
						{
							double num16 = Convert.ToDouble(Math.Round(Convert.ToDouble(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items[l].SubItems[k].Text), 3));
							double num17 = Convert.ToDouble(Math.Round(Convert.ToDouble(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items[j].SubItems[k].Text), 3));
							if (num16 <= num17)
							{
								num15--;
							}
						}
					}
					listViewItem4.SubItems.Add(num15.ToString());
				}
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Add(listViewItem4);
			}
		}
		/// <summary>
		/// Computes a stability index per criterion over the sampled functions. Each increment is
		/// divided by the criterion's last breakpoint value, with zero replaced by 1 to avoid
		/// dividing by zero. The index combines the spread of these increments across samples.
		/// Items.Count - 2 and the k+1 offset leave out the first and last rows of
		/// ListUtilitiesNormal.
		/// </summary>
		private void FixStabilityIndex()
		{
			int num = 0;
			double num2 = 0.0;
			double num3 = 0.0;
			double num4 = 0.0;
			double num5 = 0.0;
			double num7 = 0.0;
			double num8 = 0.0;
			double[] array2 = new double[0];
			string[] array3 = new string[0];
			for (int i = 0; i < MainForm.CriteriaThreshold.Length; i++)
			{
				num7 = 0.0;
				for (int j = 1; j < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i]; j++)
				{
					num2 = 0.0;
					num3 = 0.0;
					for (int k = 0; k < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 2; k++)
					{
						double num9 = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[num + MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i]].Text);
						if (num9 == 0.0)
						{
							num9 = 1.0;
						}
						double num10 = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[num + j + 1].Text) / num9 - Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[num + j].Text) / num9;
						num2 += Math.Pow(num10, 2.0);
						num10 = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[num + j + 1].Text) / num9 - Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[num + j].Text) / num9;
						num3 += num10;
					}
					num4 = num2;
					num5 = Math.Pow(num3, 2.0);
					double value = num4 * (ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 2) - num5;
					// Rounding to 5 decimals clears tiny negative results from floating-point
					// cancellation before Sqrt, which would otherwise return NaN.
					double num11 = Math.Round(value, 5);
					double num12 = Math.Sqrt(num11);
					num7 += num12;
				}
				double num13 = ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 2;
				double num14 = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i] - 1;
				// With two breakpoints num14 is 1, so Sqrt(0) makes the divisor zero.
				num8 = 1.0 - 1.0 / num14 * (num7 / (num13 / num14 * Math.Sqrt(num14 - 1.0)));
				Array.Resize<string>(ref array3, array3.Length + 1);
				array3[array3.Length - 1] = "ASI_b[" + (i + 1) + "]";
				Array.Resize<double>(ref array2, array2.Length + 1);
				array2[array2.Length - 1] = Math.Round(num8, 3) * 100.0;
				num += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i];
			}
			// Series 0 holds one bar per criterion in percent; series 1 holds their mean as a
			// single "Average" bar.
			ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points.DataBindXY(array3, array2);
			array2 = new double[1];
			array3 = new string[1];
			array3[array3.Length - 1] = "Average";
			double num15 = 0.0;
			for (int k = 0; k < ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points.Count; k++)
			{
				num15 += ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points[k].YValues[0] / ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points.Count;
			}
			array2[array2.Length - 1] = Math.Round(num15, 2);
			ClassForms.IndexAnalysisForm.ChartCol.Series[1].Points.DataBindXY(array3, array2);
		}
		/// <summary>
		/// Spearman correlation, in percent, between the reference ranking and the ranking under
		/// each sampled function. Only actions with a rank other than "null" count, and n is their
		/// number.
		/// </summary>
		private void FixSpearmanIndex()
		{
			ClassForms.IndexAnalysisForm.lvSpearman.Items.Clear();
			int num = 0;
			for (int i = 0; i < UtilityTransformationStructureArray.Length; i++)
			{
				if (UtilityTransformationStructureArray[i].ActionRank != "null")
				{
					num++;
				}
			}
			// Converts the reference ranks to ordinal positions. Each action starts at n and loses
			// 1 for every other reference action whose rank value is at least its own. For ranks
			// 1,2,3 this gives 3,2,1, so a larger rank value becomes a better position, matching
			// the utility ranking's orientation.
			FrmDecisionModelUtaGms.UtilityTransformationStructure[] array = new FrmDecisionModelUtaGms.UtilityTransformationStructure[UtilityTransformationStructureArray.Length];
			for (int i = 0; i < array.Length; i++)
			{
				array[i].ActionFunctionSegmentName = UtilityTransformationStructureArray[i].ActionFunctionSegmentName;
				array[i].ActionFunctionSegmentPosibility = UtilityTransformationStructureArray[i].ActionFunctionSegmentPosibility;
				array[i].ActionName = UtilityTransformationStructureArray[i].ActionName;
				if (UtilityTransformationStructureArray[i].ActionRank != "null")
				{
					array[i].ActionRank = num.ToString();
				}
				else
				{
					array[i].ActionRank = "null";
				}
			}
			for (int i = 0; i < UtilityTransformationStructureArray.Length; i++)
			{
				for (int j = 0; j < UtilityTransformationStructureArray.Length; j++)
				{
					if (i != j && !(UtilityTransformationStructureArray[i].ActionRank == "null") && !(UtilityTransformationStructureArray[j].ActionRank == "null") && Convert.ToDouble(UtilityTransformationStructureArray[j].ActionRank) >= Convert.ToDouble(UtilityTransformationStructureArray[i].ActionRank))
					{
						array[i].ActionRank = (Convert.ToDouble(array[i].ActionRank) - 1.0).ToString();
					}
				}
			}
			for (int i = 1; i < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count; i++)
			{
				ListViewItem listViewItem = new ListViewItem(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[i].Text);
				double num2 = 0.0;
				double num3 = 0.0;
				double num4 = 0.0;
				double num5 = 0.0;
				for (int j = 0; j < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Count; j++)
				{
					if (array[j].ActionRank != "null")
					{
						// Both ranks are centred on the mean rank (n+1)/2. If every rank in a
						// column is equal, a denominator is zero and the result is NaN.
						double num6 = Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[j].SubItems[i].Text) - (num + 1) / 2f;
						double num7 = Convert.ToInt16(array[j].ActionRank) - (num + 1) / 2f;
						num3 += num6 * num7;
						num4 += Math.Pow(num6, 2.0);
						num5 += Math.Pow(num7, 2.0);
					}
				}
				num2 = num3 / Math.Sqrt(num4 * num5);
				listViewItem.SubItems.Add(string.Format("{0:0.00}", Math.Round(num2, 4) * 100.0) + "%");
				ClassForms.IndexAnalysisForm.lvSpearman.Items.Add(listViewItem);
			}
			double num8 = 0.0;
			// Averages rows 1 to Count-2 and writes the result into the last row. This assumes the
			// first and last sampled columns are not real samples.
			for (int i = 1; i < ClassForms.IndexAnalysisForm.lvSpearman.Items.Count - 1; i++)
			{
				num8 += Convert.ToDouble(ClassForms.IndexAnalysisForm.lvSpearman.Items[i].SubItems[1].Text.Split(new char[]
				{
					'%'
				})[0]) / (ClassForms.IndexAnalysisForm.lvSpearman.Items.Count - 2);
			}
			ClassForms.IndexAnalysisForm.lvSpearman.Items[ClassForms.IndexAnalysisForm.lvSpearman.Items.Count - 1].SubItems[1].Text = string.Format("{0:0.00}", Math.Round(num8, 2)) + "%";
		}
	}
}
