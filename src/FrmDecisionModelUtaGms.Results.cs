/*
 * Turns solved marginal utility data into the displayed results. FixResults first builds
 * cumulative breakpoint utilities from the sUtilities increments. It then derives the criterion
 * weights and, for each action, a global utility: the action's per-breakpoint values in
 * ActionFunctionSegmentPosibility weight those cumulative utilities. The global utilities are
 * stored as formatted strings in the main form's variables and shown in two sorted list views.
 * FixUtilitiesOfTheActions recomputes each action's utility under every row of the marginal
 * utility lists and ranks the reference actions per row; FixSpearmanIndex reads those ranks, so it
 * must run afterwards, while FixStabilityIndex charts a per-criterion index from the spread of
 * increments across rows. Values pass between steps as text ("name=value" strings and list view
 * cells), parsed back with Convert, so formatting and parsing share the current culture.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace StochasticUta
{
	public partial class FrmDecisionModelUtaGms : Form
	{
		/// <summary>
		/// Needs MdiParent to be a FrmMain, since frmMain is cast from it and used throughout.
		/// </summary>
		public void FixResults()
		{
			FrmMain frmMain = (FrmMain)MdiParent;
			ClassForms.ProblemSolvingUtaGmsForm.ListActions.Items.Clear();
			ListReferenceActionsResults.Items.Clear();
			int actionIndex = 0;
			FrmDecisionModelUtaGms.ActionFinalStructureWithUtilities[] actionFinalStructureWithUtilitiesArray = ActionFinalStructureWithUtilitiesArray;
			for (int i = 0; i < actionFinalStructureWithUtilitiesArray.Length; i++)
			{
				FrmDecisionModelUtaGms.ActionFinalStructureWithUtilities actionFinalStructureWithUtilities = actionFinalStructureWithUtilitiesArray[i];
				int segmentNameIndex = 0;
				int cumulativeIndex = 0;
				int totalIndex = 0;
				string text = "";
				// uUtilities and uUtilitiesNormal are fields rebuilt from scratch for every
				// action; FixWeightsOfTheCriteria reads uUtilitiesNormal, so it is only called
				// once the criterion loop below has refilled them.
				uUtilities = new string[0];
				uUtilitiesNormal = new string[0];
				int criterionIndex = 0;
				// CriterionNumberOfSegmentsSpecial[c] serves as the breakpoint count of criterion
				// c, and criteria are walked in order, so all per-breakpoint arrays list criterion
				// 1's breakpoints first, then criterion 2's.
				while (criterionIndex < frmMain.VariablesClass.CriterionName.Length)
				{
					double utility = 0.0;
					double utilityNormal = 0.0;
					double criterionTotal = 0.0;
					// Starts at 1 because a criterion with n breakpoints has n-1 increments in
					// sUtilities. criterionTotal totals them but is not read afterwards.
					int segmentIndex = 1;
					while (segmentIndex < frmMain.VariablesClass.CriterionNumberOfSegmentsSpecial[criterionIndex])
					{
						criterionTotal += Convert.ToDouble(sUtilities[totalIndex].Split(new char[]
						{
							'='
						})[1]);
						totalIndex++;
						segmentIndex++;
					}
					segmentIndex = 0;
					// Builds cumulative marginal utilities per breakpoint: the first stays 0 and
					// each later one adds the next increment. With increments 0.1 and 0.2 over
					// three breakpoints the values are 0, 0.1, 0.3. cumulativeIndex advances only on
					// nonzero breakpoints, so it walks sUtilities in the same order as the loop
					// above.
					while (segmentIndex < frmMain.VariablesClass.CriterionNumberOfSegmentsSpecial[criterionIndex])
					{
						if (segmentIndex != 0)
						{
							utility += Convert.ToDouble(sUtilities[cumulativeIndex].Split(new char[]
							{
								'='
							})[1]);
							utilityNormal += Convert.ToDouble(sUtilities[cumulativeIndex].Split(new char[]
							{
								'='
							})[1]);
						}
						// Each breakpoint adds one "name=value" entry to both arrays, rounded to
						// 10 decimals. segmentNameIndex never resets between criteria, so the
						// first action's ActionFunctionSegmentName needs one name per breakpoint
						// over all criteria.
						Array.Resize<string>(ref uUtilitiesNormal, uUtilitiesNormal.Length + 1);
						text = ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[segmentNameIndex];
						uUtilitiesNormal[uUtilitiesNormal.Length - 1] = text + "=" + Math.Round(utilityNormal, 10);
						Array.Resize<string>(ref uUtilities, uUtilities.Length + 1);
						text = ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[segmentNameIndex];
						uUtilities[uUtilities.Length - 1] = text + "=" + Math.Round(utility, 10);
						segmentNameIndex += 1;
						if (segmentIndex != 0)
						{
							cumulativeIndex++;
						}
						segmentIndex += 1;
					}
					criterionIndex++;
				}
				// Recomputes CriterionWeight from the uUtilitiesNormal just built.
				FixWeightsOfTheCriteria();
				int utilityIndex = 0;
				double globalUtility = 0.0;
				double globalUtilityNormal = 0.0;
				string[] actionFunctionSegmentPosibility = actionFinalStructureWithUtilities.ActionFunctionSegmentPosibility;
				// utilityIndex walks uUtilities in step with the possibilities, so entry j weights
				// breakpoint j. With possibilities "0.2" and "0.8" against utilities 0 and 0.1,
				// globalUtility is 0.08. Each possibility is parsed as a single-precision float
				// before the multiply.
				for (int j = 0; j < actionFunctionSegmentPosibility.Length; j++)
				{
					string s = actionFunctionSegmentPosibility[j];
					globalUtility += Convert.ToSingle(s) * Convert.ToDouble(uUtilities[utilityIndex].Split(new char[]
					{
						'='
					})[1]);
					globalUtilityNormal += Convert.ToSingle(s) * Convert.ToDouble(uUtilitiesNormal[utilityIndex].Split(new char[]
					{
						'='
					})[1]);
					utilityIndex++;
				}
				// Stored only as 3-decimal strings; the list views here and
				// FixUtilitiesOfTheActions read these strings, not the doubles. actionIndex moves
				// with i, so ActionGlobalUtilityStructureArray must have at least as many entries
				// as the action array.
				frmMain.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtility = string.Format("{0:0.000}", Math.Round(globalUtility, 3));
				frmMain.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormal = string.Format("{0:0.000}", Math.Round(globalUtilityNormal, 3));
				// utilityWithErrors equals globalUtilityNormal, so the difference computed below is
				// only the rounding gap between the 5-decimal and 3-decimal strings. A nonzero value
				// shows only when the rounding moved the figure by at least 0.0005.
				double utilityWithErrors = globalUtilityNormal;
				frmMain.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormalWithErrors = string.Format("{0:0.00000}", utilityWithErrors);
				frmMain.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormalWithErrorsRounded = string.Format("{0:0.000}", Math.Round(utilityWithErrors, 3));
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = actionFinalStructureWithUtilities.ActionName;
				listViewItem.SubItems.Add(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtility);
				ClassForms.ProblemSolvingUtaGmsForm.ListActions.Items.Add(listViewItem);
				// Reference actions are those whose rank is anything other than the literal text
				// "null"; only they enter ListReferenceActionsResults.
				if (actionFinalStructureWithUtilities.ActionRank != "null")
				{
					double errorDifference = Math.Round(Convert.ToDouble(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormalWithErrors) - Convert.ToDouble(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormal), 3);
					listViewItem = new ListViewItem();
					listViewItem.Text = actionFinalStructureWithUtilities.ActionName;
					listViewItem.SubItems.Add(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormal);
					// A zero difference is shown as an empty cell, so that column only shows
					// nonzero gaps.
					if (errorDifference != 0.0)
					{
						listViewItem.SubItems.Add(string.Format("{0:0.000}", errorDifference));
					}
					else
					{
						listViewItem.SubItems.Add("");
					}
					listViewItem.SubItems.Add(frmMain.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormalWithErrorsRounded);
					ListReferenceActionsResults.Items.Add(listViewItem);
				}
				actionIndex++;
				// DoEvents processes pending window messages so the form repaints during a long
				// loop; event handlers may therefore run before the loop finishes.
				Application.DoEvents();
			}
			// Each list gets its own sorter, descending: ListActions on column 1 (global utility),
			// the reference list on column 3 (rounded value). The lvwColumnSorter field ends up
			// holding the second sorter.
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
		/// If every weight is zero, total is 0 and the division gives NaN.
		/// </summary>
		private void FixWeightsOfTheCriteria()
		{
			// One weight per CriteriaThreshold entry; a criterion with no matching "u{n}(" entry
			// keeps weight 0 before renormalising.
			CriterionWeight = new double[MainForm.CriteriaThreshold.Length];
			for (int i = 0; i < CriterionWeight.Length; i++)
			{
				for (int j = 0; j < uUtilitiesNormal.Length; j++)
				{
					// The "(" after the number keeps "u1(" from matching "u10(" entries. Later
					// matches overwrite earlier ones, so the criterion's last breakpoint sets the
					// weight.
					if (uUtilitiesNormal[j].StartsWith("u" + (i + 1) + "("))
					{
						double value = Convert.ToDouble(uUtilitiesNormal[j].Split(new char[]
						{
							'='
						})[1]);
						CriterionWeight[i] = Math.Round(value * 100.0, 2);
					}
				}
			}
			double total = 0.0;
			for (int j = 0; j < CriterionWeight.Length; j++)
			{
				total += CriterionWeight[j];
			}
			for (int j = 0; j < CriterionWeight.Length; j++)
			{
				// Last values 0.3 and 0.6 give 30 and 60, total 90, so the weights become 33.33
				// and 66.67; rounding each to 2 decimals can leave the sum 0.01 away from 100.
				CriterionWeight[j] = Math.Round(CriterionWeight[j] / total * 100.0, 2);
			}
		}
		private void FixUtilitiesOfTheActions()
		{
			// ListActionsRank shows each action's stored global utility string, taken by position
			// from ActionGlobalUtilityStructureArray, so it must be filled first.
			ClassForms.UtilitiesOfTheActionsForm.ListActionsRank.Items.Clear();
			int actionIndex = 0;
			FrmDecisionModelUtaGms.ActionFinalStructureWithUtilities[] actionFinalStructureWithUtilitiesArray = ActionFinalStructureWithUtilitiesArray;
			for (int i = 0; i < actionFinalStructureWithUtilitiesArray.Length; i++)
			{
				FrmDecisionModelUtaGms.ActionFinalStructureWithUtilities actionFinalStructureWithUtilities = actionFinalStructureWithUtilitiesArray[i];
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = MainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionName;
				listViewItem.SubItems.Add(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtility);
				ClassForms.UtilitiesOfTheActionsForm.ListActionsRank.Items.Add(listViewItem);
				actionIndex++;
			}
			// Items and columns are cleared, so rebuilding does not append to earlier results.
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
			// One column per row of ListUtilitiesNormal. Headers come from ListUtilities, except
			// in the Normal list, so both lists need the same row count.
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
			// Columns[1] exists only if ListUtilitiesNormal has at least one row; with none this
			// line throws.
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns[1].Width = 110;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns.Count - 1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count - 1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count - 1].Width = 110;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count - 1].Width = 120;
			// actionFinalStructures is sized by ActionFinalStructureArray but filled by index over
			// UtilityTransformationStructureArray, so the second must be no longer than the first.
			// Segment data is looked up by action name.
			ClassSolverVariables.ActionFinalStructure[] actionFinalStructures = new ClassSolverVariables.ActionFinalStructure[MainForm.VariablesClass.ActionFinalStructureArray.Length];
			for (int j = 0; j < UtilityTransformationStructureArray.Length; j++)
			{
				actionFinalStructures[j].ActionName = UtilityTransformationStructureArray[j].ActionName;
				actionFinalStructures[j].ActionRank = UtilityTransformationStructureArray[j].ActionRank;
				for (int k = 0; k < MainForm.VariablesClass.ActionFinalStructureArray.Length; k++)
				{
					if (actionFinalStructures[j].ActionName == MainForm.VariablesClass.ActionFinalStructureArray[k].ActionName)
					{
						actionFinalStructures[j].FinalSegmentProbabilityWithSegments = MainForm.VariablesClass.ActionFinalStructureArray[k].FinalSegmentProbabilityWithSegments;
					}
				}
			}
			// Each action produces one row for each of three lists; the Rank list is filled
			// separately below from the Data list.
			for (int j = 0; j < actionFinalStructures.Length; j++)
			{
				ListViewItem listViewItem = new ListViewItem(actionFinalStructures[j].ActionName);
				ListViewItem listViewItem2 = new ListViewItem(actionFinalStructures[j].ActionName);
				ListViewItem listViewItem3 = new ListViewItem(actionFinalStructures[j].ActionName);
				// For row k, each sum adds possibility × marginal value over every breakpoint of
				// every criterion.
				for (int k = 0; k < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count; k++)
				{
					double completeSum = 0.0;
					double normalSum = 0.0;
					double utilitySum = 0.0;
					double probability = 0.0;
					double utilityValue = 0.0;
					double normalValue = 0.0;
					int segmentOffset = 0;
					int criterionIdx = 0;
					// The outer loop uses the per-criterion length of
					// FinalSegmentProbabilityWithSegments as the criterion count. segmentOffset is
					// the offset of the criterion's first segment, and SubItems is shifted by 1 past
					// the name column.
					while (criterionIdx < actionFinalStructures[j].FinalSegmentProbabilityWithSegments.Length)
					{
						int segmentIdx = 0;
						while (segmentIdx < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[criterionIdx])
						{
							// Row j of actionFinalStructures is paired with
							// ActionFinalStructureWithUtilitiesArray[j], so both must keep the
							// same action order. With 3 and 2 breakpoints, criterion 1 reads
							// possibilities 0–2 and cells 1–3, and criterion 2 reads possibilities
							// 3–4 and cells 4–5.
							probability = Convert.ToDouble(ActionFinalStructureWithUtilitiesArray[j].ActionFunctionSegmentPosibility[segmentOffset + segmentIdx]);
							utilityValue = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[k].SubItems[segmentOffset + segmentIdx + 1].Text);
							normalValue = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k].SubItems[segmentOffset + segmentIdx + 1].Text);
							utilitySum += probability * utilityValue;
							normalSum += probability * normalValue;
							// completeSum and normalSum are the same sum, so the Complete and Data
							// lists show identical values. The Normal list gets utilitySum, the
							// non-normalised sum.
							completeSum += probability * normalValue;
							segmentIdx++;
						}
						segmentOffset += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[criterionIdx];
						criterionIdx++;
					}
					listViewItem2.SubItems.Add(string.Format("{0:0.000}", utilitySum));
					listViewItem3.SubItems.Add(string.Format("{0:0.000}", normalSum));
					listViewItem.SubItems.Add(string.Format("{0:0.000}", completeSum));
				}
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Items.Add(listViewItem2);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Items.Add(listViewItem);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Add(listViewItem3);
			}
			// Number of reference actions; it is the worst rank a reference action can get per
			// column.
			int rankedCount = 0;
			for (int j = 0; j < UtilityTransformationStructureArray.Length; j++)
			{
				if (UtilityTransformationStructureArray[j].ActionRank != "null")
				{
					rankedCount++;
				}
			}
			// Per column, each reference action starts at rankedCount and loses one for every
			// other reference action whose value is not above its own. With values 0.5, 0.3, 0.1
			// the ranks are 1, 2, 3.
			for (int j = 0; j < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Count; j++)
			{
				ListViewItem listViewItem4 = new ListViewItem(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items[j].Text);
				for (int k = 1; k < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count; k++)
				{
					int rank = rankedCount;
					for (int l = 0; l < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Count; l++)
					{
						// A non-reference row is never decremented and keeps rankedCount;
						// non-reference rows never affect others. Row l also indexes
						// UtilityTransformationStructureArray, which relies on the Data list rows
						// following that array's order.
						if (j != l && !(UtilityTransformationStructureArray[l].ActionRank == "null") && !(UtilityTransformationStructureArray[j].ActionRank == "null"))
						{
							double otherValue = Convert.ToDouble(Math.Round(Convert.ToDouble(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items[l].SubItems[k].Text), 3));
							double rowValue = Convert.ToDouble(Math.Round(Convert.ToDouble(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items[j].SubItems[k].Text), 3));
							// Using <= makes tied values decrement each other, so both take the
							// better rank: values 0.4, 0.4, 0.1 rank as 1, 1, 3.
							if (otherValue <= rowValue)
							{
								rank--;
							}
						}
					}
					listViewItem4.SubItems.Add(rank.ToString());
				}
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Add(listViewItem4);
			}
		}
		/// <summary>
		/// Charts one index per criterion, from how much each normalised increment varies across
		/// the rows of ListUtilitiesNormal, plus their average.
		/// </summary>
		private void FixStabilityIndex()
		{
			int segmentOffset = 0;
			double sumOfSquares = 0.0;
			double sum = 0.0;
			double squaresTotal = 0.0;
			double squaredSum = 0.0;
			double deviationTotal = 0.0;
			double stabilityIndex = 0.0;
			double[] values = new double[0];
			string[] labels = new string[0];
			// segmentOffset is the cell offset of criterion i's breakpoints, which sit in SubItems
			// segmentOffset+1 to segmentOffset+n.
			for (int i = 0; i < MainForm.CriteriaThreshold.Length; i++)
			{
				deviationTotal = 0.0;
				for (int j = 1; j < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i]; j++)
				{
					sumOfSquares = 0.0;
					sum = 0.0;
					// Only rows 1 to Count−2 are sampled; the first and last rows are skipped, and
					// sampleCount below uses the same Count−2.
					for (int k = 0; k < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 2; k++)
					{
						// The divisor is the criterion's last breakpoint value in that row, so
						// each step is an increment as a share of that value; a zero divisor is
						// replaced by 1 to avoid dividing by zero.
						double divisor = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i]].Text);
						if (divisor == 0.0)
						{
							divisor = 1.0;
						}
						// Step is increment j: breakpoint j+1 minus breakpoint j.
						double step = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + j + 1].Text) / divisor - Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + j].Text) / divisor;
						sumOfSquares += Math.Pow(step, 2.0);
						step = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + j + 1].Text) / divisor - Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + j].Text) / divisor;
						sum += step;
					}
					squaresTotal = sumOfSquares;
					squaredSum = Math.Pow(sum, 2.0);
					// N·Σx² − (Σx)² equals N² times the population variance, so its root is N·σ.
					// Steps 0.2 and 0.4 with N = 2 give 2·0.20 − 0.36 = 0.04, root 0.2 = 2 × 0.1.
					double value = squaresTotal * (ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 2) - squaredSum;
					// Rounding to 5 decimals zeroes negative floating-point residues below
					// 0.000005 in size, which would otherwise give NaN from Sqrt.
					double roundedValue = Math.Round(value, 5);
					double deviation = Math.Sqrt(roundedValue);
					deviationTotal += deviation;
				}
				// Since deviationTotal is Σ N·σ_j, the formula reduces to 1 − Σσ_j / √(m−1) with m
				// increments. Identical rows give σ = 0 and index 1. With exactly two rows
				// sampleCount is 0, and for m > 1 the ratio becomes 0/0, giving NaN.
				double sampleCount = ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 2;
				double increments = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i] - 1;
				// With two breakpoints the one increment holds the whole function, so its shape
				// cannot vary and the index is 1; the formula would divide by Sqrt(0).
				stabilityIndex = increments > 1 ? 1.0 - 1.0 / increments * (deviationTotal / (sampleCount / increments * Math.Sqrt(increments - 1.0))) : 1.0;
				Array.Resize<string>(ref labels, labels.Length + 1);
				labels[labels.Length - 1] = "ASI_b[" + (i + 1) + "]";
				Array.Resize<double>(ref values, values.Length + 1);
				// Shown as a percentage: 0.8765 rounds to 0.877 and is plotted as 87.7.
				values[values.Length - 1] = Math.Round(stabilityIndex, 3) * 100.0;
				segmentOffset += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i];
			}
			// DataBindXY replaces the points of series 0. Series 1 then gets a single "Average"
			// point, the mean of series 0, which stays 0 if there are no criteria.
			ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points.DataBindXY(labels, values);
			values = new double[1];
			labels = new string[1];
			labels[labels.Length - 1] = "Average";
			double average = 0.0;
			for (int k = 0; k < ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points.Count; k++)
			{
				average += ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points[k].YValues[0] / ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points.Count;
			}
			values[values.Length - 1] = Math.Round(average, 2);
			ClassForms.IndexAnalysisForm.ChartCol.Series[1].Points.DataBindXY(labels, values);
		}
		/// <summary>
		/// Compares each column of computed ranks with the given ranks by a rank correlation, and
		/// fills the lvSpearman rows and their average.
		/// </summary>
		private void FixSpearmanIndex()
		{
			ClassForms.IndexAnalysisForm.lvSpearman.Items.Clear();
			int rankedCount = 0;
			for (int i = 0; i < UtilityTransformationStructureArray.Length; i++)
			{
				if (UtilityTransformationStructureArray[i].ActionRank != "null")
				{
					rankedCount++;
				}
			}
			// Given ranks are renumbered to 1..rankedCount. Each reference action starts at
			// rankedCount and loses one per other reference action with a given rank not below its
			// own. Given ranks 2, 5, 9 become 1, 2, 3.
			FrmDecisionModelUtaGms.UtilityTransformationStructure[] ranks = new FrmDecisionModelUtaGms.UtilityTransformationStructure[UtilityTransformationStructureArray.Length];
			for (int i = 0; i < ranks.Length; i++)
			{
				ranks[i].ActionFunctionSegmentName = UtilityTransformationStructureArray[i].ActionFunctionSegmentName;
				ranks[i].ActionFunctionSegmentPosibility = UtilityTransformationStructureArray[i].ActionFunctionSegmentPosibility;
				ranks[i].ActionName = UtilityTransformationStructureArray[i].ActionName;
				if (UtilityTransformationStructureArray[i].ActionRank != "null")
				{
					ranks[i].ActionRank = rankedCount.ToString();
				}
				else
				{
					ranks[i].ActionRank = "null";
				}
			}
			// With ties, given ranks 1, 1, 2 become 1, 1, 3, matching how computed ranks treat
			// ties. The comparison reads the original ranks, so earlier decrements do not change
			// later results.
			for (int i = 0; i < UtilityTransformationStructureArray.Length; i++)
			{
				for (int j = 0; j < UtilityTransformationStructureArray.Length; j++)
				{
					if (i != j && !(UtilityTransformationStructureArray[i].ActionRank == "null") && !(UtilityTransformationStructureArray[j].ActionRank == "null") && Convert.ToDouble(UtilityTransformationStructureArray[j].ActionRank) >= Convert.ToDouble(UtilityTransformationStructureArray[i].ActionRank))
					{
						ranks[i].ActionRank = (Convert.ToDouble(ranks[i].ActionRank) - 1.0).ToString();
					}
				}
			}
			// One lvSpearman row per rank column, that is, per row of the marginal utility lists,
			// labelled with the column header.
			for (int i = 1; i < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count; i++)
			{
				ListViewItem listViewItem = new ListViewItem(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[i].Text);
				double correlation = 0.0;
				double covariance = 0.0;
				double computedVariance = 0.0;
				double givenVariance = 0.0;
				for (int j = 0; j < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Count; j++)
				{
					if (ranks[j].ActionRank != "null")
					{
						// Deviations are taken from the mean rank (rankedCount+1)/2, computed in
						// float so 4 ranked actions give 2.5. Only reference actions count, since
						// ranks[j] is "null" for the rest.
						double computedDeviation = Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[j].SubItems[i].Text) - (rankedCount + 1) / 2f;
						double givenDeviation = Convert.ToInt16(ranks[j].ActionRank) - (rankedCount + 1) / 2f;
						covariance += computedDeviation * givenDeviation;
						computedVariance += Math.Pow(computedDeviation, 2.0);
						givenVariance += Math.Pow(givenDeviation, 2.0);
					}
				}
				// This is the Pearson correlation of the two rank lists. If either variance is
				// zero, as when all computed ranks tie, the result is 0/0 and shows as NaN.
				correlation = covariance / Math.Sqrt(computedVariance * givenVariance);
				// 0.98765 rounds to 0.9877 and is shown as "98.77%".
				listViewItem.SubItems.Add(string.Format("{0:0.00}", Math.Round(correlation, 4) * 100.0) + "%");
				ClassForms.IndexAnalysisForm.lvSpearman.Items.Add(listViewItem);
			}
			// Averages rows 1 to Count−2, skipping the first and last, and overwrites the last
			// row's value with the result. lvSpearman needs at least one row; with exactly two the
			// average is 0.00%.
			double average = 0.0;
			for (int i = 1; i < ClassForms.IndexAnalysisForm.lvSpearman.Items.Count - 1; i++)
			{
				average += Convert.ToDouble(ClassForms.IndexAnalysisForm.lvSpearman.Items[i].SubItems[1].Text.Split(new char[]
				{
					'%'
				})[0]) / (ClassForms.IndexAnalysisForm.lvSpearman.Items.Count - 2);
			}
			ClassForms.IndexAnalysisForm.lvSpearman.Items[ClassForms.IndexAnalysisForm.lvSpearman.Items.Count - 1].SubItems[1].Text = string.Format("{0:0.00}", Math.Round(average, 2)) + "%";
		}
	}
}
