/*
 * Rebuilds the extreme-ranking result list on the analysis form from the rows of the results
 * form's list. Consecutive rows are paired, and the signs of each pair's two objective values
 * become two relation cells. Every copied row gets its solution text and objective, and once the
 * second row of a pair is present, the first row gets its relation columns appended. Both lists
 * are reached through the shared form instances in ClassForms, so the results list must already be
 * filled before this runs.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using DragNDrop;
using System.Net.NetworkInformation;

namespace StochasticUta
{
    public partial class FrmDecisionModelUtaGms : Form
    {
        /// <summary>
        /// Each pair annotates only its first row; the second row keeps just its Solution and
        /// Objective cells. Row text must hold at least two parenthesised names, otherwise the
        /// Split indexing below throws IndexOutOfRangeException.
        /// </summary>
        private void FixExtremeRankingAnalysis()
        {
            // Here we also manipulate the result set of the extreme ranking analysis 
            ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Columns.Clear();

            // Subitems appended later fill these columns in order, so the N triple lands under the
            // first a/N/b and the P triple under the second a/P/b. Reordering these columns or the
            // SubItems.Add calls misaligns the cells.
            ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Columns.Add("Solution", 110, HorizontalAlignment.Left);
            ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Columns.Add("Objective", 80, HorizontalAlignment.Center);
            ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Columns.Add("a", 60, HorizontalAlignment.Center);
            ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Columns.Add("N", 40, HorizontalAlignment.Center);
            ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Columns.Add("b", 60, HorizontalAlignment.Center);
            ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Columns.Add("a", 60, HorizontalAlignment.Center);
            ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Columns.Add("P", 40, HorizontalAlignment.Center);
            ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Columns.Add("b", 60, HorizontalAlignment.Center);

            {
                // Starting from an empty list keeps each new item's index equal to x, which the
                // Items[x] and Items[x - 1] lookups below depend on.
                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items.Clear();
                // Pairwise comparison counter
                int paircount = 0;
                // First red pair solution
                double redsolutionscoredifferenceone = 0;
                // Second red pair solution
                double redsolutionscoredifferencetwo = 0;

                for (int x = 0; x < ClassForms.ResultsForm.ListResults.Items.Count; ++x)
                {

                    // The final results row is never copied. With 5 rows, rows 0 to 3 form pairs
                    // (0,1) and (2,3). With 4 rows, rows 0 and 1 pair, and row 2 is copied but
                    // never annotated because paircount stays at 1.
                    if (x < (ClassForms.ResultsForm.ListResults.Items.Count - 1))
                    {

                        ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items.Add(ClassForms.ResultsForm.ListResults.Items[x].Text);
                        // The objective is taken from the last subitem of the source row, whatever
                        // number of columns that row has.
                        ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x].SubItems.Add(ClassForms.ResultsForm.ListResults.Items[x].SubItems[ClassForms.ResultsForm.ListResults.Items[x].SubItems.Count - 1].Text);

                        // Once the counter reaches 2 we compare the two solutions
                        paircount++;
                        // Pairs are fixed, not sliding: x = 1 compares rows 0 and 1, and x = 3
                        // compares rows 2 and 3.
                        if (paircount == 2)
                        {
                            redsolutionscoredifferenceone = Convert.ToDouble(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems[1].Text);
                            redsolutionscoredifferencetwo = Convert.ToDouble(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x].SubItems[1].Text);
                            // If the first score is positive and the second is not positive, the
                            // first name goes ahead; if both are zero, the result is ~. If the
                            // second is positive and the first is not, the names are reversed. Any
                            // other mix gives "?", for example both negative, or the first
                            // negative and the second zero. Scores 0.2 and -0.1 give first ≻ N
                            // second.
                            if ((redsolutionscoredifferenceone > 0 && redsolutionscoredifferencetwo < 0) || (redsolutionscoredifferenceone > 0 && redsolutionscoredifferencetwo == 0))
                            {
                                // For text "X(a1)Y(a2)", Split(')')[0] is "X(a1", whose part after
                                // '(' is "a1"; Split(')')[1] is "Y(a2", giving "a2". So this call
                                // picks the first parenthesised name, and the later call picks the
                                // second.
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].Text.Split(')')[0].Split('(')[1]);
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].SubItems.Add("≻ N");
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].Text.Split(')')[1].Split('(')[1]);
                            }
                            else if (redsolutionscoredifferenceone == 0 && redsolutionscoredifferencetwo == 0)
                            {
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].Text.Split(')')[0].Split('(')[1]);
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].SubItems.Add("~ N");
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].Text.Split(')')[1].Split('(')[1]);
                            }
                            else if ((redsolutionscoredifferenceone < 0 && redsolutionscoredifferencetwo > 0) || (redsolutionscoredifferenceone == 0 && redsolutionscoredifferencetwo > 0))
                            {
                                // The names are swapped so that the first a column always holds
                                // the solution placed ahead.
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].Text.Split(')')[1].Split('(')[1]);
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add("≻ N");
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].Text.Split(')')[0].Split('(')[1]);
                            }
                            else
                            {
                                // The undetermined case still writes both names in their original
                                // order, so the row keeps three cells under a/N/b.
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].Text.Split(')')[0].Split('(')[1]);
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add("?");
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].Text.Split(')')[1].Split('(')[1]);
                            }

                            // The P cell orders the names only on strictly opposite signs; any
                            // zero or same-sign pair falls through to ~ P. Scores 0.3 and 0 give ≻
                            // N above but ~ P here.
                            if (redsolutionscoredifferenceone > 0 && redsolutionscoredifferencetwo < 0)
                            {
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].Text.Split(')')[0].Split('(')[1]);
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].SubItems.Add("≻ P");
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[(x - 1)].Text.Split(')')[1].Split('(')[1]);
                            }
                            else if (redsolutionscoredifferenceone < 0 && redsolutionscoredifferencetwo > 0)
                            {
                                // The names are swapped as in the N case, putting the second row's
                                // name in the first a column.
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].Text.Split(')')[1].Split('(')[1]);
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add("≻ P");
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].Text.Split(')')[0].Split('(')[1]);
                            }
                            else
                            {
                                // This branch covers both zeros, one zero, and same-sign pairs,
                                // written in original name order.
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].Text.Split(')')[0].Split('(')[1]);
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add("~ P");
                                ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].SubItems.Add(ClassForms.UtaGmsAnalysisForm.ListExtremeRankingResults.Items[x - 1].Text.Split(')')[1].Split('(')[1]);
                            }

                            // Reset the pairwise comparison counter
                            paircount = 0;
                        }
                    }
                }
            }
        }
    }
}
