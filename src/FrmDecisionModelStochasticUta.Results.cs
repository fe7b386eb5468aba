/*
 * Builds the displayed results of the solved model: action utilities, criterion weights,
 * per-solution utilities and ranks, and two index analyses. FixResults rebuilds each criterion's
 * cumulative marginal utilities from the name=value strings in sUtilities and scores every action
 * as a probability-weighted sum of them, adding two error terms for ranked actions. It fills
 * ActionGlobalUtilityStructureArray and calls FixWeightsOfTheCriteria to fill CriterionWeight, so
 * it must run before FixUtilitiesOfTheActions, which reads both. FixUtilitiesOfTheActions builds
 * the rank list that FixSpearmanIndex reads, and FixStabilityIndex reads only the marginal utility
 * table.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using StochasticUta;

namespace StochasticUta
{
	public partial class FrmDecisionModelStochasticUta : Form
	{
		/// <summary>
		/// Walks ActionFinalStructureWithUtilitiesArray in order, writing entry actionIndex of
		/// ActionGlobalUtilityStructureArray for each action, so that array must be at least as
		/// long.
		/// </summary>
		public void FixResults()
		{
			FrmMain mainForm = (FrmMain)base.MdiParent;
			int actionIndex = 0;
			double utilityWithErrors = 0.0;
			// Both lists are rebuilt from scratch, so calling this again does not duplicate rows.
			ClassForms.ProblemSolvingStochasticUtaForm.ListActions.Items.Clear();
			this.ListReferenceActionsResults.Items.Clear();
			int actionCounter = 0;
			ActionFinalStructureWithUtilities[] actionFinalStructureWithUtilitiesArray = this.ActionFinalStructureWithUtilitiesArray;
			for (int i = 0; i < actionFinalStructureWithUtilitiesArray.Length; i++)
			{
				ActionFinalStructureWithUtilities actionFinalStructureWithUtilities = actionFinalStructureWithUtilitiesArray[i];
				// One-based and counted for every action, ranked or not, because the error pair
				// each action reads from sUtilities is placed by its position among all actions.
				actionCounter++;
				int segmentNameIndex = 0;
				int cumulativeIndex = 0;
				int totalIndex = 0;
				string text = "";
				// The rebuild below uses no data of the current action, so these arrays come out
				// the same on each pass.
				this.uUtilities = new string[0];
				this.uUtilitiesNormal = new string[0];
				for (int j = 0; j < mainForm.VariablesClass.CriterionName.Length; j++)
				{
					double utility = 0.0;
					double utilityNormal = 0.0;
					double criterionTotal = 0.0;
					// sUtilities starts with one increment per segment after the first, criterion
					// by criterion, so a criterion with S segments owns S-1 entries; this pass
					// sums them into the criterion's top value.
					for (int k = 1; k < mainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[j]; k++)
					{
						criterionTotal += Convert.ToDouble(this.sUtilities[totalIndex].Split(new char[1] { '=' })[1]);
						totalIndex++;
					}
					// Builds S cumulative points per criterion: the first is 0 and each later one
					// adds the next increment. With increments 0.1 and 0.2 the points are 0, 0.1
					// and 0.3; cumulativeIndex advances exactly as totalIndex did.
					for (int k = 0; k < mainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[j]; k++)
					{
						if (k != 0)
						{
							utility += Convert.ToDouble(this.sUtilities[cumulativeIndex].Split(new char[1] { '=' })[1]);
							utilityNormal += Convert.ToDouble(this.sUtilities[cumulativeIndex].Split(new char[1] { '=' })[1]);
						}
						Array.Resize(ref this.uUtilitiesNormal, this.uUtilitiesNormal.Length + 1);
						// Segment names come from the first action, so every action is assumed to
						// share the same segment list and order.
						text = this.ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[segmentNameIndex];
						this.uUtilitiesNormal[this.uUtilitiesNormal.Length - 1] = text + "=" + Math.Round(utilityNormal, 10);
						// A predefined shape replaces the solved point by its predefined fraction
						// of the criterion total: fractions 0, 0.5 and 1 with a total of 0.3 give
						// 0, 0.15 and 0.3. uUtilitiesNormal keeps the solved points.
						if (this.CheckPredefined.Checked && mainForm.VariablesClass.CriterionSegmentStructureArray[j].IsCriterionFunctionPredefined)
						{
							utility = mainForm.VariablesClass.CriterionSegmentStructureArray[j].CriterionSegmentValueSpecial[k] * criterionTotal;
						}
						Array.Resize(ref this.uUtilities, this.uUtilities.Length + 1);
						text = this.ActionFinalStructureWithUtilitiesArray[0].ActionFunctionSegmentName[segmentNameIndex];
						this.uUtilities[this.uUtilities.Length - 1] = text + "=" + Math.Round(utility, 10);
						segmentNameIndex++;
						if (k != 0)
						{
							cumulativeIndex++;
						}
					}
				}
				// Reads the top point of each criterion from uUtilitiesNormal, so it must follow
				// the rebuild above.
				this.FixWeightsOfTheCriteria();
				int utilityIndex = 0;
				double globalUtility = 0.0;
				double globalUtilityNormal = 0.0;
				string[] actionFunctionSegmentPosibility = actionFinalStructureWithUtilities.ActionFunctionSegmentPosibility;
				foreach (string posibility in actionFunctionSegmentPosibility)
				{
					// Each possibility is the weight of the point at the same position, so
					// ActionFunctionSegmentPosibility must not be longer than uUtilities. The
					// possibility is parsed as a float before the multiply.
					globalUtility += Convert.ToSingle(posibility) * Convert.ToDouble(this.uUtilities[utilityIndex].Split(new char[1] { '=' })[1]);
					globalUtilityNormal += Convert.ToSingle(posibility) * Convert.ToDouble(this.uUtilitiesNormal[utilityIndex].Split(new char[1] { '=' })[1]);
					utilityIndex++;
				}
				// The ranking step named the entries in its own list's order; they take the solved
				// actions' order here.
				mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionName = actionFinalStructureWithUtilities.ActionName;
				mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtility = $"{Math.Round(globalUtility, 3):0.000}";
				mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormal = $"{Math.Round(globalUtilityNormal, 3):0.000}";
				int criteriaCount = mainForm.VariablesClass.CriterionName.Length;
				if (actionFinalStructureWithUtilities.ActionRank != "null")
				{
					// The error pairs follow the increments in sUtilities, two per action. With
					// criteria of 3 and 4 segments, uUtilities holds 7 points and sUtilities 5
					// increments (indices 0 to 4); action 1 reads indices 5 and 6, action 3 reads
					// 9 and 10.
					int overEstimationIndex = this.uUtilities.Length - criteriaCount + 2 * actionCounter - 1 - 1;
					int underEstimationIndex = this.uUtilities.Length - criteriaCount + 2 * actionCounter - 1 - 1 + 1;
					double withoutOverEstimation = globalUtilityNormal - Convert.ToDouble(this.sUtilities[overEstimationIndex].Split(new char[1] { '=' })[1]);
					double underEstimation = Convert.ToDouble(this.sUtilities[underEstimationIndex].Split(new char[1] { '=' })[1]);
					// The first error value is subtracted and the second added; unranked actions
					// keep their plain normal utility.
					utilityWithErrors = withoutOverEstimation + underEstimation;
				}
				else
				{
					utilityWithErrors = globalUtilityNormal;
				}
				mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormalWithErrors = $"{utilityWithErrors:0.00000}";
				mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormalWithErrorsRounded = $"{Math.Round(utilityWithErrors, 3):0.000}";
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = actionFinalStructureWithUtilities.ActionName;
				listViewItem.SubItems.Add(mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtility);
				ClassForms.ProblemSolvingStochasticUtaForm.ListActions.Items.Add(listViewItem);
				if (actionFinalStructureWithUtilities.ActionRank != "null")
				{
					// Both operands are read back from the strings just formatted (5 and 3
					// decimals), so the shown difference is the error correction after rounding.
					double errorDifference = Math.Round(Convert.ToDouble(mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormalWithErrors) - Convert.ToDouble(mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormal), 3);
					listViewItem = new ListViewItem();
					listViewItem.Text = actionFinalStructureWithUtilities.ActionName;
					listViewItem.SubItems.Add(mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormal);
					// A zero correction shows as an empty cell rather than 0.000.
					if (errorDifference != 0.0)
					{
						listViewItem.SubItems.Add($"{errorDifference:0.000}");
					}
					else
					{
						listViewItem.SubItems.Add("");
					}
					listViewItem.SubItems.Add(mainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtilityNormalWithErrorsRounded);
					this.ListReferenceActionsResults.Items.Add(listViewItem);
				}
				actionIndex++;
				// Pumps pending window messages so the forms repaint during long runs.
				Application.DoEvents();
			}
			// The actions list is sorted on subitem 1, the global utility, highest first.
			this.lvwColumnSorter = new ListViewColumnSorter();
			this.lvwColumnSorter.SortColumn = 1;
			this.lvwColumnSorter.OrderOfSort = SortOrder.Descending;
			ClassForms.ProblemSolvingStochasticUtaForm.ListActions.ListViewItemSorter = this.lvwColumnSorter;
			ClassForms.ProblemSolvingStochasticUtaForm.ListActions.Sort();
			this.lvwColumnSorter = new ListViewColumnSorter();
			// The reference list is sorted on subitem 3, the rounded utility with errors, highest
			// first.
			this.lvwColumnSorter.SortColumn = 3;
			this.lvwColumnSorter.OrderOfSort = SortOrder.Descending;
			this.ListReferenceActionsResults.ListViewItemSorter = this.lvwColumnSorter;
			this.ListReferenceActionsResults.Sort();
			Application.DoEvents();
		}

		/// <summary>
		/// Takes each criterion's weight as the value of its last matching point in
		/// uUtilitiesNormal, which is its cumulative top, then rescales the weights to percentages
		/// of their sum.
		/// </summary>
		private void FixWeightsOfTheCriteria()
		{
			this.CriterionWeight = new double[MainForm.CriteriaThreshold.Length];
			for (int i = 0; i < this.CriterionWeight.Length; i++)
			{
				for (int j = 0; j < this.uUtilitiesNormal.Length; j++)
				{
					// The trailing "(" keeps criterion 1 from also matching names of criterion 10
					// and up. A criterion with no matching name keeps weight 0.
					if (this.uUtilitiesNormal[j].StartsWith("u" + (i + 1) + "("))
					{
						double value = Convert.ToDouble(this.uUtilitiesNormal[j].Split(new char[1] { '=' })[1]);
						this.CriterionWeight[i] = Math.Round(value * 100.0, 2);
					}
				}
			}
			double total = 0.0;
			for (int k = 0; k < this.CriterionWeight.Length; k++)
			{
				total += this.CriterionWeight[k];
			}
			// Tops of 0.2 and 0.6 give raw weights 20 and 60, a total of 80, and final weights 25
			// and 75.
			for (int l = 0; l < this.CriterionWeight.Length; l++)
			{
				this.CriterionWeight[l] = Math.Round(this.CriterionWeight[l] / total * 100.0, 2);
			}
		}

		/// <summary>
		/// Fills the tables of the utilities form: every action's utility under each row of the
		/// marginal utility tables, with and without error terms, and the rank each row's utilities
		/// give the actions.
		/// </summary>
		private void FixUtilitiesOfTheActions()
		{
			ClassForms.UtilitiesOfTheActionsForm.ListActionsRank.Items.Clear();
			int actionIndex = 0;
			ActionFinalStructureWithUtilities[] actionFinalStructureWithUtilitiesArray = this.ActionFinalStructureWithUtilitiesArray;
			// The loop only counts positions; names and utilities come from
			// ActionGlobalUtilityStructureArray as FixResults stored them.
			foreach (ActionFinalStructureWithUtilities actionFinalStructureWithUtilities in actionFinalStructureWithUtilitiesArray)
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = MainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionName;
				listViewItem.SubItems.Add(MainForm.VariablesClass.ActionGlobalUtilityStructureArray[actionIndex].ActionGlobalUtility);
				ClassForms.UtilitiesOfTheActionsForm.ListActionsRank.Items.Add(listViewItem);
				actionIndex++;
			}
			// Columns are cleared with the items so a rerun with another number of rows does not
			// keep old columns.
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
			// One column per row of the marginal utility table, titled with that row's text, so
			// each later subitem index m+1 matches row m.
			for (int j = 0; j < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count; j++)
			{
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns.Add(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[j].Text, 90);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns.Count - 1].TextAlign = HorizontalAlignment.Center;
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Add(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[j].Text, 90);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count - 1].TextAlign = HorizontalAlignment.Center;
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns.Add(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[j].Text, 90);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns.Count - 1].TextAlign = HorizontalAlignment.Center;
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Add(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[j].Text, 90);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count - 1].TextAlign = HorizontalAlignment.Center;
			}
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Columns.Count - 1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count - 1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count - 1].Width = 120;
			ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count - 1].Width = 120;
			// Rebuilt in the order of UtilityTransformationStructureArray, which must not be
			// longer than ActionFinalStructureArray; probabilities are matched by action name, the
			// last match winning.
			ClassSolverVariables.ActionFinalStructure[] actionFinalStructures = new ClassSolverVariables.ActionFinalStructure[MainForm.VariablesClass.ActionFinalStructureArray.Length];
			for (int k = 0; k < this.UtilityTransformationStructureArray.Length; k++)
			{
				actionFinalStructures[k].ActionName = this.UtilityTransformationStructureArray[k].ActionName;
				actionFinalStructures[k].ActionRank = this.UtilityTransformationStructureArray[k].ActionRank;
				for (int l = 0; l < MainForm.VariablesClass.ActionFinalStructureArray.Length; l++)
				{
					if (actionFinalStructures[k].ActionName == MainForm.VariablesClass.ActionFinalStructureArray[l].ActionName)
					{
						actionFinalStructures[k].FinalSegmentProbabilityWithSegments = MainForm.VariablesClass.ActionFinalStructureArray[l].FinalSegmentProbabilityWithSegments;
					}
				}
			}
			// Counts two result columns per ranked action only, moving to the next ranked action's
			// error pair in the results list.
			int resultsOffset = 0;
			int actionIdx = 0;
			while (actionIdx < actionFinalStructures.Length)
			{
				ListViewItem listViewItem2 = new ListViewItem(actionFinalStructures[actionIdx].ActionName);
				ListViewItem listViewItem3 = new ListViewItem(actionFinalStructures[actionIdx].ActionName);
				ListViewItem listViewItem4 = new ListViewItem(actionFinalStructures[actionIdx].ActionName);
				// For each row m, every action's utility is the sum over all criteria and segments
				// of possibility times the row's point value.
				for (int m = 0; m < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count; m++)
				{
					double utilitySum = 0.0;
					double completeSum = 0.0;
					double normalSum = 0.0;
					double probability = 0.0;
					double utilityValue = 0.0;
					double normalValue = 0.0;
					int segmentOffset = 0;
					int criterionIdx = 0;
					while (criterionIdx < actionFinalStructures[actionIdx].FinalSegmentProbabilityWithSegments.Length)
					{
						int segmentIdx = 0;
						// segmentOffset is where the criterion's points start in the flattened
						// list; table subitems are shifted by one because subitem 0 holds the row
						// text.
						while (segmentIdx < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[criterionIdx])
						{
							// Possibilities are taken by position from
							// ActionFinalStructureWithUtilitiesArray, so that array must share the
							// order of UtilityTransformationStructureArray.
							probability = Convert.ToDouble(this.ActionFinalStructureWithUtilitiesArray[actionIdx].ActionFunctionSegmentPosibility[segmentOffset + segmentIdx]);
							utilityValue = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilities.Items[m].SubItems[segmentOffset + segmentIdx + 1].Text);
							normalValue = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[m].SubItems[segmentOffset + segmentIdx + 1].Text);
							utilitySum += probability * utilityValue;
							normalSum += probability * normalValue;
							completeSum += probability * normalValue;
							segmentIdx++;
						}
						segmentOffset += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[criterionIdx];
						criterionIdx++;
					}
					listViewItem3.SubItems.Add($"{utilitySum:0.000}");
					listViewItem4.SubItems.Add($"{normalSum:0.000}");
					if (actionFinalStructures[actionIdx].ActionRank != "null")
					{
						// With 8 columns in the normal table and 2 criteria the base is 8-1-2 = 5,
						// so the first ranked action reads subitems 6 and 7 and the second 8 and
						// 9; the first is subtracted, the second added.
						completeSum -= Convert.ToDouble(ClassForms.ResultsForm.ListResults.Items[m].SubItems[resultsOffset + ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Count - 1 - this.CriterionWeight.Length + 1].Text);
						completeSum += Convert.ToDouble(ClassForms.ResultsForm.ListResults.Items[m].SubItems[resultsOffset + ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Columns.Count - 1 - this.CriterionWeight.Length + 2].Text);
					}
					listViewItem2.SubItems.Add($"{completeSum:0.000}");
				}
				if (actionFinalStructures[actionIdx].ActionRank != "null")
				{
					resultsOffset += 2;
				}
				// The sum from ListUtilities goes to the DataNormal list, the sum from
				// ListUtilitiesNormal to the Data list, and the error-corrected sum to the
				// Complete list.
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataNormal.Items.Add(listViewItem3);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysComplete.Items.Add(listViewItem2);
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Add(listViewItem4);
				actionIdx++;
			}
			int rankedCount = 0;
			for (int n = 0; n < this.UtilityTransformationStructureArray.Length; n++)
			{
				if (this.UtilityTransformationStructureArray[n].ActionRank != "null")
				{
					rankedCount++;
				}
			}
			for (int row = 0; row < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Count; row++)
			{
				ListViewItem listViewItem5 = new ListViewItem(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items[row].Text);
				for (int column = 1; column < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Columns.Count; column++)
				{
					// Starts at the number of ranked actions and drops by one for every other
					// ranked action whose rounded value is not above this one. Values 0.7, 0.5 and
					// 0.3 get ranks 1, 2 and 3; two tied at the top both get 1. Unranked rows keep
					// the starting number.
					int rank = rankedCount;
					for (int other = 0; other < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items.Count; other++)
					{
						// Rows are matched to UtilityTransformationStructureArray by index, which
						// holds because the rows were added in that order.
						if (row != other && this.UtilityTransformationStructureArray[other].ActionRank != "null" && this.UtilityTransformationStructureArray[row].ActionRank != "null")
						{
							double otherValue = Convert.ToDouble(Math.Round(Convert.ToDouble(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items[other].SubItems[column].Text), 3));
							double rowValue = Convert.ToDouble(Math.Round(Convert.ToDouble(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysData.Items[row].SubItems[column].Text), 3));
							if (otherValue <= rowValue)
							{
								rank--;
							}
						}
					}
					listViewItem5.SubItems.Add(rank.ToString());
				}
				ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Add(listViewItem5);
			}
		}

		/// <summary>
		/// For each criterion, measures how much the normalised increments vary across table rows 1
		/// to N-2 of ListUtilitiesNormal (N rows) and charts the results as percentages with their
		/// average.
		/// </summary>
		private void FixStabilityIndex()
		{
			int segmentOffset = 0;
			double sumOfSquares = 0.0;
			double sum = 0.0;
			double squaresTotal = 0.0;
			double squaredSum = 0.0;
			double stabilityIndex = 0.0;
			double deviationTotal = 0.0;
			double[] values = new double[0];
			string[] labels = new string[0];
			for (int i = 0; i < MainForm.CriteriaThreshold.Length; i++)
			{
				deviationTotal = 0.0;
				for (int j = 1; j < MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i]; j++)
				{
					sumOfSquares = 0.0;
					sum = 0.0;
					for (int k = 0; k < ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 2; k++)
					{
						// Every point of the row is divided by the criterion's last point, its top
						// value, so each increment is a share of the criterion; a top of 0 is left
						// undivided.
						double divisor = Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i]].Text);
						if (divisor == 0.0)
						{
							divisor = 1.0;
						}
						sumOfSquares += Math.Pow(Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + j + 1].Text) / divisor - Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + j].Text) / divisor, 2.0);
						sum += Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + j + 1].Text) / divisor - Convert.ToDouble(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items[k + 1].SubItems[segmentOffset + j].Text) / divisor;
					}
					squaresTotal = sumOfSquares;
					squaredSum = Math.Pow(sum, 2.0);
					// M times the sum of squares minus the squared sum, with M = N-2 rows, cannot
					// be negative in exact arithmetic; rounding to 5 places keeps tiny negative
					// float errors from giving NaN.
					deviationTotal += Math.Sqrt(Math.Round(squaresTotal * (ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 2) - squaredSum, 5));
				}
				// With 2 segments the one increment holds the whole function, so its shape cannot
				// vary and the index is 1; the formula would divide by Sqrt((N-1) - 1) = 0.
				stabilityIndex = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i] > 2 ? 1.0 - 1.0 / (MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i] - 1) * (deviationTotal / ((double)(ClassForms.MarginalUtilityFunctionForm.ListUtilitiesNormal.Items.Count - 2) / (MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i] - 1) * Math.Sqrt(MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i] - 1 - 1.0))) : 1.0;
				Array.Resize(ref labels, labels.Length + 1);
				labels[labels.Length - 1] = $"ASI_b[{i + 1}]";
				Array.Resize(ref values, values.Length + 1);
				// The chart receives the index as a percentage of its value rounded to 3 places.
				values[values.Length - 1] = Math.Round(stabilityIndex, 3) * 100.0;
				segmentOffset += MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i];
			}
			ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points.DataBindXY(labels, values);
			values = new double[1];
			labels = new string[1];
			labels[labels.Length - 1] = "Average";
			double average = 0.0;
			// The average is taken from the bound chart points, so it needs the binding above to
			// have run first.
			for (int l = 0; l < ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points.Count; l++)
			{
				average += ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points[l].YValues[0] / ClassForms.IndexAnalysisForm.ChartCol.Series[0].Points.Count;
			}
			values[values.Length - 1] = Math.Round(average, 2);
			ClassForms.IndexAnalysisForm.ChartCol.Series[1].Points.DataBindXY(labels, values);
		}

		/// <summary>
		/// Measures, for each column of the rank table built by FixUtilitiesOfTheActions, the rank
		/// correlation between the computed ranks and the given ranks of the ranked actions, and
		/// writes an average into the last row.
		/// </summary>
		private void FixSpearmanIndex()
		{
			ClassForms.IndexAnalysisForm.lvSpearman.Items.Clear();
			int rankedCount = 0;
			for (int i = 0; i < this.UtilityTransformationStructureArray.Length; i++)
			{
				if (this.UtilityTransformationStructureArray[i].ActionRank != "null")
				{
					rankedCount++;
				}
			}
			// Given ranks are renumbered with the same tie rule the computed ranks use, so both
			// sides compare on one scale.
			UtilityTransformationStructure[] ranks = new UtilityTransformationStructure[this.UtilityTransformationStructureArray.Length];
			for (int j = 0; j < ranks.Length; j++)
			{
				ranks[j].ActionFunctionSegmentName = this.UtilityTransformationStructureArray[j].ActionFunctionSegmentName;
				ranks[j].ActionFunctionSegmentPosibility = this.UtilityTransformationStructureArray[j].ActionFunctionSegmentPosibility;
				ranks[j].ActionName = this.UtilityTransformationStructureArray[j].ActionName;
				if (this.UtilityTransformationStructureArray[j].ActionRank != "null")
				{
					ranks[j].ActionRank = rankedCount.ToString();
				}
				else
				{
					ranks[j].ActionRank = "null";
				}
			}
			// Each ranked action drops by one for every other ranked action with a given rank at
			// or after its own. Given ranks 1, 1 and 2 become 1, 1 and 3, matching how ties are
			// ranked in the computed table.
			for (int k = 0; k < this.UtilityTransformationStructureArray.Length; k++)
			{
				for (int l = 0; l < this.UtilityTransformationStructureArray.Length; l++)
				{
					if (k != l && this.UtilityTransformationStructureArray[k].ActionRank != "null" && this.UtilityTransformationStructureArray[l].ActionRank != "null" && Convert.ToDouble(this.UtilityTransformationStructureArray[l].ActionRank) >= Convert.ToDouble(this.UtilityTransformationStructureArray[k].ActionRank))
					{
						ranks[k].ActionRank = (Convert.ToDouble(ranks[k].ActionRank) - 1.0).ToString();
					}
				}
			}
			for (int m = 1; m < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns.Count; m++)
			{
				ListViewItem listViewItem = new ListViewItem(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Columns[m].Text);
				double correlation = 0.0;
				double covariance = 0.0;
				double computedVariance = 0.0;
				double givenVariance = 0.0;
				for (int n = 0; n < ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items.Count; n++)
				{
					if (ranks[n].ActionRank != "null")
					{
						// (rankedCount+1)/2 is the mean of the ranks 1 to n. With n = 3, computed
						// ranks 1, 2, 3 against given ranks 1, 3, 2 give a covariance of 1 and
						// variances of 2, so the correlation is 0.5 and shows as 50.00%.
						double computedDeviation = Convert.ToInt16(ClassForms.UtilitiesOfTheActionsForm.ListActionGlobalUtilitysDataRank.Items[n].SubItems[m].Text) - (rankedCount + 1) / 2.0;
						double givenDeviation = Convert.ToInt16(ranks[n].ActionRank) - (rankedCount + 1) / 2.0;
						covariance += computedDeviation * givenDeviation;
						computedVariance += Math.Pow(computedDeviation, 2.0);
						givenVariance += Math.Pow(givenDeviation, 2.0);
					}
				}
				correlation = covariance / Math.Sqrt(computedVariance * givenVariance);
				listViewItem.SubItems.Add($"{Math.Round(correlation, 4) * 100.0:0.00}" + "%");
				ClassForms.IndexAnalysisForm.lvSpearman.Items.Add(listViewItem);
			}
			double average = 0.0;
			// Averages the rows between the first and the last, then writes the result over the
			// last row's value.
			for (int index = 1; index < ClassForms.IndexAnalysisForm.lvSpearman.Items.Count - 1; index++)
			{
				average += Convert.ToDouble(ClassForms.IndexAnalysisForm.lvSpearman.Items[index].SubItems[1].Text.Split(new char[1] { '%' })[0]) / (ClassForms.IndexAnalysisForm.lvSpearman.Items.Count - 2);
			}
			ClassForms.IndexAnalysisForm.lvSpearman.Items[ClassForms.IndexAnalysisForm.lvSpearman.Items.Count - 1].SubItems[1].Text = $"{Math.Round(average, 2):0.00}" + "%";
		}
	}
}
