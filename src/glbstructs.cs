/*
 * Static fields shared across the program and read or written in place, with no synchronization
 * and fixed sizes set at startup.
 */
namespace StochasticUta
{
    class glbstructs
    {
        /// <summary>
        /// Every per-criterion array has 20 slots, so any criterion index must stay below 20;
        /// netincome holds 100.
        /// </summary>
        public static double[] Mincr = new double[20], Maxcr = new double[20], Midcr = new double[20],
                               NewMincr=new double[20], NewMaxcr=new double[20],
                               mnMincr=new double[20], mnMaxcr=new double[20], mnMidcr = new double[20],
                               netincome= new double[100];
        public static int ncriti, noofalts, criterionsel;
        public static double stepforsim;
        public static string fileuta;
        /// <summary>
        /// A 20 by 20 grid, matching the 20-slot criterion arrays.
        /// </summary>
        public static double[,] matrixv = new double[20, 20];
        public static string[] criterianame = new string[20];
        public static string titleofcase, dateupdated, authorsname, descript;
    }
}
