/*
 * Combines several participants' stochastic assessments into one group result for each
 * alternative. FixActionFinalStructureArray reads one ActionFinalStructure array per participant
 * from the ranking form. It averages each alternative's rank, orders the alternatives by that
 * average, then goes criterion by criterion. For each criterion it turns every participant's
 * distribution string into per-segment probabilities, averages and renormalizes them, and writes
 * them back as a formatted string. Results land in ActionFinalStructureArrayWithSegments, while
 * the VariablesClass fields ReferenceActionStructureArray2 and ReferenceActionStructureArray are
 * overwritten along the way. Gamma is the helper the distribution formulas call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DragNDrop;
using System.Collections.Generic;

namespace StochasticUta
{
    public partial class FrmDecisionModelStochasticUta : Form
    {
        #region FIX ACTION FINAL STRUCTURE

        /// <summary>
        /// Needs the form to be an MDI child of FrmMain, and ReferenceActionStructureArrayArray to
        /// hold at least NumberOfParticipants arrays whose alternatives share names. Participant
        /// 0's array decides which alternatives appear and in what starting order. Each criterion
        /// string is read as a three-letter type, a space and a bracketed payload, such as "bin
        /// [0.4]". The output is rebuilt from scratch on every call.
        /// </summary>
        void FixActionFinalStructureArray()
        {
            // Any parent other than FrmMain makes this cast fail, and a missing parent fails on
            // the next line.
            FrmMain MainForm = (FrmMain)this.MdiParent;
            MainForm.StatusLabel.Text = "SYSTEM STATUS: FIXING ACTION FINAL STRUCTURE ARRAY";

            // Emptied here and grown by one entry per alternative below, so repeated calls do not
            // pile up results.
            ActionFinalStructureArrayWithSegments = new ClassSolverVariables.ActionFinalStructure[0];

            // Participant 0's array is the template for the ranking pass; the copy gets its own
            // array object, whose order is rearranged below.
            MainForm.VariablesClass.ReferenceActionStructureArray2 = (ClassSolverVariables.ActionFinalStructure[])
                (((ClassSolverVariables.ActionFinalStructure[])ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray.GetValue(0))).Clone();

            // Averages each alternative's rank by adding rank / NumberOfParticipants from every
            // participant entry with the same name. For example, ranks 1, 2 and 3 from three
            // participants give 1/3 + 2/3 + 1 = 2, stored as a string.
            for (int i = 0; i < MainForm.VariablesClass.ReferenceActionStructureArray2.Length; i++)
            {
                MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionRank = "0";

                for (int j = 0; j < MainForm.NumberOfParticipants; j++)
                {
                    // Reuses a shared VariablesClass field to hold the current participant's
                    // array; after the loops it still points to the last participant's array.
                    MainForm.VariablesClass.ReferenceActionStructureArray =
                        (ClassSolverVariables.ActionFinalStructure[])
                        ((ClassSolverVariables.ActionFinalStructure[])ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray.GetValue(j));

                    foreach (ClassSolverVariables.ActionFinalStructure a in MainForm.VariablesClass.ReferenceActionStructureArray)
                    {
                        // Matching is by exact name. A participant without the name adds nothing,
                        // yet the others are still divided by the full participant count.
                        if (MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionName == a.ActionName)
                        {
                            MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionName = a.ActionName;
                            // The literal "null" marks an unranked alternative; when a participant
                            // gives it, the running sum is replaced by that marker instead of
                            // being added to.
                            if (a.ActionRank != "null")
                                MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionRank =
                                    (Convert.ToDouble(MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionRank) +
                                    (Convert.ToDouble(a.ActionRank) / MainForm.NumberOfParticipants)).ToString();
                            else
                                MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionRank = a.ActionRank;
                        }
                    }
                }
            }

            //Ordering the Reference Action Structure
            string[] Rankarray = new string[MainForm.VariablesClass.ReferenceActionStructureArray2.Length];
            string[] NameArray = new string[MainForm.VariablesClass.ReferenceActionStructureArray2.Length];

            for (int i = 0; i < Rankarray.Length; i++)
            {
                Rankarray[i] = MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionRank.ToString();
            }

            // Swap temporaries, reused later by the non-discrete "dsc" sort.
            string T1 = "";
            string T2 = "";
            string T3 = "";
            string T4 = "";

            for (int i = 0; i < NameArray.Length; i++)
            {
                NameArray[i] = MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionName;
            }

            // Exchange sort into ascending averaged rank, moving each name with its rank. Any
            // comparison involving "null" is skipped, so unranked alternatives keep their index
            // and the numeric ranks are ordered among the other positions. For example, 2, null, 1
            // becomes 1, null, 2.
            for (int i = 0; i < Rankarray.Length; i++)
            {
                for (int j = i + 1; j < Rankarray.Length; j++)
                {
                    if (Rankarray[i] != "null" && Rankarray[j] != "null")
                        if (Convert.ToSingle(Rankarray[i]) > Convert.ToSingle(Rankarray[j]))
                        {
                            T3 = Rankarray[i];
                            T4 = Rankarray[j];
                            T1 = NameArray[i];
                            T2 = NameArray[j];
                            Rankarray[i] = T4;
                            Rankarray[j] = T3;
                            NameArray[i] = T2;
                            NameArray[j] = T1;
                            // Stepping j back makes the loop compare the same pair again; position
                            // i already holds the smaller value, so the recheck swaps nothing and
                            // the loop moves on.
                            j--;
                        }
                }
            }

            // Only names and ranks are written back, which gives the ordered list that sets the
            // output order below.
            for (int i = 0; i < Rankarray.Length; i++)
            {
                MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionName = NameArray[i];
                MainForm.VariablesClass.ReferenceActionStructureArray2[i].ActionRank = Rankarray[i];
            }

            // One output entry per alternative, in ranked order; its name and rank come from b,
            // while its probabilities are gathered from every participant entry bearing b's name.
            foreach (ClassSolverVariables.ActionFinalStructure b in MainForm.VariablesClass.ReferenceActionStructureArray2)
            {

                //Reateing the structure for action with segments results.
                Array.Resize(ref ActionFinalStructureArrayWithSegments, ActionFinalStructureArrayWithSegments.Length + 1);
                ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].FinalSegmentProbabilityWithSegments = new string[0];

                for (int i1 = 0; i1 < MainForm.VariablesClass.NumberOfCriteria; i1++)
                {

                    // Sizes the accumulator. Every branch writes indices 0 to NumberOfSegments -
                    // 1, so parameters pointing past the last segment make the indexing fail.
                    int NumberOfSegments = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1];

                    string[] CriterionSegmentNameSpecial = new string[NumberOfSegments];
                    // Each participant's contribution is added already divided by
                    // NumberOfParticipants, so this ends as the participants' average before
                    // renormalization.
                    double[] FinalSegProb = new double[NumberOfSegments];

                    // Type of the most recently parsed string, whichever alternative it came from.
                    string CriterionSegmentNameTypeSpecial = "";
                    // Type from the last string whose alternative matched b; it becomes the prefix
                    // of the Increasing output.
                    string CriterionSegmentNameTypeMatched = "";
                    // Adds the slot for criterion i1 so that index i1 exists when the result is
                    // stored below.
                    Array.Resize(ref ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].FinalSegmentProbabilityWithSegments,
                        ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].FinalSegmentProbabilityWithSegments.Length + 1);

                    //Reateing the structure for action with segments results.
                    for (int j = 0; j < MainForm.NumberOfParticipants; j++)
                    {

                        MainForm.VariablesClass.ReferenceActionStructureArray =
                                (ClassSolverVariables.ActionFinalStructure[])
                                ((ClassSolverVariables.ActionFinalStructure[])ClassForms.RankingProcedureStochasticUtaForm.ReferenceActionStructureArrayArray.GetValue(j));

                        foreach (ClassSolverVariables.ActionFinalStructure a in MainForm.VariablesClass.ReferenceActionStructureArray)
                        {

                            // Every participant entry is parsed here, even those that do not match
                            // b, so each one must carry a well-formed string for criterion i1.
                            string MyString = a.FinalSegmentProbabilityWithSegments[i1];

                            // The type tag is taken as exactly three characters.
                            CriterionSegmentNameTypeSpecial = MyString.Substring(0, 3);

                            // Strips the tag, the space, the opening bracket and the closing
                            // bracket: start 3 + 2 = 5, length L - 6. For example, "bin [0.4]" (L
                            // = 9) yields "0.4".
                            string MyString2 = MyString.Substring(CriterionSegmentNameTypeSpecial.Length + 2, MyString.Length - CriterionSegmentNameTypeSpecial.Length - 2 - 1);

                            // Only b's own entries contribute; each later match overwrites the
                            // recorded type.
                            if (b.ActionName == a.ActionName)
                            {
                                CriterionSegmentNameTypeMatched = CriterionSegmentNameTypeSpecial;
                                // "Discrete" criteria take the first family of formulas; any other
                                // criterion type takes the second.
                                if (MainForm.VariablesClass.CriterionType[i1] == "Discrete")
                                {
                                    if (CriterionSegmentNameTypeSpecial == "dsc")
                                    {
                                        // The payload is the probability list itself, one value
                                        // per segment in order, averaged straight into
                                        // FinalSegProb.
                                        for (int i2 = 0; i2 < MyString2.Split(';').Length; i2++)
                                        {
                                            FinalSegProb[i2] += Convert.ToDouble(MyString2.Split(';')[i2]) / MainForm.NumberOfParticipants;
                                        }
                                        // Segment labels for the output string; every branch
                                        // reloads them from the criterion's structure.
                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "bin")
                                    {
                                        // Binomial over positions 0..n, with n = segments - 1
                                        // trials and success probability p. f, g and g2 are n!, i!
                                        // and (n-i)!, so PMF is the binomial coefficient. For
                                        // example, 3 segments and p = 0.5 give 0.25, 0.5 and 0.25.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double p = double.Parse(MyString2);
                                        double f = 1;
                                        for (int i = 1; i <= n; i++)
                                        {
                                            f = Math.Abs(f * i);
                                        }

                                        for (int i = 0; i <= n; i++)
                                        {
                                            double g = 1;
                                            double g2 = 1;
                                            for (int i2 = 1; i2 <= i; i2++)
                                            {
                                                g = Math.Abs(g * i2);
                                            }
                                            for (int i2 = 1; i2 <= n - i; i2++)
                                            {
                                                g2 = Math.Abs(g2 * i2);
                                            }
                                            if (f == 0) f = 1;
                                            if (g == 0) g = 1;
                                            if (g2 == 0) g2 = 1;
                                            double PMF = (f) / ((g) * (g2));

                                            // Each participant's term is rounded to 3 decimals
                                            // before it is added, so very small probabilities can
                                            // become 0.
                                            FinalSegProb[i] += Math.Round((PMF) * Math.Pow(p, i) * Math.Pow((1 - p), (n - i)) / MainForm.NumberOfParticipants, 3);
                                        }

                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "bnb")
                                    {
                                        // Beta-binomial-shaped weights built with the Gamma
                                        // helper; Gamma(n + 2) / (n + 1) equals n!, which forms
                                        // the binomial coefficient with Gamma(i + 1) and Gamma(n -
                                        // i + 1). With alpha = beta = 1 and n = 2, every term is 6
                                        // / 18 = 1/3. Non-integer parameters follow the helper's
                                        // integer product.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double alpha = double.Parse(MyString2.Split(';')[0]);
                                        double beta = double.Parse(MyString2.Split(';')[1]);
                                        for (int i = 0; i <= n; i++)
                                        {
                                            FinalSegProb[i] += Math.Round(
                                                (
                                                Gamma(i + alpha) *
                                                Gamma(n - i + beta) *
                                                Gamma(alpha + beta) *
                                                Gamma(n + 2) /
                                                (
                                                (n + 1) *
                                                Gamma(alpha + beta + n) *
                                                Gamma(alpha) *
                                                Gamma(beta) *
                                                Gamma(i + 1) *
                                                Gamma(n - i + 1)
                                                )
                                                ) / MainForm.NumberOfParticipants, 3);
                                        }

                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "gmp")
                                    {
                                        // Negative-binomial-shaped weights, with parameters read
                                        // as beta then k. With k = 1 and beta = 1 the terms are
                                        // 1/2^(i+1), so three segments get 0.5, 0.25 and 0.125,
                                        // which the renormalization below scales to 0.571, 0.286
                                        // and 0.143.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double beta = double.Parse(MyString2.Split(';')[0]);
                                        double k = double.Parse(MyString2.Split(';')[1]);
                                        for (int i = 0; i <= n; i++)
                                        {
                                            FinalSegProb[i] += Math.Round(
                                                (
                                                Gamma(i + k) *
                                                (Math.Pow(beta, i)) /
                                                (
                                                Gamma(k) *
                                                (Math.Pow((1 + beta), (k + i))) *
                                                Gamma(i + 1)
                                                )
                                                ) / MainForm.NumberOfParticipants, 3);
                                        }

                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "dsu")
                                    {
                                        // Discrete uniform over 1-based segment positions a2..b2,
                                        // each getting 1 / (b2 - a2 + 1). For example, a2 = 2 and
                                        // b2 = 3 put 0.5 on indices 1 and 2. a2 must be at least 1
                                        // and b2 at most the segment count.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double a2 = double.Parse(MyString2.Split(';')[0]);
                                        double b2 = double.Parse(MyString2.Split(';')[1]);
                                        // The start uses Convert.ToInt32, which rounds halves to
                                        // even, while the end is compared as a double, so
                                        // fractional bounds shift the covered range.
                                        for (int i = Convert.ToInt32(a2 - 1); i <= b2 - 1; i++)
                                        {
                                            FinalSegProb[i] += Math.Round((
                                                (1 / (b2 - a2 + 1))) /
                                                MainForm.NumberOfParticipants, 3);
                                        }

                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                }
                                else
                                {
                                    if (CriterionSegmentNameTypeSpecial == "dsc")
                                    {
                                        string ValueTemp = "";
                                        // A "dsc" payload on a non-discrete criterion is regrouped
                                        // by closeness to the best value. Each numeric segment
                                        // value is keyed by minus its distance from
                                        // CriterionBestvalue[i1], so the nearest value gets the
                                        // largest key.
                                        string[] SortArray = new string[MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentName.Length];
                                        string[] SortArray2 = new string[MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentName.Length];
                                        for (int i2 = 0; i2 < SortArray.Length; i2++)
                                        {
                                            SortArray[i2] = (-Math.Abs(Convert.ToSingle(
                                                            MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentName[i2])
                                                            - MainForm.VariablesClass.CriterionBestvalue[i1])).ToString();
                                        }

                                        T1 = "";
                                        T2 = "";
                                        T3 = "";
                                        T4 = "";

                                        for (int i2 = 0; i2 < SortArray.Length; i2++)
                                        {
                                            // Probabilities are read from between the brackets in
                                            // their given order, and there must be at least as
                                            // many as segment names.
                                            SortArray2[i2] = MyString.Split('[')[1].Split(']')[0].Split(';')[i2];
                                        }

                                        // Ascending exchange sort on the distance keys, carrying
                                        // the probabilities along, so the farthest values come
                                        // first and the best value last; the i3 step-back works
                                        // like the rank sort above.
                                        for (int i2 = 0; i2 < SortArray.Length; i2++)
                                        {
                                            for (int i3 = i2 + 1; i3 < SortArray.Length; i3++)
                                            {
                                                if (Convert.ToSingle(SortArray[i2]) > Convert.ToSingle(SortArray[i3]))
                                                {
                                                    T3 = SortArray[i2];
                                                    T4 = SortArray[i3];
                                                    T1 = SortArray2[i2];
                                                    T2 = SortArray2[i3];
                                                    SortArray[i2] = T4;
                                                    SortArray[i3] = T3;
                                                    SortArray2[i2] = T2;
                                                    SortArray2[i3] = T1;
                                                    i3--;
                                                }
                                            }
                                        }

                                        double[] SortArray3 = new double[0];
                                        string[] SortArray4 = new string[0];
                                        double PMF = 0;
                                        string CritName = "";
                                        // Merges runs of equal key strings by summing their
                                        // probabilities and skipping past them with i2++, so
                                        // values equally far from the best share one slot. For
                                        // example, best 5 with values 3, 5 and 7 and probabilities
                                        // 0.2, 0.5 and 0.3 gives keys -2, 0, -2, sorted to -2, -2,
                                        // 0, then merged to 0.5 and 0.5.
                                        for (int i2 = 0; i2 < SortArray.Length; i2++)
                                        {
                                            PMF = Convert.ToSingle(SortArray2[i2]);
                                            CritName = SortArray[i2];
                                            for (int i3 = i2 + 1; i3 < SortArray.Length; i3++)
                                            {
                                                if (SortArray[i2] == SortArray[i3])
                                                {
                                                    PMF = PMF + Convert.ToSingle(SortArray2[i3]);
                                                    i2++;
                                                }
                                            }

                                            // SortArray4 keeps the merged keys only to count the
                                            // groups; SortArray3 holds their summed probabilities.
                                            Array.Resize(ref SortArray4, SortArray4.Length + 1);
                                            SortArray4[SortArray4.Length - 1] = CritName;
                                            Array.Resize(ref SortArray3, SortArray3.Length + 1);
                                            SortArray3[SortArray3.Length - 1] = PMF;
                                        }

                                        string SortArray5 = "";
                                        for (int i2 = 0; i2 < SortArray4.Length; i2++)
                                        {
                                            SortArray5 = SortArray5 + SortArray3[i2] + ";";
                                        }

                                        // Rejoined with ';' without the trailing separator, then
                                        // averaged in like a discrete list; the number of groups
                                        // must not exceed the segment count.
                                        MyString2 = SortArray5.Remove(SortArray5.Length - 1, 1);

                                        for (int i2 = 0; i2 < MyString2.Split(';').Length; i2++)
                                        {
                                            FinalSegProb[i2] += Convert.ToDouble(MyString2.Split(';')[i2]) / MainForm.NumberOfParticipants;
                                        }
                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "nrm")
                                    {
                                        // Normal density at the 0-based segment index, not at the
                                        // segment value, with parameters read as variance then
                                        // mean. Variance 1 and mean 0 give about 0.399 at i = 0
                                        // and 0.242 at i = 1 before renormalization.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double variance = double.Parse(MyString2.Split(';')[0]);
                                        double mean = double.Parse(MyString2.Split(';')[1]);
                                        for (int i = 0; i <= n; i++)
                                        {
                                            FinalSegProb[i] += Math.Round(
                                                (
                                                (1 / (Math.Sqrt(variance) * Math.Sqrt(2 * Math.PI)) *
                                                Math.Pow(Math.E, -Math.Pow((i - mean), 2) / (2 * variance))
                                                )) / MainForm.NumberOfParticipants, 3);
                                        }

                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "gam")
                                    {
                                        // Gamma-shaped weights at position i + 1, with parameters
                                        // read as theta then k. Factors that do not depend on i
                                        // only scale this participant's contribution before
                                        // renormalization.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double theta = double.Parse(MyString2.Split(';')[0]);
                                        double k = double.Parse(MyString2.Split(';')[1]);
                                        for (int i = 0; i <= n; i++)
                                        {
                                            FinalSegProb[i] += Math.Round(
                                                (
                                                Math.Pow(i + 1, k - 1) * Math.Pow(Math.E, -(i + 1) / (theta)) /
                                                Math.Pow((theta), (k)) * Gamma(k)
                                                ) / MainForm.NumberOfParticipants, 3);
                                        }

                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "bet")
                                    {
                                        // Beta density sampled at x = (i + 1)/(n + 1), so 4
                                        // segments use 0.25, 0.5, 0.75 and 1; parameters are read
                                        // as alpha then beta.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double alpha = double.Parse(MyString2.Split(';')[0]);
                                        double beta = double.Parse(MyString2.Split(';')[1]);
                                        for (int i = 0; i <= n; i++)
                                        {
                                            double x = (Convert.ToDouble(i + 1) / Convert.ToDouble(n + 1));
                                            FinalSegProb[i] += Math.Round(
                                                (
                                                (Gamma(alpha + beta)) * (Math.Pow(x, alpha - 1)) * (Math.Pow((1 - x), (beta - 1)))
                                                / (
                                                Gamma(alpha) *
                                                Gamma(beta)
                                                )) / MainForm.NumberOfParticipants, 3);
                                        }

                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "uni")
                                    {
                                        // The same 1-based uniform spread as "dsu", applied here
                                        // to non-discrete criteria.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double a2 = double.Parse(MyString2.Split(';')[0]);
                                        double b2 = double.Parse(MyString2.Split(';')[1]);
                                        for (int i = Convert.ToInt32(a2 - 1); i <= b2 - 1; i++)
                                        {
                                            FinalSegProb[i] += Math.Round((
                                                (1 / (b2 - a2 + 1)) /
                                                MainForm.NumberOfParticipants), 3);
                                        }

                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "tri")
                                    {
                                        // Triangular weights over the 0-based index, with
                                        // parameters read as lower bound a2, upper bound b2, then
                                        // peak c. For example, a2 = 0, b2 = 4 and c = 2 give 0,
                                        // 0.25, 0.5, 0.25 and 0 for five segments.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double a2 = double.Parse(MyString2.Split(';')[0]);
                                        double b2 = double.Parse(MyString2.Split(';')[1]);
                                        double c = double.Parse(MyString2.Split(';')[2]);
                                        for (int i = 0; i <= n; i++)
                                        {
                                            // The three tests are exclusive, so a segment receives
                                            // at most one term. A zero width (b2 = a2, c = a2
                                            // or b2 = c) divides by zero.
                                            if (i >= a2 && i < c) FinalSegProb[i] += Math.Round((2 * (i - a2) / ((b2 - a2) * (c - a2)) / MainForm.NumberOfParticipants), 3);
                                            if (i == c) FinalSegProb[i] += Math.Round(2 / (b2 - a2) / MainForm.NumberOfParticipants, 3);
                                            if (i > c && i <= b2) FinalSegProb[i] += Math.Round((2 * (b2 - i) / ((b2 - a2) * (b2 - c))) / MainForm.NumberOfParticipants, 3);
                                        }
                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                    else if (CriterionSegmentNameTypeSpecial == "err")
                                    {
                                        // Weight depends on the distance of index i from a2 scaled
                                        // by b2, with 2 / c as the exponent; the parameters are
                                        // read in that order.
                                        int n = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1] - 1;
                                        double a2 = double.Parse(MyString2.Split(';')[0]);
                                        double b2 = double.Parse(MyString2.Split(';')[1]);
                                        double c = double.Parse(MyString2.Split(';')[2]);
                                        for (int i = 0; i <= n; i++)
                                        {
                                            double x = (Convert.ToDouble(i + 1) / Convert.ToDouble(n + 1));
                                            FinalSegProb[i] += Math.Round(
                                                Math.Pow(Math.E,
                                                -Math.Pow(Math.Abs((i) - (a2)) / (b2), (2 / c))) / 2 / (((b2) * (Math.Pow(2, (c / 2 + 1))))) * Gamma((c / 2 + 1)) /
                                                MainForm.NumberOfParticipants, 3);
                                        }
                                        CriterionSegmentNameSpecial = MainForm.VariablesClass.CriterionSegmentStructureArray[i1].CriterionSegmentNameSpecial;
                                    }
                                }
                            }
                        }
                    }

                    // Renormalizes the averages to sum to 1, rounded to 3 decimals, so totals can
                    // differ slightly from 1. If no participant entry matched b, the sum is 0 and
                    // every value becomes NaN.
                    double FinalSegProbSum = 0;
                    for (int k = 0; k < FinalSegProb.Length; k++)
                    {
                        FinalSegProbSum = FinalSegProbSum + FinalSegProb[k];
                    }
                    for (int k = 0; k < FinalSegProb.Length; k++)
                    {
                        FinalSegProb[k] = Math.Round(FinalSegProb[k] / FinalSegProbSum, 3);
                    }

                    string FinalSegProbWithSegments = "";
                    int NumberOfSegments2 = MainForm.VariablesClass.CriterionNumberOfSegmentsSpecial[i1];
                    // Increasing pairs labels and probabilities in the same order; for example,
                    // labels Low, Mid, High with 0.25, 0.5, 0.25 give "bin
                    // [{Low}0.25;{Mid}0.5;{High}0.25]". Labels left unset because nothing matched
                    // appear as {}.
                    if (MainForm.VariablesClass.CriterionMonotonicity[i1] == "Increasing")
                    {
                        for (int k = 0; k < NumberOfSegments2; k++)
                        {
                            FinalSegProbWithSegments = FinalSegProbWithSegments + "{" + CriterionSegmentNameSpecial[k] + "}" + FinalSegProb[k];
                            if (k != NumberOfSegments2 - 1) FinalSegProbWithSegments = FinalSegProbWithSegments + ";";
                        }
                        // The type prefix is the one from the last participant's matching
                        // alternative.
                        FinalSegProbWithSegments = CriterionSegmentNameTypeMatched + " [" + FinalSegProbWithSegments + "]";
                    }
                    else if (MainForm.VariablesClass.CriterionMonotonicity[i1] == "Decreasing")
                    {
                        // Label k gets the probability at NumberOfSegments2 - k - 1, reversing the
                        // order, and the prefix is always "dsc". Any other monotonicity leaves the
                        // stored string empty.
                        for (int k = 0; k < NumberOfSegments2; k++)
                        {
                            FinalSegProbWithSegments = FinalSegProbWithSegments + "{" + CriterionSegmentNameSpecial[k] + "}" + FinalSegProb[NumberOfSegments2 - k - 1];
                            if (k != NumberOfSegments2 - 1) FinalSegProbWithSegments = FinalSegProbWithSegments + ";";
                        }
                        FinalSegProbWithSegments = "dsc" + " [" + FinalSegProbWithSegments + "]";
                    }

                    // Name and rank are rewritten on every criterion pass; with zero criteria the
                    // entry keeps its default name and rank.
                    ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].FinalSegmentProbabilityWithSegments[i1] = FinalSegProbWithSegments;
                    ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].ActionName = b.ActionName;
                    ActionFinalStructureArrayWithSegments[ActionFinalStructureArrayWithSegments.Length - 1].ActionRank = b.ActionRank;
                }
            }
        }

        /// <summary>
        /// Returns the product of 1 through the largest integer not above FactorialValue - 1, which
        /// is (x - 1)! for whole x of at least 1. So Gamma(5) = 24, Gamma(4.5) = 6, and any input
        /// below 2 gives 1. From 172 up the product exceeds the double range and becomes infinity.
        /// Math.Abs leaves the positive product unchanged.
        /// </summary>
        double Gamma(double FactorialValue)
        {
            double VarF = 1;
            for (int i = 1; i <= FactorialValue - 1; i++)
            {
                VarF = Math.Abs(VarF * i);
            }
            return VarF;
        }

        #endregion
    }
}
