/*
 * Turns the per-participant results of a group ranking into one consensus result for each action.
 * FixActionFinalStructureArray first gives every action its mean rank over all participants and
 * sorts the actions by that mean, in ascending order. It then walks the sorted actions and, for
 * each criterion, reads every participant's segment string. Each string is a three-letter tag
 * followed by bracketed parameters or explicit probabilities, and it becomes one probability per
 * segment. These are averaged over participants, normalised and written back in the same layout
 * into ActionFinalStructureArrayWithSegments. Participant data come from
 * ClassForms.RankingProcedureUtaGmsForm.ReferenceActionStructureArrayArray, criterion settings
 * come from the parent form's VariablesClass, and Gamma supplies the factorials the formulas use.
 */
#region Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

#endregion

namespace StochasticUta
{
    public partial class FrmDecisionModelUtaGms : Form
    {
        #region UTA / UTASTAR / UTADIS / UTAGMS / GRIP

        #region Final Results Matrix

        /// <summary>
        /// Expects ReferenceActionStructureArrayArray to hold one action array per participant, at
        /// indexes 0 through NumberOfParticipants - 1. Each action's
        /// FinalSegmentProbabilityWithSegments must hold one string per criterion.
        /// ActionFinalStructureArrayWithSegments is rebuilt from an empty array on every call, so
        /// repeated calls don't accumulate entries.
        /// </summary>
        private void FixActionFinalStructureArray()
        {
            // The form must be an MDI child of FrmMain: any other parent makes the cast throw, and
            // a null MdiParent gives null here, so the next line throws.
            FrmMain ParentForm = (FrmMain)MdiParent;
            ParentForm.StatusLabel.Text = "SYSTEM STATUS: FIXING ACTION FINAL STRUCTURE ARRAY";

            ActionFinalStructureArrayWithSegments = new ClassSolverVariables.ActionFinalStructure[0];
            // Participant 0's actions supply the list of actions to score; the cloned array is a
            // separate array from participant 0's.
            ParentForm.VariablesClass.ReferenceActionStructureArray2 = (ClassSolverVariables.ActionFinalStructure[])((ClassSolverVariables.ActionFinalStructure[])ClassForms.RankingProcedureUtaGmsForm.ReferenceActionStructureArrayArray.GetValue(0)).Clone();

            #region Calculate the New Rank with Respect to the Consensus Rule

            // Each action's rank becomes the mean of the participants' ranks, built by adding rank
            // / NumberOfParticipants for each participant: ranks 1, 2 and 4 from three
            // participants give 0.333..., then 1, then 2.333.... Actions are matched by
            // ActionName, so a participant lacking an action adds nothing to it.
            for (int n = 0; n < ParentForm.VariablesClass.ReferenceActionStructureArray2.Length; n++)
            {
                ParentForm.VariablesClass.ReferenceActionStructureArray2[n].ActionRank = "0";
                for (int m = 0; m < ParentForm.NumberOfParticipants; m++)
                {
                    // The shared ReferenceActionStructureArray field is overwritten with each
                    // participant's array in turn and still holds the last participant's array
                    // when the method returns.
                    ParentForm.VariablesClass.ReferenceActionStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.RankingProcedureUtaGmsForm.ReferenceActionStructureArrayArray.GetValue(m);

                    foreach (ClassSolverVariables.ActionFinalStructure Alternative in ParentForm.VariablesClass.ReferenceActionStructureArray)
                    {
                        if (ParentForm.VariablesClass.ReferenceActionStructureArray2[n].ActionName == Alternative.ActionName)
                        {
                            ParentForm.VariablesClass.ReferenceActionStructureArray2[n].ActionName = Alternative.ActionName;
                            // A participant rank of "null" replaces the running value with the
                            // literal "null" instead of adding to it.
                            if (Alternative.ActionRank != "null")
                                ParentForm.VariablesClass.ReferenceActionStructureArray2[n].ActionRank =
                                    (Convert.ToDouble(ParentForm.VariablesClass.ReferenceActionStructureArray2[n].ActionRank) + Convert.ToDouble(Alternative.ActionRank) / ParentForm.NumberOfParticipants).ToString();
                            else
                                ParentForm.VariablesClass.ReferenceActionStructureArray2[n].ActionRank = Alternative.ActionRank;
                        }
                    }
                }
            }

            // Names and ranks are copied into parallel arrays so the sort below can swap them
            // together.
            string[] ArrayOfRanks = new string[ParentForm.VariablesClass.ReferenceActionStructureArray2.Length];
            string[] ArrayOfNames = new string[ParentForm.VariablesClass.ReferenceActionStructureArray2.Length];
            for (int i = 0; i < ArrayOfRanks.Length; i++)
                ArrayOfRanks[i] = ParentForm.VariablesClass.ReferenceActionStructureArray2[i].ActionRank.ToString();
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            for (int i = 0; i < ArrayOfRanks.Length; i++)
                ArrayOfNames[i] = ParentForm.VariablesClass.ReferenceActionStructureArray2[i].ActionName;

            // Exchange sort into ascending mean rank: when the entry at j is larger than a later
            // one they swap, and a-- makes the loop re-test the same position against the new,
            // smaller value at j, which then fails, so the scan continues. Ranks 3, 1, 2 become 1,
            // 3, 2 at j = 0 and 1, 2, 3 at j = 1. A swap needs both ranks to differ from "null",
            // so "null" entries never move.
            for (int j = 0; j < ArrayOfRanks.Length; j++)
            {
                for (int a = j + 1; a < ArrayOfRanks.Length; a++)
                {
                    if ((ArrayOfRanks[j] != "null") && (ArrayOfRanks[a] != "null"))
                    {
                        if (Convert.ToSingle(ArrayOfRanks[j]) > Convert.ToSingle(ArrayOfRanks[a]))
                        {
                            str6 = ArrayOfRanks[j];
                            str7 = ArrayOfRanks[a];
                            str4 = ArrayOfNames[j];
                            str5 = ArrayOfNames[a];
                            ArrayOfRanks[j] = str7;
                            ArrayOfRanks[a] = str6;
                            ArrayOfNames[j] = str5;
                            ArrayOfNames[a] = str4;
                            a--;
                        }
                    }
                }
            }

            // Only ActionName and ActionRank are rewritten in sorted order; other fields keep
            // their old positions, and the segment section reads just these two fields from each
            // entry.
            for (int j = 0; j < ArrayOfRanks.Length; j++)
            {
                ParentForm.VariablesClass.ReferenceActionStructureArray2[j].ActionName = ArrayOfNames[j];
                ParentForm.VariablesClass.ReferenceActionStructureArray2[j].ActionRank = ArrayOfRanks[j];
            }
            #endregion

            #region Fix Segments
            // One output entry is appended per action in sorted order, growing the array one
            // element at a time. Each entry's segment-string array likewise grows by one per
            // criterion, so slot CriterionIndex is always the slot just added.
            foreach (ClassSolverVariables.ActionFinalStructure Alternative1 in ParentForm.VariablesClass.ReferenceActionStructureArray2)
            {
                Array.Resize(ref ActionFinalStructureArrayWithSegments, ActionFinalStructureArrayWithSegments.Length + 1);
                ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].FinalSegmentProbabilityWithSegments = new String[0];
                for (int CriterionIndex = 0; CriterionIndex < ParentForm.VariablesClass.NumberOfCriteria; CriterionIndex++)
                {
                    // Value collects each segment's probability for this criterion, averaged over
                    // participants. GroupingName is replaced by the criterion's segment names
                    // whenever a matching entry is found; otherwise its elements stay null and
                    // print as empty braces.
                    int NumberOfSegments = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex];
                    string[] GroupingName = new String[NumberOfSegments];
                    double[] Value = new double[NumberOfSegments];
                    // filler ends up holding the tag of the last entry parsed, which is the last
                    // participant's last entry whichever action it belongs to, and that tag is
                    // written into this action's output string.
                    string filler = "";
                    Array.Resize(ref ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].FinalSegmentProbabilityWithSegments, ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].FinalSegmentProbabilityWithSegments.Length + 1);
                    for (int m = 0; m < ParentForm.NumberOfParticipants; m++)
                    {
                        ParentForm.VariablesClass.ReferenceActionStructureArray = (ClassSolverVariables.ActionFinalStructure[])ClassForms.RankingProcedureUtaGmsForm.ReferenceActionStructureArrayArray.GetValue(m);
                        foreach (ClassSolverVariables.ActionFinalStructure Alternative2 in ParentForm.VariablesClass.ReferenceActionStructureArray)
                        {
                            string FinalSegmentProbability2 = Alternative2.FinalSegmentProbabilityWithSegments[CriterionIndex];
                            // Strings have the form tag, space, '[', parameters, ']': the tag is
                            // the first three characters, and the Substring skips the tag plus two
                            // characters and drops the last one. For "bin [0.4]" (length 9) it
                            // takes 3 characters from index 5, giving "0.4"; strings under six
                            // characters make Substring throw. Every entry is parsed here, before
                            // the name test.
                            filler = FinalSegmentProbability2.Substring(0, 3);
                            string FinalSegmentProbability = FinalSegmentProbability2.Substring(filler.Length + 2, FinalSegmentProbability2.Length - filler.Length - 2 - 1);

                            if (Alternative1.ActionName == Alternative2.ActionName)
                            {
                                // The criterion type decides which group of tags is tried:
                                // "Discrete" criteria use the first group, any other type the
                                // second, so "dsc" means different things in each and an unlisted
                                // tag adds nothing.
                                if (ParentForm.VariablesClass.CriterionType[CriterionIndex] == "Discrete")
                                {
                                    if (filler == "dsc")
                                    {
                                        // dsc lists one probability per segment separated by ';';
                                        // each is divided by the participant count and added at
                                        // the same index, so listing more values than segments
                                        // throws IndexOutOfRangeException.
                                        for (int ThreshholdIndex = 0; ThreshholdIndex < FinalSegmentProbability.Split(';').Length; ThreshholdIndex++)
                                            Value[ThreshholdIndex] += Convert.ToDouble(FinalSegmentProbability.Split(';')
                                               [ThreshholdIndex]) / ParentForm.NumberOfParticipants;
                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "bin")
                                    {
                                        // Binomial mass over segment indexes 0 to n, with n =
                                        // segments - 1 and success probability p: numerator is n!,
                                        // den1 is x! and den2 is (n - x)!, giving the coefficient
                                        // C(n, x). Three segments with p = 0.5 give 0.25, 0.5,
                                        // 0.25.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double p = double.Parse(FinalSegmentProbability);

                                        double numerator = 1;
                                        for (int z = 1; z <= n; z++)
                                            numerator = Math.Abs(numerator * z);

                                        for (int x = 0; x <= n; x++)
                                        {
                                            double den1 = 1;
                                            double den2 = 1;
                                            for (int z = 1; z <= x; z++)
                                                den1 = Math.Abs(den1 * z);
                                            for (int z = 1; z <= n - x; z++)
                                                den2 = Math.Abs(den2 * z);

                                            if (numerator == 0)
                                                numerator = 1;
                                            if (den1 == 0)
                                                den1 = 1;
                                            if (den2 == 0)
                                                den2 = 1;
                                            double Coeffient = numerator / (den1 * den2);

                                            // Each term is divided by the participant count and
                                            // rounded to three places before it is added, so very
                                            // small masses round to 0.
                                            Value[x] += Math.Round((Coeffient * Math.Pow(p, x) * Math.Pow((1 - p), (n - x))) / ParentForm.NumberOfParticipants, 3);
                                        }
                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "bnb")
                                    {
                                        // Parameters are alpha;beta. Since Gamma(n + 2) / (n + 1)
                                        // is n!, the expression is C(n, x) times Gamma(x + alpha)
                                        // Gamma(n - x + beta) Gamma(alpha + beta) / (Gamma(alpha +
                                        // beta + n) Gamma(alpha) Gamma(beta)), the beta-binomial
                                        // mass. With alpha = beta = 1 every segment gets 1 / (n +
                                        // 1), so three segments get 0.333 each.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double alpha = double.Parse(FinalSegmentProbability.Split(';')[0]);
                                        double beta = double.Parse(FinalSegmentProbability.Split(';')[1]);

                                        for (int x = 0; x <= n; x++)
                                            Value[x] += Math.Round(((Gamma(x + alpha) * Gamma(n - x + beta) * Gamma(alpha + beta) * Gamma(n + 2)) / ((n + 1) * Gamma(alpha + beta + n) * Gamma(alpha) * Gamma(beta) * Gamma(x + 1) * Gamma(n - x + 1))) / ParentForm.NumberOfParticipants, 3);

                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "gmp")
                                    {
                                        // Parameters are lambda;beta, giving Gamma(x + beta)
                                        // lambda^x / (Gamma(beta) (1 + lambda)^(beta + x) x!), a
                                        // negative binomial form. With beta = 1 and lambda = 1 the
                                        // terms are 1/2, 1/4, 1/8 and so on; only the first n + 1
                                        // are kept, and the normalisation after the participant
                                        // loop rescales them.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double lambda = double.Parse(FinalSegmentProbability.Split(';')[0]);
                                        double beta = double.Parse(FinalSegmentProbability.Split(';')[1]);

                                        for (int x = 0; x <= n; x++)
                                            Value[x] += Math.Round(((Gamma(x + beta) * Math.Pow(lambda, x)) / (Gamma(beta) * Math.Pow(1 + lambda, (beta + x)) * Gamma(x + 1))) / ParentForm.NumberOfParticipants, 3);

                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "dsu")
                                    {
                                        // a;b are 1-based segment positions: indexes a - 1 through
                                        // b - 1 each get 1 / (b - a + 1), so a = 2 and b = 3 give
                                        // 0.5 to indexes 1 and 2. A b above the segment count
                                        // indexes past Value and throws.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double a = double.Parse(FinalSegmentProbability.Split(';')[0]);
                                        double b = double.Parse(FinalSegmentProbability.Split(';')[1]);

                                        for (int x = Convert.ToInt32(a - 1); x <= b - 1; x++)
                                            Value[x] += Math.Round(1.0 / (b - a + 1) / ParentForm.NumberOfParticipants, 3);

                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                }
                                else
                                {
                                    // Here the listed probabilities are regrouped by distance from
                                    // the criterion's best value. Each numeric segment value in
                                    // CriterionSegmentName gets the key -|value - best|, so closer
                                    // segments have larger keys. The ArrayOfRanks, ArrayOfNames
                                    // and str4 to str7 locals from the ranking step are reused.
                                    if (filler == "dsc")
                                    {
                                        string str2 = "";
                                        ArrayOfRanks = new string[ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentName.Length];
                                        ArrayOfNames = new string[ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentName.Length];
                                        for (int i = 0; i < ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentName.Length; i++)
                                            ArrayOfRanks[i] = (-Math.Abs(Convert.ToSingle(ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentName[i]) - ParentForm.VariablesClass.CriterionBestvalue[CriterionIndex])).ToString();

                                        str4 = "";
                                        str5 = "";
                                        str6 = "";
                                        str7 = "";
                                        // ArrayOfNames now holds the probabilities from the raw
                                        // string's bracketed list, paired by position with the
                                        // keys.
                                        for (int i = 0; i < ArrayOfRanks.Length; i++)
                                            ArrayOfNames[i] = FinalSegmentProbability2.Split('[')[1].Split(']')[0].Split(';')[i];
                                        // Same exchange sort as the ranking step, ascending by
                                        // key, so the farthest segments come first and the closest
                                        // last, with the probabilities moving alongside their
                                        // keys.
                                        for (int j = 0; j < ArrayOfRanks.Length; j++)
                                        {
                                            for (int a = j + 1; a < ArrayOfRanks.Length; a++)
                                            {
                                                if (Convert.ToSingle(ArrayOfRanks[j]) > Convert.ToSingle(ArrayOfRanks[a]))
                                                {
                                                    str6 = ArrayOfRanks[j];
                                                    str7 = ArrayOfRanks[a];
                                                    str4 = ArrayOfNames[j];
                                                    str5 = ArrayOfNames[a];
                                                    ArrayOfRanks[j] = str7;
                                                    ArrayOfRanks[a] = str6;
                                                    ArrayOfNames[j] = str5;
                                                    ArrayOfNames[a] = str4;
                                                    a--;
                                                }
                                            }
                                        }

                                        double[] newvalue = new double[0];
                                        string[] NewName = new string[0];
                                        double Value_here = 0;
                                        string ArrayOfRanks2 = "";
                                        // Adjacent equal keys are summed into one value, and the
                                        // i++ inside the inner loop skips each merged entry. With
                                        // best value 3 and segments 2, 3, 4 the keys sort to -1,
                                        // -1, 0, leaving two values: p(2) + p(4), then p(3).
                                        for (int i = 0; i < ArrayOfRanks.Length; i++)
                                        {
                                            Value_here = Convert.ToSingle(ArrayOfNames[i]);
                                            ArrayOfRanks2 = ArrayOfRanks[i];
                                            for (int j = i + 1; j < ArrayOfRanks.Length; j++)
                                            {
                                                if (ArrayOfRanks[i] == ArrayOfRanks[j])
                                                {
                                                    Value_here += Convert.ToSingle(ArrayOfNames[j]);
                                                    i++;
                                                }
                                            }
                                            Array.Resize(ref NewName, NewName.Length + 1);
                                            NewName[NewName.Length - 1] = ArrayOfRanks2;
                                            Array.Resize(ref newvalue, newvalue.Length + 1);
                                            newvalue[newvalue.Length - 1] = Value_here;
                                        }

                                        // The merged sums are joined with ';' and added to Value
                                        // as in the discrete dsc case; when fewer sums than
                                        // segments remain, the trailing segments get nothing from
                                        // this participant.
                                        str2 = "";
                                        for (int i = 0; i < NewName.Length; i++)
                                            str2 += newvalue[i] + ";";
                                        FinalSegmentProbability = str2.Remove(str2.Length - 1, 1);
                                        for (int ThreshholdIndex = 0; ThreshholdIndex < FinalSegmentProbability.Split(';').Length; ThreshholdIndex++)
                                            Value[ThreshholdIndex] += Convert.ToDouble(FinalSegmentProbability.Split(';')[ThreshholdIndex]) / ParentForm.NumberOfParticipants;
                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "nrm")
                                    {
                                        // Parameters are variance first, then mean, and each
                                        // segment index x gets the normal density at x. Variance 1
                                        // and mean 0 give about 0.399 at x = 0 and 0.242 at x = 1,
                                        // before division by the participant count.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double variance = double.Parse(FinalSegmentProbability.Split(';')[0]);
                                        double mean = double.Parse(FinalSegmentProbability.Split(';')[1]);
                                        for (int x = 0; x <= n; x++)
                                            Value[x] += Math.Round((1 / (Math.Sqrt(variance) * Math.Sqrt(2 * Math.PI)) * Math.Pow(Math.E, -Math.Pow((x - mean), 2) / (2 * variance))) / ParentForm.NumberOfParticipants, 3);
                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "gam")
                                    {
                                        // Parameters are alpha;beta. Segment x is evaluated at the
                                        // point x + 1, with alpha dividing the exponent and beta -
                                        // 1 as the power; starting at 1 rather than 0 keeps that
                                        // power finite when beta is below 1.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double alpha = double.Parse(FinalSegmentProbability.Split(';')[0]);
                                        double beta = double.Parse(FinalSegmentProbability.Split(';')[1]);
                                        for (int x = 0; x <= n; x++)
                                            Value[x] += Math.Round(((Math.Pow(x + 1, beta - 1) * Math.Pow(Math.E, -(x + 1) / alpha)) / Math.Pow(alpha, beta)) * Gamma(beta) / ParentForm.NumberOfParticipants, 3);
                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "bet")
                                    {
                                        // Parameters are alpha;beta. Segment x maps to p = (x + 1)
                                        // / (n + 1), so four segments use 0.25, 0.5, 0.75 and 1.
                                        // At p = 1 the (1 - p)^(beta - 1) factor is 0 for beta
                                        // above 1 and 1 for beta equal to 1.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double alpha = double.Parse(FinalSegmentProbability.Split(';')[0]);
                                        double beta = double.Parse(FinalSegmentProbability.Split(';')[1]);
                                        for (int x = 0; x <= n; x++)
                                        {
                                            double p = Convert.ToDouble(x + 1) / Convert.ToDouble(n + 1);
                                            Value[x] += Math.Round(((Gamma(alpha + beta) * Math.Pow(p, alpha - 1) * Math.Pow(1 - p, beta - 1)) / (Gamma(alpha) * Gamma(beta))) / ParentForm.NumberOfParticipants, 3);
                                        }
                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "uni")
                                    {
                                        // Same 1-based range rule as dsu, applied to non-discrete
                                        // criteria.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double a = double.Parse(FinalSegmentProbability.Split(';')[0]);
                                        double b = double.Parse(FinalSegmentProbability.Split(';')[1]);

                                        for (int x = Convert.ToInt32(a - 1); x <= b - 1; x++)
                                            Value[x] += Math.Round(1.0 / (b - a + 1) / ParentForm.NumberOfParticipants, 3);

                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "tri")
                                    {
                                        // Parameters are a;b;c, the lower end, upper end and peak.
                                        // With a = 0, b = 4 and c = 2 the five segments get 0,
                                        // 0.25, 0.5, 0.25, 0 before division by the participant
                                        // count.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double a = double.Parse(FinalSegmentProbability.Split(';')[0]);
                                        double b = double.Parse(FinalSegmentProbability.Split(';')[1]);
                                        double c = double.Parse(FinalSegmentProbability.Split(';')[2]);

                                        for (int x = 0; x <= n; x++)
                                        {
                                            // x is compared against c in index units, so a, b and
                                            // c must be given as segment indexes. Segments in
                                            // [a, c) get the rising term and (c, b] the
                                            // descending term.
                                            if (x >= a && x < c)
                                                Value[x] += Math.Round(2 * (x - a) / ((b - a) * (c - a)) / ParentForm.NumberOfParticipants, 3);
                                            if (x == c)
                                                Value[x] += Math.Round(2 / (b - a) / ParentForm.NumberOfParticipants, 3);
                                            if (x > c && x <= b)
                                                Value[x] += Math.Round((2 * (b - x)) / ((b - a) * (b - c)) / ParentForm.NumberOfParticipants, 3);
                                        }
                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                    else if (filler == "err")
                                    {
                                        // Parameters are x0;theta;b. Each term falls off with (|x
                                        // - x0| / theta)^(2 / b) in the exponent, so it peaks at x
                                        // = x0, a larger theta widens it, and b = 2 makes the
                                        // fall-off linear in the distance. The factor holding
                                        // Gamma(b / 2 + 1) is the same for every x of one
                                        // participant.
                                        int n = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex] - 1;
                                        double x0 = double.Parse(FinalSegmentProbability.Split(';')[0]);
                                        double theta = double.Parse(FinalSegmentProbability.Split(';')[1]);
                                        double b = double.Parse(FinalSegmentProbability.Split(';')[2]);

                                        for (int x = 0; x <= n; x++)
                                        {
                                            double p = Convert.ToDouble(x + 1) / Convert.ToDouble(n + 1);
                                            Value[x] += Math.Round((Math.Pow(2.7182818284590451, -Math.Pow(Math.Abs(x - x0) / theta, 2 / b)) / 2 / (theta * Math.Pow(2, b / 2 + 1)) * Gamma(b / 2 + 1)) / ParentForm.NumberOfParticipants, 3);
                                        }
                                        GroupingName = ParentForm.VariablesClass.CriterionSegmentStructureArray[CriterionIndex].CriterionSegmentNameSpecial;
                                    }
                                }
                            }
                        }
                    }
                    // Rescales this criterion's values to sum to about 1 after rounding: 0.2, 0.2,
                    // 0.1 (total 0.5) become 0.4, 0.4, 0.2. If no participant entry matched this
                    // action, the total is 0 and every value becomes NaN.
                    double totalval = 0.0;
                    for (int row = 0; row < Value.Length; row++)
                        totalval += Value[row];
                    for (int row = 0; row < Value.Length; row++)
                        Value[row] = Math.Round(Value[row] / totalval, 3);

                    // Builds the same tag-and-bracket layout parsed above, writing each segment as
                    // {name}value. Increasing criteria pair names and values in order. Decreasing
                    // criteria pair the first name with the last value, so names A, B, C with
                    // values 0.2, 0.3, 0.5 give {A}0.5;{B}0.3;{C}0.2. Any other monotonicity
                    // leaves the string empty.
                    string FinalSegmentProbabilityWICheckMark = "";
                    int NumberOfNames = ParentForm.VariablesClass.CriterionNumberOfSegmentsSpecial[CriterionIndex];
                    if (ParentForm.VariablesClass.CriterionMonotonicity[CriterionIndex] == "Increasing")
                    {
                        for (int q = 0; q < NumberOfNames; q++)
                        {
                            FinalSegmentProbabilityWICheckMark = FinalSegmentProbabilityWICheckMark + "{" + GroupingName[q] + "}" + Value[q];
                            if (q != NumberOfNames - 1) FinalSegmentProbabilityWICheckMark += ";";
                        }
                        FinalSegmentProbabilityWICheckMark = filler + " [" + FinalSegmentProbabilityWICheckMark + "]";
                    }
                    else if (ParentForm.VariablesClass.CriterionMonotonicity[CriterionIndex] == "Decreasing")
                    {
                        for (int q = 0; q < NumberOfNames; q++)
                        {
                            FinalSegmentProbabilityWICheckMark = FinalSegmentProbabilityWICheckMark + "{" + GroupingName[q] + "}" + Value[NumberOfNames - q - 1];
                            if (q != NumberOfNames - 1) FinalSegmentProbabilityWICheckMark += ";";
                        }
                        FinalSegmentProbabilityWICheckMark = filler + " [" + FinalSegmentProbabilityWICheckMark + "]";
                    }
                    // Name and rank are set again on every criterion with the same values; with
                    // zero criteria the entry never gets a name or rank and keeps an empty segment
                    // array.
                    ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].FinalSegmentProbabilityWithSegments[CriterionIndex] = FinalSegmentProbabilityWICheckMark;
                    ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].ActionName = Alternative1.ActionName;
                    ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].ActionRank = Alternative1.ActionRank;
                }
            }

            #endregion
        }

        /// <summary>
        /// Returns the product of the integers from 1 up to FactorialValue - 1, which is
        /// (FactorialValue - 1)! for whole-number arguments of at least 1, so Gamma(5) = 24. Any
        /// argument below 2 returns 1, and a fractional argument stops at the last whole number not
        /// above FactorialValue - 1, so Gamma(3.7) = 2.
        /// </summary>
        private double Gamma(double FactorialValue) // x must be intiger
        {
            double numerator = 1;
            for (int z = 1; z <= FactorialValue - 1; z++)
                numerator = Math.Abs(numerator * z);
            return numerator;
        }

        #endregion

        #endregion
    }
}
