// Stand-in for the lpsolve55 .NET wrapper (lpsolve55.dll), which can't be had here: no
// registry here serves it. It hands the calls of FrmSolverForLp.cs on to Debian's native
// liblpsolve55.so (package lp-solve), which lives in a folder that is not on the loader path,
// hence the full path below. The native lp handles are pointers, so they are kept in a table
// behind int keys; 0 means "no model" (read_LP failed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace lpsolve55
{
    public static class lpsolve
    {
        private const string LibraryPath = "/usr/lib/lp_solve/liblpsolve55.so";

        public enum lpsolve_verbosity
        {
            IMPORTANT = 3
        }

        public enum lpsolve_return
        {
            NOMEMORY = -2,
            OPTIMAL = 0,
            SUBOPTIMAL = 1
        }

        private static readonly Dictionary<int, IntPtr> models = new Dictionary<int, IntPtr>();
        private static int lastKey;

        [DllImport(LibraryPath, EntryPoint = "read_LP", CharSet = CharSet.Ansi)]
        private static extern IntPtr native_read_LP(string filename, int verbose, string lp_name);

        [DllImport(LibraryPath, EntryPoint = "solve")]
        private static extern int native_solve(IntPtr lp);

        [DllImport(LibraryPath, EntryPoint = "set_outputfile", CharSet = CharSet.Ansi)]
        private static extern byte native_set_outputfile(IntPtr lp, string filename);

        [DllImport(LibraryPath, EntryPoint = "print_objective")]
        private static extern void native_print_objective(IntPtr lp);

        [DllImport(LibraryPath, EntryPoint = "print_solution")]
        private static extern void native_print_solution(IntPtr lp, int columns);

        [DllImport(LibraryPath, EntryPoint = "print_constraints")]
        private static extern void native_print_constraints(IntPtr lp, int columns);

        [DllImport(LibraryPath, EntryPoint = "delete_lp")]
        private static extern void native_delete_lp(IntPtr lp);

        /// <summary>
        /// Reads an LP-format model from a file. Returns a key for the other calls, or 0 when the
        /// file cannot be read or holds a syntax error.
        /// </summary>
        public static int read_LP(string filename, int verbose, string lp_name)
        {
            IntPtr lp = native_read_LP(NativePath(filename), verbose, lp_name ?? "");
            if (lp == IntPtr.Zero)
            {
                return 0;
            }
            lock (models)
            {
                lastKey++;
                models[lastKey] = lp;
                return lastKey;
            }
        }

        /// <summary>
        /// Solves the model; returns lp_solve's result code (OPTIMAL, or e.g. 2 for infeasible), or
        /// NOMEMORY for an unknown key, as lp_solve has no model to work on.
        /// </summary>
        public static lpsolve_return solve(int lp)
        {
            IntPtr handle = Find(lp);
            return handle == IntPtr.Zero ? lpsolve_return.NOMEMORY : (lpsolve_return)native_solve(handle);
        }

        /// <summary>
        /// Sends the print_* output to a file (created anew); false if it cannot be opened.
        /// </summary>
        public static bool set_outputfile(int lp, string filename)
        {
            IntPtr handle = Find(lp);
            return handle != IntPtr.Zero && native_set_outputfile(handle, NativePath(filename)) != 0;
        }

        public static void print_objective(int lp)
        {
            IntPtr handle = Find(lp);
            if (handle != IntPtr.Zero) native_print_objective(handle);
        }

        public static void print_solution(int lp, int columns)
        {
            IntPtr handle = Find(lp);
            if (handle != IntPtr.Zero) native_print_solution(handle, columns);
        }

        public static void print_constraints(int lp, int columns)
        {
            IntPtr handle = Find(lp);
            if (handle != IntPtr.Zero) native_print_constraints(handle, columns);
        }

        /// <summary>
        /// Frees the model (closing its output file); the key is no longer valid.
        /// </summary>
        public static void delete_lp(int lp)
        {
            IntPtr handle;
            lock (models)
            {
                if (!models.TryGetValue(lp, out handle)) return;
                models.Remove(lp);
            }
            native_delete_lp(handle);
        }

        private static IntPtr Find(int lp)
        {
            lock (models)
            {
                IntPtr handle;
                return models.TryGetValue(lp, out handle) ? handle : IntPtr.Zero;
            }
        }

        /// <summary>
        /// The callers build paths with '\'. Managed file calls map it under MONO_IOMAP, but the
        /// native library opens the path itself, so it gets '/' on Unix.
        /// </summary>
        private static string NativePath(string path)
        {
            if (path == null || Path.DirectorySeparatorChar == '\\') return path;
            return path.Replace('\\', '/');
        }
    }
}
